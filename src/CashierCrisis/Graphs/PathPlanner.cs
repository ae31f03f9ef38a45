/*
 * Plans paths over a single shared graph held in a static property, which must be set before any
 * call. CreatePathToPosition snaps both positions to their nearest valid nodes and searches
 * between them with the Euclidean heuristic. It then turns the resulting node indices into
 * positions.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace CashierCrisis.Graphs
{
    public static class PathPlanner
    {
        private static SparseGraph<PathNode, GraphEdge> _graph;

        public static SparseGraph<PathNode, GraphEdge> Graph
        {
            get { return _graph; }
            set { _graph = value; }
        }

        /// <summary>
        /// A* path from the valid node nearest one position to the valid node nearest another
        /// </summary>
        /// <returns>positions of the nodes along the path</returns>
        public static List<Vector2> CreatePathToPosition(Vector2 from, Vector2 to)
        {
            var search = new AStarGraphSearch<PathNode, GraphEdge>(
                _graph, ClosestNode(from), ClosestNode(to), new HeuristicEuclid());

            return search.PathToTarget().Select(index => _graph.GetNode(index).Position).ToList();
        }

        /// <summary>
        /// Scans every stored node and compares squared distances, which rank nodes the same as
        /// true distances without taking a square root. Invalidated nodes are skipped, and when no
        /// node is valid the result is InvalidNodeIndex.
        /// </summary>
        private static int ClosestNode(Vector2 position)
        {
            int closest = GraphNode.InvalidNodeIndex;
            float closestDistance = float.MaxValue;

            for (int i = 0; i < _graph.NodeCount; i++)
            {
                float distance = Vector2.DistanceSquared(_graph.Nodes[i].Position, position);
                if (_graph.ContainsNode(i) && distance < closestDistance)
                {
                    closest = i;
                    closestDistance = distance;
                }
            }
            return closest;
        }
    }
}

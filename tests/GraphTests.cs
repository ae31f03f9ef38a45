/*
 * Checks path planning on a generated grid with the shelf nodes invalidated, and A* paths and
 * costs on a three-node graph.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using CashierCrisis.Graphs;
using Xunit;

namespace CashierCrisis.Tests
{
    public class GraphTests
    {
        [Fact]
        public void PathGoesFromNodeToNeighbourAroundTheShelves()
        {
            // A 1280 x 720 area split 20 by 20 gives steps of 64 by 36, the bounds that the step
            // checks below use.
            PathPlanner.Graph = new GraphGenerator(1280, 720, 20, 20).Graph;

            /* Stage's four shelves, each the size of shelf_large */
            Rectangle[] shelves =
            {
                new Rectangle(210, 100, 256, 96), new Rectangle(820, 100, 256, 96),
                new Rectangle(210, 300, 256, 96), new Rectangle(820, 300, 256, 96)
            };
            // Nodes inside a shelf get InvalidNodeIndex; ContainsNode then rejects them and
            // Edges(from) drops edges into them, so searches cannot pass through shelves.
            foreach (PathNode node in PathPlanner.Graph.Nodes)
            {
                if (shelves.Any(shelf => shelf.Contains(node.Position)))
                {
                    node.Index = GraphNode.InvalidNodeIndex;
                }
            }

            // The target is a shelf's top-left corner, which Rectangle.Contains counts as inside,
            // so the last point, (800, 306), lies outside that shelf.
            List<Vector2> path = PathPlanner.CreatePathToPosition(Vector2.Zero, new Vector2(820, 300));

            Assert.Equal(new Vector2(32, 18), path.First());
            Assert.Equal(new Vector2(800, 306), path.Last());
            // Each step moves at most one grid step on each axis and never repeats a point.
            for (int i = 1; i < path.Count; i++)
            {
                Assert.InRange(Math.Abs(path[i].X - path[i - 1].X), 0, 64);
                Assert.InRange(Math.Abs(path[i].Y - path[i - 1].Y), 0, 36);
                Assert.NotEqual(path[i - 1], path[i]);
            }
            Assert.DoesNotContain(path, point => shelves.Any(shelf => shelf.Contains(point)));
        }

        [Fact]
        public void SearchAddsTheEdgeCosts()
        {
            var graph = new SparseGraph<PathNode, GraphEdge>(false);
            graph.AddNode(new PathNode(0, Vector2.Zero));
            graph.AddNode(new PathNode(1, new Vector2(100, 0)));
            graph.AddNode(new PathNode(2, new Vector2(200, 0)));
            graph.AddEdge(new GraphEdge(0, 1, 1.0));
            // AddEdge stores each edge only under its From node, even in this undirected graph.
            graph.AddEdge(new GraphEdge(1, 2, 1.0));

            var search = new AStarGraphSearch<PathNode, GraphEdge>(graph, 0, 2, new HeuristicEuclid());

            Assert.Equal(new List<int> { 0, 1, 2 }, search.PathToTarget());
            // The cost of 2 is the sum of the two 1.0 edges, not the 200 px distance that the
            // Euclid heuristic measures.
            Assert.Equal(2, search.CostToTarget);

            /* asked again, it searches afresh, and its queue starts at the source */
            Assert.Equal(new List<int> { 1, 2 }, search.GetPathToTarget(1, 2));
            Assert.Equal(1, search.CostToTarget);
            Assert.Equal(new[] { 0, 1, 2 }, search.GetPathToTargetQ(0, 2));
        }
    }
}

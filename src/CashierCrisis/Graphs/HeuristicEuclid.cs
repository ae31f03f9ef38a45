/*
 * Gives the path search its estimate by reading both nodes' positions from the graph. For nodes at
 * (0,0) and (3,4), it returns 5.
 */
using Microsoft.Xna.Framework;

namespace CashierCrisis.Graphs
{
    /// <summary>
    /// straight-line distance between two nodes
    /// </summary>
    public class HeuristicEuclid : IHeuristic<SparseGraph<PathNode, GraphEdge>, PathNode, GraphEdge>
    {
        public double Calculate(SparseGraph<PathNode, GraphEdge> graph, int node1, int node2)
        {
            return Vector2.Distance(graph.GetNode(node1).Position, graph.GetNode(node2).Position);
        }
    }
}

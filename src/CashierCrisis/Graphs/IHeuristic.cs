/*
 * Declares an estimate between two node indices of a graph, generic over the graph, node and edge
 * types.
 */
namespace CashierCrisis.Graphs
{
    public interface IHeuristic<G, N, E>
    {
        double Calculate(G graph, int node1, int node2);
    }
}

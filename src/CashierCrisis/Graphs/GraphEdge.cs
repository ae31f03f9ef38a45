/*
 * Edge record that links the node index From to the node index To with a Cost, as used by
 * SparseGraph and the A* search.
 */
using System.Linq;

namespace CashierCrisis.Graphs
{
    public class GraphEdge
    {
        private int to;
        private int from;
        private double cost;

        public int To
        {
            get { return to; }
            set { to = value; }
        }

        public int From
        {
            get { return from; }
            set { from = value; }
        }

        public double Cost
        {
            get { return cost; }
            set { cost = value; }
        }

        public GraphEdge(int from, int to, double cost)
        {
            To = to;
            From = from;
            Cost = cost;
        }

        /// <summary>
        /// The default edge uses the invalid node index for both ends and a cost of 1.0, so it
        /// links nothing until From and To are set.
        /// </summary>
        public GraphEdge()
            : this(GraphNode.InvalidNodeIndex, GraphNode.InvalidNodeIndex, 1.0)
        {

        }
    }
}

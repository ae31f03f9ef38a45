/*
 * Holds a node's index. SparseGraph treats a node whose index is InvalidNodeIndex (-1) as absent.
 */
namespace CashierCrisis.Graphs
{
    public class GraphNode
    {
        public const int InvalidNodeIndex = -1;

        private int _index;

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public GraphNode(int index)
        {
            _index = index;
        }
    }
}

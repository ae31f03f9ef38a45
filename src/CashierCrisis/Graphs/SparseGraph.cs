using System.Collections.Generic;
using System.Linq;

namespace CashierCrisis.Graphs
{
    /// <summary>
    /// Graph of nodes indexed by node index, each with a list of the edges leaving it
    /// </summary>
    public class SparseGraph<N, E> where N : GraphNode where E : GraphEdge
    {
        private List<N> _nodes = new List<N>();
        private List<List<E>> _edges = new List<List<E>>();
        private bool _isDiGraph;

        public SparseGraph(bool isDiGraph)
        {
            _isDiGraph = isDiGraph;
        }

        public bool IsDiGraph
        {
            get { return _isDiGraph; }
        }

        /// <summary>
        /// every node, invalidated ones included, at its index
        /// </summary>
        public List<N> Nodes
        {
            get { return _nodes; }
        }

        public int NodeCount
        {
            get { return _nodes.Count; }
        }

        public int NextFreeNodeIndex
        {
            get { return _nodes.Count; }
        }

        public void AddNode(N node)
        {
            _nodes.Add(node);
            _edges.Add(new List<E>());
        }

        /// <summary>
        /// adds an edge unless its two nodes are already joined
        /// </summary>
        public void AddEdge(E edge)
        {
            if (GetEdge(edge.From, edge.To) == null)
            {
                _edges[edge.From].Add(edge);
            }
        }

        public N GetNode(int index)
        {
            return _nodes[index];
        }

        public E GetEdge(int from, int to)
        {
            return _edges[from].Find(edge => edge.To == to);
        }

        public bool ContainsNode(int index)
        {
            return index >= 0 && index < _nodes.Count && _nodes[index].Index != GraphNode.InvalidNodeIndex;
        }

        public IEnumerable<E> Edges()
        {
            return _edges.SelectMany(edges => edges);
        }

        /// <summary>
        /// edges leaving a node, except those that lead to an invalidated node
        /// </summary>
        public IEnumerable<E> Edges(int from)
        {
            return _edges[from].Where(edge => ContainsNode(edge.To));
        }
    }
}

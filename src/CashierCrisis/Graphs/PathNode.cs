/*
 * Adds a world position to a graph node. The position-only constructor sets InvalidNodeIndex, so
 * the graph treats the node as absent until its Index is set.
 */
using Microsoft.Xna.Framework;

namespace CashierCrisis.Graphs
{
    public class PathNode : GraphNode
    {
        private Vector2 _position;

        public Vector2 Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public PathNode(Vector2 position)
            : this(InvalidNodeIndex, position)
        {
        }

        public PathNode(int index, Vector2 position)
            : base(index)
        {
            _position = position;
        }
    }
}

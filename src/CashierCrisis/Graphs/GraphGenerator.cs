/*
 * Builds a navigation grid. The constructor places one PathNode at the center of each cell of a
 * width-by-height area, row by row. It then links each cell to its up to eight neighbours, with
 * edges weighted by straight-line distance. The neighbour pass finds nodes by row-major index (row
 * * numCellsX + column), so it relies on nodes having been added in that same order. The finished
 * graph is read through Graph.
 */
using Microsoft.Xna.Framework;
using System.Linq;

namespace CashierCrisis.Graphs
{
    public class GraphGenerator
    {
        public SparseGraph<PathNode, GraphEdge> Graph
        {
            get { return _graph; }
        }

        private SparseGraph<PathNode, GraphEdge> _graph = new SparseGraph<PathNode, GraphEdge>(false);
        public GraphGenerator(int width, int height, int numCellsX, int numCellsY)
        {
            //Calculate the width and height of each cell
            float cellWidth = width / (float)numCellsX;
            float cellHeight = height / (float)numCellsY;

            //calculate the center of each cell
            float cellHalfWidth = cellWidth / 2.0f;
            float cellHalfHeight = cellHeight / 2.0f;

            // For example, width 800, height 600 and 4 by 3 cells give 200 by 200 cells. The cell
            // at row 1, column 2 is centered at (500, 300) and has index 6.
            for (int rows = 0; rows < numCellsY; ++rows)
            {
                for (int columns = 0; columns < numCellsX; ++columns)
                {
                    _graph.AddNode(new PathNode(_graph.NextFreeNodeIndex,
                                    new Vector2(cellHalfWidth + columns * cellWidth, cellHalfHeight + rows * cellHeight)));
                }
            }

            /* link every cell to its neighbours */
            for (int rows = 0; rows < numCellsY; ++rows)
            {
                for (int columns = 0; columns < numCellsX; ++columns)
                {
                    // Every node must exist before this pass, because each neighbour lookup
                    // fetches the other node by its index.
                    AddAllNeighborsToGridNode(rows, columns, numCellsX, numCellsY);
                }
            }
        }

        /// <summary>
        /// This scans the 3 by 3 block around the cell and skips the cell itself. Interior cells
        /// get eight neighbours, edge cells five and corner cells three. With square cells, a
        /// diagonal edge costs about 1.41 times a straight one.
        /// </summary>
        public void AddAllNeighborsToGridNode(int rows, int columns, int numCellsX, int numCellsY)
        {
            //Initializes each nodes neighbors from those  adjacent to it
            for (int y = -1; y < 2; ++y)
            {
                for (int x = -1; x < 2; ++x)
                {
                    int nodeX = columns + x;
                    int nodeY = rows + y;

                    if (x == 0 && y == 0)
                        continue;


                    if (ValidNeighbor(nodeX, nodeY, numCellsX, numCellsY))
                    {
                        Vector2 firstNode = _graph.GetNode((rows * numCellsX) + columns).Position;
                        Vector2 secondNode = _graph.GetNode(nodeY * numCellsX + nodeX).Position;

                        float dist = Vector2.Distance(firstNode, secondNode);

                        var edge = new GraphEdge(rows * numCellsX + columns, nodeY * numCellsX + nodeX, dist);
                        _graph.AddEdge(edge);

                        if (!_graph.IsDiGraph)
                        {
                            var edge2 = new GraphEdge(nodeY * numCellsX + nodeX, rows * numCellsX + columns, dist);
                            _graph.AddEdge(edge2);
                        }



                    }


                }
            }
        }

        private bool ValidNeighbor(int nodeX, int nodeY, int numCellsX, int numCellsY)
        {
            // Rejecting coordinates outside the grid stops the row-major index math from wrapping
            // onto the next row or going past the node range. For example, column -1 on row 1
            // would otherwise map to the last cell of row 0.
            return (nodeX >= 0 && nodeX < numCellsX && nodeY >= 0 && nodeY < numCellsY);
        }
    }
}

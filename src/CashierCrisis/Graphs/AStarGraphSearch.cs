/*
 * Runs an A* search over a SparseGraph, ranking nodes by cost so far plus a heuristic estimate to
 * the target. The constructor sizes the per-node lists and searches at once; GetPathToTarget and
 * GetPathToTargetQ replace source and target and search again, so ShortestPathTree and
 * CostToTarget describe the latest search. Paths are read back by following each node's tree edge
 * to its From node until the source is reached.
 */
using CashierCrisis.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CashierCrisis.Graphs
{
    public class AStarGraphSearch<N, E> where N : GraphNode where E : GraphEdge
    {
        private SparseGraph<N, E> _graph;
        private List<double> _gCosts;
        private List<double> _fCosts;
        /// <summary>
        /// Per node, the edge by which it was settled; null until the node is popped from the
        /// queue.
        /// </summary>
        private List<E> _shortestPathTree;
        /// <summary>
        /// Per node, the best incoming edge found so far while the node waits in the queue.
        /// </summary>
        private List<E> _searchFrontier;
        private int _source;
        private int _target;

        private IHeuristic<SparseGraph<N, E>, N, E> _heuristic;

        public AStarGraphSearch(SparseGraph<N, E> graph, int source, int target,
            IHeuristic<SparseGraph<N, E>, N, E> heuristic)
        {
            _graph = graph;
            _source = source;
            _target = target;
            _shortestPathTree = new List<E>(graph.NodeCount);
            _searchFrontier = new List<E>(graph.NodeCount);
            _fCosts = new List<double>(graph.NodeCount);
            _gCosts = new List<double>(graph.NodeCount);

            for (int i = 0; i < graph.NodeCount; i++)
            {
                _shortestPathTree.Add(default(E));
                _searchFrontier.Add(default(E));
                _fCosts.Add(0);
                _gCosts.Add(0);
            }

            _heuristic = heuristic;
            Search();
        }

        public List<E> ShortestPathTree
        {
            get { return _shortestPathTree; }
        }

        public List<int> PathToTarget()
        {
            var path = new List<int>();
            if (_target < 0)
                return path;
            var nd = _target;
            path.Add(nd);

            // If the target was never reached its tree entry is null, so the loop stops at once
            // and the path holds only the target.
            while ((nd != _source) && (_shortestPathTree[nd] != null))
            {
                var edge = _shortestPathTree[nd];
                nd = edge.From;
                path.Add(nd);
            }

            path.Reverse();
            return path;
        }
        public Queue<int> PathToTargetQ()
        {
            var path = new Queue<int>();
            if (_target < 0)
                return path;
            var nd = _target;
            path.Enqueue(nd);

            while ((nd != _source) && (_shortestPathTree[nd] != null))
            {
                var edge = _shortestPathTree[nd];
                nd = edge.From;
                path.Enqueue(nd);
            }
            // Enumerable.Reverse turns the target-first queue into a source-first one.
            return new Queue<int>(path.Reverse());
        }

        /// <summary>
        /// Returns the path from source to target
        /// </summary>
        public List<int> GetPathToTarget(int source, int target)
        {
            _source = source;
            _target = target;
            Search();
            return PathToTarget();
        }

        public Queue<int> GetPathToTargetQ(int source, int target)
        {
            _source = source;
            _target = target;
            Search();
            return PathToTargetQ();
        }

        /// <summary>
        /// Returns the total cost from source to target
        /// </summary>
        public double CostToTarget
        {
            // Search resets costs to 0, so an unreached target also reports 0.
            get { return _gCosts[_target]; }
        }

        /// <summary>
        /// source is where we start from...
        /// target is the node we want to get to.
        /// </summary>
        public void Search()
        {
            for (int i = 0; i < _graph.NodeCount; i++)
            {
                _shortestPathTree[i] = default(E);
                _searchFrontier[i] = default(E);
                _fCosts[i] = 0;
                _gCosts[i] = 0;
            }

            // The queue is built over _fCosts, and each node's f-cost is written before it is
            // inserted or reprioritized.
            var pq = new IndexedPriorityQueueLow<double>(_fCosts, _graph.NodeCount);

            pq.Insert(_source);

            while (!pq.Empty)
            {
                int nextClosestNode = pq.Pop();

                // A popped node has the lowest f-cost left, so its frontier edge becomes final;
                // returning at the target leaves other queued nodes unsettled.
                _shortestPathTree[nextClosestNode] = _searchFrontier[nextClosestNode];
                if (nextClosestNode == _target)
                    return;

                foreach (E edge in _graph.Edges(nextClosestNode))
                {
                    var hCost = _heuristic.Calculate(_graph, _target, edge.To);
                    var gCost = _gCosts[nextClosestNode] + edge.Cost;
                    // A node with no frontier edge is seen for the first time and enters the
                    // queue. Example: g 5 at the popped node, edge cost 2 and heuristic 4 give g 7
                    // and f 11.
                    if (_searchFrontier[edge.To] == null)
                    {
                        _fCosts[edge.To] = gCost + hCost;
                        _gCosts[edge.To] = gCost;
                        pq.Insert(edge.To);
                        _searchFrontier[edge.To] = edge;
                    }
                    else if ((gCost < _gCosts[edge.To]) && (_shortestPathTree[edge.To] == null))
                    {
                         // An already queued node is updated only if this route is cheaper and the
                         // node is not yet settled.
                         _fCosts[edge.To] = gCost + hCost;
                        _gCosts[edge.To] = gCost;
                        pq.ChangePriority(edge.To);
                        _searchFrontier[edge.To] = edge;
                    }
                }
            }
        }
    }

}

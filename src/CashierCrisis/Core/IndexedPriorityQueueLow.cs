using System;
using System.Collections.Generic;

namespace CashierCrisis.Core
{
    /// <summary>
    /// Priority queue of indices into a list of keys owned by the caller;
    /// Pop returns the queued index with the lowest key
    /// </summary>
    public class IndexedPriorityQueueLow<T> where T : IComparable<T>
    {
        private List<T> _keys;
        private List<int> _queued;

        public IndexedPriorityQueueLow(List<T> keys, int maxSize)
        {
            _keys = keys;
            _queued = new List<int>(maxSize);
        }

        public bool Empty
        {
            get { return _queued.Count == 0; }
        }

        public void Insert(int index)
        {
            _queued.Add(index);
        }

        public int Pop()
        {
            int lowest = 0;
            for (int i = 1; i < _queued.Count; i++)
            {
                if (_keys[_queued[i]].CompareTo(_keys[_queued[lowest]]) < 0)
                {
                    lowest = i;
                }
            }

            int index = _queued[lowest];
            _queued.RemoveAt(lowest);
            return index;
        }

        public void ChangePriority(int index)
        {
            /* keys are read from the caller's list at every Pop, so a changed key needs no reordering */
        }
    }
}

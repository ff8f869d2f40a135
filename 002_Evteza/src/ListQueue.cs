using System;
using System.Collections.Generic;

namespace Evteza
{
    /// <summary>
    /// FIFO queue over a list, so items can also be searched and removed anywhere.
    /// </summary>
    public class ListQueue<T> : List<T>, IQueue<T>
    {
        public bool IsEmpty
        {
            get { return Count == 0; }
        }

        public virtual void Enqueue(T item)
        {
            lock (this)
            {
                Add(item);
            }
        }

        /// <summary>
        /// Throws InvalidOperationException on an empty queue.
        /// </summary>
        public virtual T Dequeue()
        {
            lock (this)
            {
                if (Count == 0) throw new InvalidOperationException("queue is empty");
                var item = this[0];
                RemoveAt(0);
                return item;
            }
        }

        public virtual T Peek()
        {
            lock (this)
            {
                if (Count == 0) throw new InvalidOperationException("queue is empty");
                return this[0];
            }
        }
    }
}

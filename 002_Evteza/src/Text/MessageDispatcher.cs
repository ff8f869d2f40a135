/*
 * Routes each message to the handlers registered under its key. The indexer creates one Keeper per
 * key on first use, holding a multicast event; Add and the indexer attach handlers, and Process,
 * for subclasses, invokes them and reports whether any ran.
 */
using System;
using System.Collections.Generic;

namespace Evteza.Text
{
    public abstract class MessageDispatcher<I, T>
    {
        public class Keeper<IKey, TState>
        {
            internal IKey key;
            private event System.Action<IKey, TState> handler;
            public event System.Action<IKey, TState> Handler
            {
                add { handler += value; }
                remove { handler -= value; }
            }
            internal Keeper(IKey key)
            {
                this.key = key;
            }
            /// <summary>
            /// Returns false when no handler is attached; a handler that throws stops the rest of
            /// the multicast call and the exception propagates.
            /// </summary>
            internal bool Process(IKey id, TState state)
            {
                if (handler != null)
                {
                    handler(id, state);
                    return true;
                }
                return false;
            }
        }

        protected MessageDispatcher()
        {
            processKeeper = new Dictionary<I, Keeper<I, T>>();
        }
        private readonly Dictionary<I, Keeper<I, T>> processKeeper;
        /// <summary>
        /// Reading the indexer creates and stores a Keeper for an unknown key, so even a lookup
        /// adds the key and makes ContainsKey true afterwards.
        /// </summary>
        public Keeper<I, T> this[I key] { 
            get 
            {
                Keeper<I, T> k;
                if(!processKeeper.ContainsKey(key))
                {
                    k = new Keeper<I, T>(key);
                    processKeeper.Add(key, k);
                }
                else
                    k = processKeeper[key];
                return k; 
            } 
        }


        public bool ContainsKey(I id)
        {
            return processKeeper.ContainsKey(id);
        }

        protected bool Process(I id, T state)
        {
            // Checking the key first lets dispatch of an unknown id return false without creating
            // a keeper; a key whose handlers were all removed also returns false.
            return processKeeper.ContainsKey(id) ? this[id].Process(id, state) : false;
        }


        public void Add(I key, Action<I, T> handler)
        {
            this[key].Handler += handler;
        }
    }
}

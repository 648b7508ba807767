/*
 * Wraps a function that produces a sequence, so it can be enumerated many times; each enumeration
 * runs the function again. It adds change notifications. OnCollectionChanged raises a version
 * counter before it fires CollectionChanged. Each enumerator records the version when it is
 * created, and MoveNext or Reset throws InvalidOperationException once the counter has moved.
 * PropertyChanged is raised on its own and leaves the version as it is. Derived classes may
 * override ChangeVersion to change how the version advances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading;

namespace RENVETIX.ElsaTia.Common.Collections
{
    /// <summary>
    ///     Propagates notifications that operations should be updated.
    /// </summary>
    /// <remarks>
    ///     More Info Here: https://stackoverflow.com/questions/37766263/do-linq-expressions-automatically-detect-changes-in-the-enumerated-objects
    /// </remarks>
    public class ObservableLinqExpression<TItem> : INotifyCollectionChanged, INotifyPropertyChanged, IEnumerable<TItem> 
    {
        /// <summary>
        /// Called again on every GetEnumerator, so each enumeration sees the query's current
        /// result, not a stored copy.
        /// </summary>
        private readonly Func<IEnumerable<TItem>> Expression;

        /// <summary>
        /// Only ChangeVersion changes this. It is volatile so that enumerators on other threads
        /// read the latest value in their checks.
        /// </summary>
        protected volatile int Version;                        

        public ObservableLinqExpression(Func<IEnumerable<TItem>> expression)
        {
            Contract.RequiresNotNull(expression, nameof(expression));

            Expression = expression;
        }

        #region Collection change

        /// <summary>
        ///     Occurs when the collection changes.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        ///     Raises the <see cref="CollectionChanged" /> event.
        /// </summary>
        public void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        { 
            // The version rises before handlers run, so any enumerator already open fails on its
            // next MoveNext, even one a handler is still using.
            ChangeVersion();
            // Volatile.Read takes one snapshot of the delegate, so a handler removed at the same
            // moment cannot turn the null check and the call into a call on null.
            Volatile.Read(ref CollectionChanged)?.Invoke(this, e);
        }

        /// <summary>
        ///     Client need to call <see cref="ChangeVersion">ChangeVersion</see>, if a operation requires updating.
        ///     Derived classes might activate a automatical detection.
        /// </summary>
        /// <remarks>Caller ensure thread-synchroni
        /// sation!</remarks>
        protected virtual void ChangeVersion()
        {
            Version++;
        }

        #endregion

        #region Property change

        /// <summary>
        ///     Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///     Raises the <see cref="PropertyChanged" /> event.
        /// </summary>
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        { 
            // Unlike OnCollectionChanged, this does not call ChangeVersion, so open enumerators
            // keep working.
            Volatile.Read(ref PropertyChanged)?.Invoke(this, e); 
        }

        #endregion

        /// <summary>
        ///     Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>A <see cref="T:System.Collections.Generic.IEnumerator`1" /> that can be used to iterate through the collection.</returns>
        public IEnumerator<TItem> GetEnumerator()
        { 
            // The generic enumerator gets this instance as its client and copies its current
            // version.
            return new Enumerator<TItem>(this, Expression().GetEnumerator()); 
        }

        /// <summary>
        ///     Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        ///     An <see cref="T:System.Collections.IEnumerator" /> object that can be used to iterate through the collection.
        /// </returns>
				IEnumerator IEnumerable.GetEnumerator()
        { 
            // The non-generic Enumerator has no Dispose to pass on to the inner enumerator, unlike
            // the generic one.
            return new Enumerator(this, Expression().GetEnumerator()); 
        }

        public override string ToString()
        {
            // Example: an instance at version 3 prints its type name, its hash code and "v3".
            return string.Format("{0} #{1} v{2}".NlsNeutral(), GetType().Name, GetHashCode(), Version);
        }

        #region enumerator

        /// <summary>
        ///     A thread-safe enumerator.
        /// </summary>
        /// <remarks>
        ///     Source: https://www.codeproject.com/Answers/1226933/Can-t-understand-super-basic-question-about-abstra
        /// </remarks>
        [Serializable]
        protected class Enumerator : IEnumerator
        {
            private readonly ObservableLinqExpression<TItem> Client;

            private readonly IEnumerator Items;

            /// <summary>
            /// A copy of the client's Version taken at construction and never updated. After one
            /// change this enumerator can no longer be used, and Reset fails too.
            /// </summary>
            private int Version;

            public Enumerator(ObservableLinqExpression<TItem> client, IEnumerator items)
            {
                Contract.RequiresNotNull(client, nameof(client));
                Contract.RequiresNotNull(items, nameof(items));

                Client = client;
                Items = items;
                Version = client.Version;
            }

            public bool MoveNext()
            {
                // The check runs only in MoveNext and Reset, so Current still returns the last
                // item after a change.
                if (Version != Client.Version)
                { 
                    throw new InvalidOperationException("Collection was modified; enumeration operation may not execute.".NlsNeutral()); 
                }
             
                return Items.MoveNext();
            }

            /// <summary>
            /// Reads straight from the inner enumerator, with no version check.
            /// </summary>
            public object Current => Items.Current;

            public void Reset()
            {
                if (Version != Client.Version)
                { 
                    throw new InvalidOperationException("Collection was modified; enumeration operation may not execute.".NlsNeutral()); 
                }
                
                Items.Reset();
            }

            public override string ToString()
            {
                return string.Format("{0} #{1} v{2}".NlsNeutral(), GetType().Name, GetHashCode().ToString(), Version);
            }
        }

        /// <summary>
        ///     A thread-safe enumerator.
        /// </summary>
        /// <remarks>
        ///     Source: https://www.codeproject.com/Answers/1226933/Can-t-understand-super-basic-question-about-abstra
        /// </remarks>
        [Serializable]
        protected class Enumerator<TEnumItem> : IEnumerator<TEnumItem>
        {
            private readonly ObservableLinqExpression<TEnumItem> Client;

            private readonly IEnumerator<TEnumItem> Items;

            private int Version;

            public Enumerator(ObservableLinqExpression<TEnumItem> client, IEnumerator<TEnumItem> items)
            {
                Contract.RequiresNotNull(client, nameof(client));
                Contract.RequiresNotNull(items, nameof(items));

                Client = client;
                Items = items;
                Version = client.Version;
            }

            ~Enumerator() { Dispose(false); }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// The finalizer passes false and releases nothing. The inner enumerator is disposed
            /// only through an explicit Dispose.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (disposing) { Items.Dispose(); }
            }

            public bool MoveNext()
            {
                if (Version != Client.Version)
                { 
                    throw new InvalidOperationException("Collection was modified; enumeration operation may not execute.".NlsNeutral()); 
                }
             
                return Items.MoveNext();
            }

            public TEnumItem Current => Items.Current;

            /// <summary>
            /// The non-generic Current reads the inner enumerator through IEnumerator, again with
            /// no version check.
            /// </summary>
            object IEnumerator.Current => ((IEnumerator)Items).Current;

            public void Reset()
            {
                if (Version != Client.Version)
                { 
                    throw new InvalidOperationException("Collection was modified; enumeration operation may not execute.".NlsNeutral()); 
                }
                
                Items.Reset();
            }

            public override string ToString()
            {
                // Also prints the owner's ToString. After one change the output shows both
                // versions, e.g. "v2 Owner:(... v3)".
                return string.Format("{0} #{1} v{2} Owner:({3})".NlsNeutral(), GetType().Name, GetHashCode(), Version, Client.ToString());
            }
        }

        #endregion
    }
}

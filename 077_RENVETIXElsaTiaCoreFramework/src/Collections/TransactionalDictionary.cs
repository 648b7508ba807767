/*
 * Wraps a Dictionary<TKey, TValue> so that each read and write runs either directly on the
 * committed contents or on a working copy enlisted in a Transaction. Every public member has an
 * overload that takes a Transaction, and the parameterless form passes
 * TransactionManager.AmbientTransaction. With no transaction, writes change the committed
 * dictionary in place and raise property and collection change notifications at once. Inside a
 * transaction, a write obtains a CompleteTransactionalData holding a copy, and reads see committed
 * contents until the transaction has such a copy. A nested transaction starts from a clone of its
 * outer transaction's copy and passes its copy outward on commit. A root commit swaps the copy in
 * as the new committed dictionary, after Prepare has registered an undo command that can re-enlist
 * the previous one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using StringExtensions = RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.CoreFramework.Collections
{
    /// <summary>
    /// The generic and non-generic dictionary interfaces are all served by the typed members; the
    /// non-generic ones cast object keys and values to TKey and TValue and then forward, so they
    /// follow the same ambient-transaction routing.
    /// </summary>
    public class TransactionalDictionary<TKey, TValue> : TransactionalCollection, IDictionary<TKey, TValue>, IReadOnlyDictionary<TKey, TValue>, IDictionary
    {
        /// <summary>
        /// Committed state seen by anyone without a working copy. Non-transactional writes mutate
        /// it in place, while a root commit replaces the reference wholesale through SetContents.
        /// </summary>
        private Dictionary<TKey, TValue> Contents;

        public TransactionalDictionary()
        {
            Contents = new Dictionary<TKey, TValue>();
        }

        /// <summary>
        /// The dictionary passed in is copied by Dictionary's own constructor, so later changes to
        /// the source do not show up here.
        /// </summary>
        public TransactionalDictionary(IDictionary<TKey, TValue> dictionary)
        {
            Contents = new Dictionary<TKey, TValue>(dictionary);
        }

        /// <summary>
        /// The comparer given here stays in force inside transactions, because every working copy
        /// is rebuilt with the committed dictionary's Comparer.
        /// </summary>
        public TransactionalDictionary(IEqualityComparer<TKey> comparer)
        {
            Contents = new Dictionary<TKey, TValue>(comparer);
        }

        public TransactionalDictionary(int capacity)
        {
            Contents = new Dictionary<TKey, TValue>(capacity);
        }

        public TransactionalDictionary(IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer)
        {
            Contents = new Dictionary<TKey, TValue>(dictionary, comparer);
        }

        public TransactionalDictionary(int capacity, IEqualityComparer<TKey> comparer)
        {
            Contents = new Dictionary<TKey, TValue>(capacity, comparer);
        }

        /// <summary>
        /// Reads the committed dictionary's comparer; working copies and clones are built with this
        /// same comparer, so key equality is identical inside and outside transactions.
        /// </summary>
        public IEqualityComparer<TKey> Comparer
        {
            get { return Contents.Comparer; }
        }

        public int Count
        {
            get { return GetCount(TransactionManager.AmbientTransaction); }
        }

        /// <summary>
        /// Reads follow one pattern throughout: look up this dictionary's enlisted data in the
        /// transaction without creating any, and fall back to committed Contents when the
        /// transaction is null or has no copy yet. Example: committed Count is 3; after a
        /// transaction adds one key, its copy answers 4 while callers outside the transaction still
        /// get 3.
        /// </summary>
        public int GetCount(Transaction transaction)
        {
            if (transaction != null)
            {
                var transactionalData = (TransactionalData)transaction.GetEnlistedResourceOrNull(this, ResourceKey);
                if (transactionalData != null)
                {
                    return transactionalData.GetCount();
                }
            }

            return Contents.Count;
        }

        public TValue this[TKey key]
        {
            get { return this[key, TransactionManager.AmbientTransaction]; }
            set { this[key, TransactionManager.AmbientTransaction] = value; }
        }

        public TValue this[TKey key, Transaction transaction]
        {
            get
            {
                if (transaction != null)
                {
                    var transactionalData = (TransactionalData)transaction.GetEnlistedResourceOrNull(this, ResourceKey);
                    if (transactionalData != null)
                    {
                        // A missing key throws from the working copy's Dictionary indexer, exactly
                        // as it would from the committed one below.
                        return transactionalData.GetItem(key);
                    }
                }

                return Contents[key];
            }
            set
            {
                if (transaction != null)
                {
                    // GetOrCreateEnlistedResource is given a factory that builds the working copy
                    // through GetTransactionalData when the transaction has none. Later writes in
                    // the same transaction use the copy it returns, and committed Contents is
                    // untouched until commit.
                    var transactionalData =
                        (TransactionalData)
                            transaction.GetOrCreateEnlistedResource(this, ResourceKey,
                                (dic, na) => TransactionalData.GetTransactionalData(dic, transaction));
                    transactionalData.SetItem(key, value);
                }
                else
                {
                    TValue oldValue;
                    // Outside a transaction the notifications depend on whether the key already
                    // exists. Replacing a key raises Item[] and a Replace event carrying the old
                    // and new pairs; inserting a new key also raises Count and an Add event.
                    if (Contents.TryGetValue(key, out oldValue))
                    {
                        Contents[key] = value;
                        OnPropertyChanged(StringExtensions.NlsNeutral("Item[]"));
                        OnCollectionChanged(NotifyCollectionChangedAction.Replace, new KeyValuePair<TKey, TValue>(key, oldValue),
                            new KeyValuePair<TKey, TValue>(key, value));
                    }
                    else
                    {
                        Contents[key] = value;
                        OnPropertyChanged(StringExtensions.NlsNeutral("Count"));
                        OnPropertyChanged(StringExtensions.NlsNeutral("Item[]"));
                        OnCollectionChanged(NotifyCollectionChangedAction.Add, new KeyValuePair<TKey, TValue>(key, value));
                    }
                }
            }
        }

        public ICollection<TKey> Keys
        {
            get { return GetKeys(TransactionManager.AmbientTransaction); }
        }

        /// <summary>
        /// Under a transaction with a copy, the keys come from that copy. Otherwise this is the
        /// committed dictionary's key collection, so a later commit that swaps Contents does not
        /// redirect a collection obtained earlier.
        /// </summary>
        public ICollection<TKey> GetKeys(Transaction transaction)
        {
            if (transaction != null)
            {
                var transactionalData = (TransactionalData)transaction.GetEnlistedResourceOrNull(this, ResourceKey);
                if (transactionalData != null)
                {
                    return transactionalData.GetKeys();
                }
            }

            return Contents.Keys;
        }

        public ICollection<TValue> Values
        {
            get { return GetValues(TransactionManager.AmbientTransaction); }
        }

        public ICollection<TValue> GetValues(Transaction transaction)
        {
            if (transaction != null)
            {
                var transactionalData = (TransactionalData)transaction.GetEnlistedResourceOrNull(this, ResourceKey);
                if (transactionalData != null)
                {
                    return transactionalData.GetValues();
                }
            }

            return Contents.Values;
        }

        public void Add(TKey key, TValue value)
        {
            Add(key, value, TransactionManager.AmbientTransaction);
        }

        public void Add(TKey key, TValue value, Transaction transaction)
        {
            if (transaction != null)
            {
                // Inside a transaction, a duplicate key throws from the working copy's
                // Dictionary.Add at the moment of the call, not later at commit.
                var transactionalData =
                    (TransactionalData)
                        transaction.GetOrCreateEnlistedResource(this, ResourceKey,
                            (dic, na) => TransactionalData.GetTransactionalData(dic, transaction));
                transactionalData.Add(key, value);
            }
            else
            {
                // Dictionary.Add throws on a duplicate key before any notification is raised, so
                // listeners never see a failed add.
                Contents.Add(key, value);
                OnPropertyChanged(StringExtensions.NlsNeutral("Count"));
                OnPropertyChanged(StringExtensions.NlsNeutral("Item[]"));
                OnCollectionChanged(NotifyCollectionChangedAction.Add, new KeyValuePair<TKey, TValue>(key, value));
            }
        }

        public void Clear()
        {
            Clear(TransactionManager.AmbientTransaction);
        }

        public void Clear(Transaction transaction)
        {
            if (transaction != null)
            {
                // Passes a new empty copy, flagged modified and built with null contents, straight
                // to EnlistResource instead of going through GetOrCreateEnlistedResource. It
                // therefore does not build on any existing working copy, and on a root commit the
                // empty dictionary becomes Contents.
                transaction.EnlistResource(this, ResourceKey, new CompleteTransactionalData(Comparer, null, this, true));
            }
            else
            {
                Contents.Clear();
                OnPropertyChanged(StringExtensions.NlsNeutral("Count"));
                OnPropertyChanged(StringExtensions.NlsNeutral("Item[]"));
                // Reset is raised because the removed items are not listed individually.
                OnCollectionChanged(NotifyCollectionChangedAction.Reset);
            }
        }

        public bool ContainsKey(TKey key)
        {
            return ContainsKey(key, TransactionManager.AmbientTransaction);
        }

        public bool ContainsKey(TKey key, Transaction transaction)
        {
            if (transaction != null)
            {
                var transactionalData = (TransactionalData)transaction.GetEnlistedResourceOrNull(this, ResourceKey);
                if (transactionalData != null)
                {
                    return transactionalData.ContainsKey(key);
                }
            }

            return Contents.ContainsKey(key);
        }

        public bool ContainsValue(TValue value)
        {
            return ContainsValue(value, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Walks every entry of whichever enumeration GetEnumerator(transaction) picks, so the cost
        /// grows with Count. A null search value is matched by a direct null test on each value;
        /// any other value is compared with EqualityComparer&lt;TValue&gt;.Default.
        /// </summary>
        public bool ContainsValue(TValue value, Transaction transaction)
        {
            if (value == null)
            {
                var nullEnumerator = GetEnumerator(transaction);
                while (nullEnumerator.MoveNext())
                {
                    if (nullEnumerator.Current.Value == null)
                        return true;
                }
                return false;
            }
            EqualityComparer<TValue> c = EqualityComparer<TValue>.Default;
            var enumerator = GetEnumerator(transaction);
            while (enumerator.MoveNext())
            {
                if (c.Equals(enumerator.Current.Value, value))
                    return true;
            }
            return false;
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return GetEnumerator(TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// The result enumerates either the transaction's copy or the committed dictionary.
        /// Changing that same dictionary while enumerating makes Dictionary's enumerator throw on
        /// the next MoveNext.
        /// </summary>
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator(Transaction transaction)
        {
            if (transaction != null)
            {
                var transactionalData = (TransactionalData)transaction.GetEnlistedResourceOrNull(this, ResourceKey);
                if (transactionalData != null)
                {
                    return transactionalData.GetEnumerator();
                }
            }

            return Contents.GetEnumerator();
        }

        public bool Remove(TKey key)
        {
            return Remove(key, TransactionManager.AmbientTransaction);
        }

        public bool Remove(TKey key, Transaction transaction)
        {
            bool isRemoved;
            if (transaction != null)
            {
                // Inside a transaction a working copy is obtained even when the key is absent. In
                // that case the result is false and the copy's Modified flag is left as it was.
                var transactionalData =
                    (TransactionalData)
                        transaction.GetOrCreateEnlistedResource(this, ResourceKey,
                            (dic, na) => TransactionalData.GetTransactionalData(dic, transaction));
                isRemoved = transactionalData.Remove(key);
            }
            else
            {
                isRemoved = Contents.Remove(key);
                // Notifications are raised only when something was actually removed, and the
                // Remove event is given only the key, not the removed pair.
                if (isRemoved)
                {
                    OnPropertyChanged(StringExtensions.NlsNeutral("Count"));
                    OnPropertyChanged(StringExtensions.NlsNeutral("Item[]"));
                    OnCollectionChanged(NotifyCollectionChangedAction.Remove, key);
                }
            }

            return isRemoved;
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return TryGetValue(key, out value, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Uses the same routing as the other reads, so inside a transaction that has no copy it
        /// answers from the committed contents.
        /// </summary>
        public bool TryGetValue(TKey key, out TValue value, Transaction transaction)
        {
            if (transaction != null)
            {
                var transactionalData = (TransactionalData)transaction.GetEnlistedResourceOrNull(this, ResourceKey);
                if (transactionalData != null)
                {
                    return transactionalData.TryGetValue(key, out value);
                }
            }

            return Contents.TryGetValue(key, out value);
        }

        #region Explicit ICollection<KeyValuePair<TKey, TValue>> Members

        void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item)
        {
            Add(item.Key, item.Value);
        }

        /// <summary>
        /// The key must be present and the stored value must equal the item's value under the
        /// default comparer. Example: with {a:1}, the pair (a,2) gives false.
        /// </summary>
        bool ICollection<KeyValuePair<TKey, TValue>>.Contains(KeyValuePair<TKey, TValue> item)
        {
            TValue value;
            if (!TryGetValue(item.Key, out value))
            {
                return false;
            }

            return EqualityComparer<TValue>.Default.Equals(value, item.Value);
        }

        void ICollection<KeyValuePair<TKey, TValue>>.CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            CopyTo(array, arrayIndex, TransactionManager.AmbientTransaction);
        }

        bool ICollection<KeyValuePair<TKey, TValue>>.IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Removes nothing unless both key and value match, so (a,2) against {a:1} returns false
        /// and leaves the entry. Both the lookup and the removal use the ambient transaction.
        /// </summary>
        bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
        {
            TValue value;
            if (!TryGetValue(item.Key, out value))
            {
                return false;
            }
            if (!EqualityComparer<TValue>.Default.Equals(value, item.Value))
            {
                return false;
            }

            return Remove(item.Key);
        }

        #endregion

        #region Explicit IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region Explicit IReadOnlyDictionary<TKey, TValue> Members

        IEnumerable<TKey> IReadOnlyDictionary<TKey, TValue>.Keys
        {
            get { return Keys; }
        }

        IEnumerable<TValue> IReadOnlyDictionary<TKey, TValue>.Values
        {
            get { return Values; }
        }

        #endregion

        #region Explicit IDictionary Members

        /// <summary>
        /// The casts throw InvalidCastException when the key or value is of another type.
        /// </summary>
        void IDictionary.Add(object key, object value)
        {
            Add((TKey)key, (TValue)value);
        }

        /// <summary>
        /// A null key throws, as the IDictionary contract asks, while a key of the wrong type
        /// simply gives false rather than an exception.
        /// </summary>
        bool IDictionary.Contains(object key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(StringExtensions.NlsNeutral("key"));
            }
            if (!CanBeUsedAsKey(key))
            {
                return false;
            }

            return ContainsKey((TKey)key);
        }

        /// <summary>
        /// Wraps the generic enumerator so that non-generic consumers receive DictionaryEntry
        /// items.
        /// </summary>
        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            return new DictionaryEnumerator(GetEnumerator());
        }

        bool IDictionary.IsFixedSize
        {
            get { return false; }
        }

        bool IDictionary.IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Uses the same routing as GetKeys, but returns the non-generic ICollection view that the
        /// working copy exposes.
        /// </summary>
        ICollection IDictionary.Keys
        {
            get
            {
                var transaction = TransactionManager.AmbientTransaction;
                if (transaction != null)
                {
                    var transactionalData = (TransactionalData)transaction.GetEnlistedResourceOrNull(this, ResourceKey);
                    if (transactionalData != null)
                    {
                        return transactionalData.GetKeysCollection();
                    }
                }

                return Contents.Keys;
            }
        }

        void IDictionary.Remove(object key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(StringExtensions.NlsNeutral("key"));
            }
            if (!CanBeUsedAsKey(key))
            {
                return;
            }
            // Checking first means a missing key returns without calling Remove. Under an ambient
            // transaction, Remove(key, transaction) would obtain a working copy even when nothing
            // is removed.
            if (!ContainsKey((TKey)key))
            {
                return;
            }

            Remove((TKey)key);
        }

        ICollection IDictionary.Values
        {
            get
            {
                var transaction = TransactionManager.AmbientTransaction;
                if (transaction != null)
                {
                    var transactionalData = (TransactionalData)transaction.GetEnlistedResourceOrNull(this, ResourceKey);
                    if (transactionalData != null)
                    {
                        return transactionalData.GetValuesCollection();
                    }
                }

                return Contents.Values;
            }
        }

        /// <summary>
        /// The getter returns null for a key of the wrong type, but a correctly typed key that is
        /// missing still throws through the typed indexer.
        /// </summary>
        object IDictionary.this[object key]
        {
            get
            {
                if (key == null)
                {
                    throw new ArgumentNullException(StringExtensions.NlsNeutral("key"));
                }
                if (!CanBeUsedAsKey(key))
                {
                    return null;
                }

                return this[(TKey)key];
            }
            set
            {
                if (key == null)
                {
                    throw new ArgumentNullException(StringExtensions.NlsNeutral("key"));
                }
                // The setter, unlike the getter, rejects a wrong-typed key with ArgumentException
                // rather than ignoring it.
                if (!CanBeUsedAsKey(key))
                {
                    throw new ArgumentException(StringExtensions.NlsNeutral("Key is of the wrong type"),
                        StringExtensions.NlsNeutral("key"));
                }

                this[(TKey)key] = (TValue)value;
            }
        }

        #endregion

        #region Explicit ICollection Members

        /// <summary>
        /// Checks are made in order: null, rank, lower bound, index range, then free space against
        /// the ambient Count. Example: an array of length 5 with index 3 and Count 3 leaves 2
        /// slots, fewer than 3, so it throws "Array is too small".
        /// </summary>
        void ICollection.CopyTo(Array array, int index)
        {
            if (array == null)
            {
                throw new ArgumentNullException(StringExtensions.NlsNeutral("array"));
            }
            if (array.Rank != 1)
            {
                throw new ArgumentException(StringExtensions.NlsNeutral("Multi-dimensional arrays are not supported"),
                    StringExtensions.NlsNeutral("array"));
            }
            if (array.GetLowerBound(0) != 0)
            {
                throw new ArgumentException(StringExtensions.NlsNeutral("Array must have zero lower bound"),
                    StringExtensions.NlsNeutral("array"));
            }
            if ((index < 0) || (index > array.Length))
            {
                throw new ArgumentOutOfRangeException(StringExtensions.NlsNeutral("index"),
                    StringExtensions.NlsNeutral("index is out range."));
            }
            if ((array.Length - index) < Count)
            {
                throw new ArgumentException(StringExtensions.NlsNeutral("Array is too small"));
            }

            // Three target shapes are handled. A KeyValuePair array goes through the typed CopyTo.
            // A DictionaryEntry array receives converted entries. Any other object[] receives
            // boxed pairs; a store its element type rejects, such as a string[] reached through
            // array covariance, raises ArrayTypeMismatchException, which is reported as
            // ArgumentException.
            var pairs = array as KeyValuePair<TKey, TValue>[];
            if (pairs != null)
            {
                CopyTo(pairs, index, TransactionManager.AmbientTransaction);
                return;
            }

            if (array is DictionaryEntry[])
            {
                var entries = array as DictionaryEntry[];
                foreach (KeyValuePair<TKey, TValue> item in this)
                {
                    entries[index++] = new DictionaryEntry(item.Key, item.Value);
                }
            }
            else
            {
                var objects = array as object[];
                if (objects == null)
                {
                    throw new ArgumentException(StringExtensions.NlsNeutral("Array is of the wrong type"),
                        StringExtensions.NlsNeutral("array"));
                }
                try
                {
                    foreach (KeyValuePair<TKey, TValue> item in this)
                    {
                        objects[index++] = item;
                    }
                }
                catch (ArrayTypeMismatchException)
                {
                    throw new ArgumentException(StringExtensions.NlsNeutral("Array is of the wrong type"),
                        StringExtensions.NlsNeutral("array"));
                }
            }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            // Returns the SyncRoot of the committed dictionary as it is at the time of the call.
            get { return ((ICollection)Contents).SyncRoot; }
        }

        /// <summary>
        /// Validates against the given transaction's count and copies in that transaction's
        /// enumeration order, starting at index.
        /// </summary>
        void CopyTo(KeyValuePair<TKey, TValue>[] array, int index, Transaction transaction)
        {
            if (array == null)
            {
                throw new ArgumentNullException(StringExtensions.NlsNeutral("array"));
            }
            if ((index < 0) || (index > array.Length))
            {
                throw new ArgumentOutOfRangeException(StringExtensions.NlsNeutral("index"),
                    StringExtensions.NlsNeutral("Index may not be negative or larger than the size of the array."));
            }
            if ((array.Length - index) < GetCount(transaction))
            {
                throw new ArgumentException(StringExtensions.NlsNeutral("Array size is too small."));
            }
            var enumerator = this.GetEnumerator(transaction);
            while (enumerator.MoveNext())
            {
                array[index++] = enumerator.Current;
            }
        }

        #endregion

        /// <summary>
        /// A null key is already rejected by every caller, so in practice this is a runtime type
        /// test. Example: with TKey int, a boxed long 5 is not an int, so it returns false.
        /// </summary>
        private bool CanBeUsedAsKey(object value)
        {
            return (value is TKey) || ((value == null) && !typeof(TKey).IsValueType);
        }

        /// <summary>
        /// The committed dictionary is replaced by reference, not filled entry by entry.
        /// countChanged is taken before the swap. Example: committed 3 entries and new 3 entries
        /// raise no Count notification, but Item[] and Reset are always raised. The
        /// transaction-aware OnPropertyChanged and OnCollectionChanged overloads are used here.
        /// </summary>
        private void SetContents(Transaction transaction, Dictionary<TKey, TValue> contents, bool modifiedHint)
        {
            bool countChanged = Contents.Count != contents.Count;
            Contents = contents;
            if (countChanged)
            {
                OnPropertyChanged(transaction, StringExtensions.NlsNeutral("Count"));
            }
            OnPropertyChanged(transaction, StringExtensions.NlsNeutral("Item[]"));
            OnCollectionChanged(transaction, NotifyCollectionChangedAction.Reset);
        }

        /// <summary>
        /// Adapts a generic KeyValuePair enumerator to IDictionaryEnumerator. All position state
        /// stays in the wrapped enumerator.
        /// </summary>
        private class DictionaryEnumerator : IDictionaryEnumerator
        {
            private readonly IEnumerator<KeyValuePair<TKey, TValue>> Enumerator;

            public DictionaryEnumerator(IEnumerator<KeyValuePair<TKey, TValue>> enumerator)
            {
                Contract.RequiresNotNull(enumerator, "enumerator");
                Enumerator = enumerator;
            }

            #region IDictionaryEnumerator Members

            DictionaryEntry IDictionaryEnumerator.Entry
            {
                // Entry and Current each build a new DictionaryEntry from the wrapped enumerator's
                // current pair.
                get { return new DictionaryEntry(Enumerator.Current.Key, Enumerator.Current.Value); }
            }

            object IDictionaryEnumerator.Key
            {
                get { return Enumerator.Current.Key; }
            }

            object IDictionaryEnumerator.Value
            {
                get { return Enumerator.Current.Value; }
            }

            #endregion

            #region IEnumerator Members

            object IEnumerator.Current
            {
                get { return new DictionaryEntry(Enumerator.Current.Key, Enumerator.Current.Value); }
            }

            bool IEnumerator.MoveNext()
            {
                return Enumerator.MoveNext();
            }

            void IEnumerator.Reset()
            {
                Enumerator.Reset();
            }

            #endregion
        }

        /// <summary>
        /// Per-transaction state for one dictionary. The explicit ITransactionResource members drop
        /// the enlistment key and forward to protected abstract methods, so a subclass only
        /// implements the lifecycle steps and the dictionary operations.
        /// </summary>
        private abstract class TransactionalData : ITransactionResource
        {
            /// <summary>
            /// A transaction with an outer transaction first looks for the outer transaction's
            /// enlisted data and, if found, starts from a clone of it. Otherwise it starts from a
            /// copy of the committed contents with Modified false. Example: the outer copy already
            /// holds key x, so the inner copy sees x, and inner changes stay out of the outer copy
            /// until CommitToOuter.
            /// </summary>
            public static TransactionalData GetTransactionalData(TransactionalDictionary<TKey, TValue> dictionary, Transaction transaction)
            {
                Contract.RequiresNotNull(dictionary, "dictionary");
                Contract.RequiresNotNull(transaction, "transaction");
                var outerTransaction = transaction.OuterTransaction;
                if (outerTransaction != null)
                {
                    var outermostData =
                        (TransactionalData)outerTransaction.GetEnlistedResourceOrNull(dictionary, ResourceKey);
                    if (outermostData != null)
                    {
                        return outermostData.Clone();
                    }
                }

                return new CompleteTransactionalData(dictionary.Contents.Comparer, dictionary.Contents, dictionary, false);
            }

            #region ITransactionResource Members

            bool ITransactionResource.Prepare(Transaction transaction, TransactionEnlistmentKey enlistmentKey, UndoContext undoContext)
            {
                return Prepare(transaction, undoContext);
            }

            void ITransactionResource.CommitFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                CommitFinal(transaction);
            }

            void ITransactionResource.CommitToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                CommitToOuter(transaction);
            }

            void ITransactionResource.AbortFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                AbortFinal(transaction);
            }

            void ITransactionResource.AbortToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                AbortToOuter(transaction);
            }

            void ITransactionResource.CleanUp(Transaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                CleanUp(transaction);
            }

            ITransactionResource ITransactionResource.CreateReadIsolationCopy(RootTransaction sourceTransaction,
                                                                              RootTransaction targetTransaction,
                                                                              TransactionEnlistmentKey enlistmentKey)
            {
                return CreateReadIsolationCopy(sourceTransaction, targetTransaction);
            }

            bool ITransactionResource.HasChanges
            {
                get { return HasChanges; }
            }

            #endregion

            public abstract bool ContainsKey(TKey key);
            public abstract bool Remove(TKey key);
            public abstract TValue GetItem(TKey key);
            public abstract void SetItem(TKey key, TValue value);
            public abstract int GetCount();
            public abstract ICollection<TKey> GetKeys();
            public abstract ICollection GetKeysCollection();
            public abstract ICollection<TValue> GetValues();
            public abstract ICollection GetValuesCollection();
            public abstract void Add(TKey key, TValue value);
            public abstract IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator();
            public abstract bool TryGetValue(TKey key, out TValue value);

            protected abstract TransactionalData Clone();
            protected abstract bool Prepare(Transaction transaction, UndoContext undoContext);
            protected abstract void CommitFinal(RootTransaction transaction);
            protected abstract void CommitToOuter(NestedTransaction transaction);
            protected abstract void AbortFinal(RootTransaction transaction);
            protected abstract void AbortToOuter(NestedTransaction transaction);
            protected abstract void CleanUp(Transaction transaction);

            protected abstract ITransactionResource CreateReadIsolationCopy(Transaction sourceTransaction,
                                                                            Transaction targetTransaction);

            protected abstract bool HasChanges { get; }
        }

        private class CompleteTransactionalData : TransactionalData
        {
            /// <summary>
            /// Private dictionary of this working copy. Transactional reads and writes go here,
            /// never to the owner's Contents.
            /// </summary>
            private readonly Dictionary<TKey, TValue> Contents;
            private readonly TransactionalDictionary<TKey, TValue> Dictionary;
            /// <summary>
            /// Set by Add and SetItem on every call, and by Remove only when a key was removed. It
            /// drives HasChanges and whether Prepare registers an undo command.
            /// </summary>
            private bool Modified;

            /// <summary>
            /// Copies the given contents into a new dictionary with the given comparer, or starts
            /// empty when contents is null, so the working copy is independent of its source.
            /// </summary>
            public CompleteTransactionalData(IEqualityComparer<TKey> comparer, IDictionary<TKey, TValue> contents,
                                             TransactionalDictionary<TKey, TValue> dictionary, bool modified)
            {
                Contract.RequiresNotNull(comparer, "comparer");
                Contract.RequiresNotNull(dictionary, "dictionary");

                if (contents == null)
                {
                    Contents = new Dictionary<TKey, TValue>(comparer);
                }
                else
                {
                    Contents = new Dictionary<TKey, TValue>(contents, comparer);
                }
                Dictionary = dictionary;
                Modified = modified;
            }

            /// <summary>
            /// Adopts the dictionary without copying. CommitToOuter uses it to hand this copy's own
            /// dictionary to the outer transaction.
            /// </summary>
            private CompleteTransactionalData(Dictionary<TKey, TValue> contents,
                                              TransactionalDictionary<TKey, TValue> dictionary, bool modified)
            {
                Contents = contents;
                Dictionary = dictionary;
                Modified = modified;
            }

            public override bool ContainsKey(TKey key)
            {
                return Contents.ContainsKey(key);
            }

            public override bool Remove(TKey key)
            {
                bool isRemoved = Contents.Remove(key);
                if (isRemoved)
                {
                    Modified = true;
                }
                return isRemoved;
            }

            public override TValue GetItem(TKey key)
            {
                return Contents[key];
            }

            /// <summary>
            /// Marks the copy as modified even when the new value equals the old one.
            /// </summary>
            public override void SetItem(TKey key, TValue value)
            {
                Modified = true;
                Contents[key] = value;
            }

            public override int GetCount()
            {
                return Contents.Count;
            }

            public override ICollection<TKey> GetKeys()
            {
                return Contents.Keys;
            }

            public override ICollection GetKeysCollection()
            {
                return Contents.Keys;
            }

            public override ICollection<TValue> GetValues()
            {
                return Contents.Values;
            }

            public override ICollection GetValuesCollection()
            {
                return Contents.Values;
            }

            public override void Add(TKey key, TValue value)
            {
                Modified = true;
                Contents.Add(key, value);
            }

            public override IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
            {
                return Contents.GetEnumerator();
            }

            public override bool TryGetValue(TKey key, out TValue value)
            {
                return Contents.TryGetValue(key, out value);
            }

            /// <summary>
            /// Copies the entries and keeps the Modified flag, so a nested transaction that starts
            /// from a modified outer copy still reports changes if it commits.
            /// </summary>
            protected override TransactionalData Clone()
            {
                return new CompleteTransactionalData(Contents.Comparer, Contents, Dictionary, Modified);
            }

            /// <summary>
            /// When modified and an undo context exists, captures the owner's committed dictionary
            /// as it stands at prepare time. CommitFinal swaps the reference rather than writing
            /// into that old dictionary, so the captured object keeps the earlier entries. Always
            /// returns true.
            /// </summary>
            protected override bool Prepare(Transaction transaction, UndoContext undoContext)
            {
                if ((undoContext != null) && Modified)
                {
                    undoContext.RegisterUndoCommand(Dictionary, new UndoCommand(Dictionary, Dictionary.Contents));
                }

                return true;
            }

            /// <summary>
            /// Installs this copy's own dictionary as the committed contents, without copying.
            /// SetContents runs whatever Modified says, so Item[] and Reset are raised each time
            /// this runs.
            /// </summary>
            protected override void CommitFinal(RootTransaction transaction)
            {
                Dictionary.SetContents(transaction, Contents, Modified);
            }

            /// <summary>
            /// Gives the outer transaction a wrapper around this same dictionary and Modified flag,
            /// so the outer transaction continues from the inner result.
            /// </summary>
            protected override void CommitToOuter(NestedTransaction transaction)
            {
                Contract.RequiresNotNull(transaction, "transaction");
                transaction.OuterTransaction.EnlistResource(Dictionary, ResourceKey,
                    new CompleteTransactionalData(Contents, Dictionary, Modified));
            }

            /// <summary>
            /// Nothing needs undoing on abort, because transactional writes only touched this copy;
            /// dropping it leaves committed Contents as it was.
            /// </summary>
            protected override void AbortFinal(RootTransaction transaction)
            {
            }

            protected override void AbortToOuter(NestedTransaction transaction)
            {
            }

            protected override void CleanUp(Transaction transaction)
            {
            }

            /// <summary>
            /// Read-isolation copies are not offered for this resource; the call throws
            /// NotSupportedException.
            /// </summary>
            protected override ITransactionResource CreateReadIsolationCopy(Transaction sourceTransaction,
                                                                            Transaction targetTransaction)
            {
                throw new NotSupportedException();
            }

            protected override bool HasChanges
            {
                get { return Modified; }
            }

            /// <summary>
            /// Restores a dictionary to contents captured before a commit by enlisting them again.
            /// </summary>
            private class UndoCommand : IUndoCommand
            {
                private readonly TransactionalDictionary<TKey, TValue> Dictionary;
                private readonly Dictionary<TKey, TValue> UndoContents;

                public UndoCommand(TransactionalDictionary<TKey, TValue> dictionary, Dictionary<TKey, TValue> undoContents)
                {
                    Dictionary = dictionary;
                    UndoContents = undoContents;
                }

                #region IUndoCommand Members

                /// <summary>
                /// Enlists a copy of the captured contents in the undo transaction, flagged
                /// modified. Committing that transaction installs the old entries and, through
                /// Prepare, can register a further undo.
                /// </summary>
                void IUndoCommand.Undo(UndoParameters parameters, UndoGroup undoGroup)
                {
                    Contract.RequiresNotNull(parameters, "parameters");
                    parameters.Transaction.EnlistResource(Dictionary, ResourceKey, new CompleteTransactionalData(Dictionary.Comparer, UndoContents, Dictionary, true));
                }

                #endregion

                /// <summary>
                /// Holds only references, so there is nothing to release.
                /// </summary>
                void IDisposable.Dispose()
                {
                }
            }
        }
    }
}

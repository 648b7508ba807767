/*
 * Keeps a per-object cache of weakly referenced values for ProjectLibraryObject instances, created
 * on first write and attached through a ConditionalWeakTable so it lives only as long as its
 * owner. Outside a transaction, calls read and change the committed dictionary under ContentsLock
 * and purge entries whose targets were reclaimed. Inside a transaction, each call enlists a
 * TransactionalData copy and works on that copy. The copy is handed to the outer transaction on a
 * nested commit, swapped in as the committed dictionary on a root commit, or simply dropped on
 * abort. Before a root commit, the prior dictionary is registered as an undo command.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Internals;

namespace RENVETIX.ElsaTia.Model.Core
{

    /// <summary> Weak cache accessible by ProjectLibraryObject types. </summary>
    internal class Cache : IProjectLibraryRelatedObject
    {
        private readonly ProjectLibraryObject Owner;

        /// <summary>
        /// One static key shared by every cache; paired with the cache instance, it identifies that
        /// cache's enlisted resource within a transaction.
        /// </summary>
        private static readonly object ResourceKey = new();

        /// <summary>
        /// Both library properties forward to the owning object, so the cache reports the same
        /// library as the object it belongs to.
        /// </summary>
        ProjectLibrary IProjectLibraryRelatedObject.Library => Owner.Library;

        ProjectLibrary IProjectLibraryRelatedObject.LastLibrary => Owner.LastLibrary;


        /// <summary>
        /// Committed contents, mapping keys to weak references. Not readonly because a root commit
        /// replaces the whole dictionary; read and written only while ContentsLock is held.
        /// </summary>
        private Dictionary<object, WeakReference<object>> Contents;

        /// <summary>
        /// A separate lock object is needed because Contents is reassigned; locking on the
        /// dictionary itself would leave threads holding different locks after a swap.
        /// </summary>
        private readonly object ContentsLock = new();



        /// <summary>
        /// Per-transaction working copy of the cache. Changes go to its private dictionary and
        /// reach the committed Contents only through the commit callbacks below.
        /// </summary>
        private class TransactionalData : ITransactionResource
        {
            private readonly Dictionary<object, WeakReference<object>> Contents;

            /// <summary>
            /// Set by any write or successful removal; it drives HasChanges and whether Prepare
            /// registers an undo.
            /// </summary>
            private bool Modified;

            private readonly Cache Owner;

            /// <summary>
            /// A nested transaction starts from its outer transaction's uncommitted copy if one is
            /// enlisted. Otherwise it starts from a copy of the committed contents, so a child sees
            /// its parent's pending changes.
            /// </summary>
            public static TransactionalData GetTransactionalData(Cache cache, Transaction transaction)
            {
                Contract.RequiresNotNull(cache, nameof(cache));
                Contract.RequiresNotNull(transaction, nameof(transaction));

                Transaction outerTransaction = transaction.OuterTransaction;
                if (outerTransaction != null)
                {
                    TransactionalData transactionalData = (TransactionalData)outerTransaction.GetEnlistedResourceOrNull(cache, ResourceKey);
                    if (transactionalData != null)
                    {
                        // The clone keeps the outer copy's Modified flag, so a child can report
                        // changes before making any of its own.
                        return transactionalData.Clone();
                    }
                }
                // The committed dictionary is copied under ContentsLock so that a concurrent
                // non-transactional write cannot change it during the copy.
                lock (cache.ContentsLock)
                {
                    return new TransactionalData(cache.Contents, cache, false);
                }
            }

            /// <summary>
            /// Unlike the other constructor, this one shares the source's dictionary instead of
            /// copying it; CommitToOuter relies on it to pass the child's entries up without a
            /// copy.
            /// </summary>
            private TransactionalData(TransactionalData transactionalData, bool modified)
            {
                Owner = transactionalData.Owner;
                Contents = transactionalData.Contents;
                Modified = modified;
            }

            internal TransactionalData(Dictionary<object, WeakReference<object>> contents, Cache cache, bool modified)
            {
                Contract.RequiresNotNull(cache, nameof(cache));

                if (contents == null)
                {
                    Contents = new Dictionary<object, WeakReference<object>>();
                }
                else
                {
                    // Shallow copy: the WeakReference objects are shared with the source, and only
                    // the key-to-reference mapping is independent.
                    Contents = new Dictionary<object, WeakReference<object>>(contents);
                }
                Owner = cache;
                Modified = modified;
            }





            internal void SetItem(object key, object value)
            {
                // Locks on the private dictionary, not on ContentsLock, because this copy belongs
                // to one transaction and never touches the committed contents.
                lock (Contents)
                {
                    Modified = true;
                    Contents[key] = new WeakReference<object>(value, trackResurrection: true);
                }
            }

            internal bool RemoveItem(object key)
            {
                lock (Contents)
                {
                    bool result = Contents.Remove(key);
                    if (result)
                    {
                        Modified = true;
                    }
                    return result;
                }
            }

            /// <summary>
            /// Same reuse-or-create rule as the non-transactional path, but applied to the
            /// transaction's copy. It does not purge, so dead entries stay until a commit's purge.
            /// </summary>
            internal object GetOrCreateItem(object key, Func<object, object> factory)
            {
                lock (Contents)
                {
                    Contents.TryGetValue(key, out var value);
                    if (value != null && value.TryGetTarget(out var target))
                    {
                        return target;
                    }
                    // The factory runs while the copy is locked, so concurrent callers on the same
                    // copy wait for it to finish.
                    target = factory(key);
                    if (target == null)
                    {
                        throw new InvalidOperationException("The item factory for cached items may not return null.".NlsNeutral());
                    }
                    Modified = true;
                    Contents[key] = new WeakReference<object>(target, trackResurrection: true);
                    return target;
                }
            }

            /// <summary>
            /// A missing key and a reclaimed target both yield null; callers cannot tell them
            /// apart.
            /// </summary>
            internal object GetItem(object key)
            {
                lock (Contents)
                {
                    Contents.TryGetValue(key, out var value);

                    if (value == null)
                    {
                        return null;
                    }
                    else
                    {
                        if (!value.TryGetTarget(out var target))
                            return null;

                        return target;
                    }
                }
            }

            /// <summary>
            /// Copies under the lock so that a concurrent write to this copy cannot change the
            /// dictionary during enumeration.
            /// </summary>
            private TransactionalData Clone()
            {
                lock (Contents)
                {
                    return new TransactionalData(Contents, Owner, Modified);
                }
            }

            /// <summary>
            /// Always votes to proceed; its only side effect is registering an undo when something
            /// changed.
            /// </summary>
            bool ITransactionResource.Prepare(Transaction transaction, TransactionEnlistmentKey enlistmentKey, UndoContext undoContext)
            {
                // Register an undo operation if there is an undo context and we modified something
                if (undoContext != null && (Modified))
                {
                    // Owner.Contents is still the pre-commit dictionary at this point, because
                    // CommitFinal has not yet swapped it. For example, with committed {a} and a
                    // copy {a,k}, the undo captures {a}.
                    undoContext.RegisterUndoCommand(Owner, new UndoCommand(Owner, Owner.Contents));
                }
                return true;
            }

            void ITransactionResource.CommitFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                // Replaces the committed dictionary with this copy in one step; SetContents then
                // drops entries whose targets are already gone.
                Owner.SetContents(transaction, Contents);
            }

            void ITransactionResource.CommitToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                Contract.RequiresNotNull(transaction, nameof(transaction));
                // Re-enlists this copy's dictionary, not a fresh copy, in the outer transaction
                // under the same cache and key, carrying the Modified flag so the outer commit
                // knows to register an undo.
                transaction.OuterTransaction.EnlistResource(Owner, ResourceKey, new TransactionalData(this, Modified));
            }

            /// <summary>
            /// Abort needs no work: the committed Contents was never touched, and the discarded
            /// copy takes the pending changes with it.
            /// </summary>
            void ITransactionResource.AbortFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
            }

            void ITransactionResource.AbortToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
            }

            void ITransactionResource.CleanUp(Transaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
            }

            ITransactionResource ITransactionResource.CreateReadIsolationCopy(RootTransaction sourceTransaction, RootTransaction targetTransaction, TransactionEnlistmentKey enlistmentKey)
            {
                // Read-isolation copies of this resource cannot be made; any attempt throws.
                throw new NotSupportedException();
            }

            bool ITransactionResource.HasChanges => Modified;

            // Inner class that encapsulates an undo operation.
            private class UndoCommand : IUndoCommand
            {
                private readonly Cache Owner;
                /// <summary>
                /// The dictionary that was committed before the transaction being undone; it is
                /// restored as a whole rather than entry by entry.
                /// </summary>
                private readonly Dictionary<object, WeakReference<object>> UndoContents;


                // Constructors.

                public UndoCommand(Cache cache, Dictionary<object, WeakReference<object>> undoContents)
                {
                    Owner = cache;
                    UndoContents = undoContents;
                }

                // Methods.

                void IUndoCommand.Undo(UndoParameters parameters, CoreFramework.Transactions.UndoGroup undoGroup)
                {
                    Contract.RequiresNotNull(parameters, nameof(parameters));
                    // Enlists that earlier dictionary in the undo transaction with Modified true.
                    // When that transaction commits, the snapshot becomes the committed contents
                    // again, and the undo can itself be undone.
                    parameters.Transaction.EnlistResource(Owner, ResourceKey, new TransactionalData(UndoContents, Owner, true));
                }


                void IDisposable.Dispose()
                {
                }
            }
        }



        /// <summary>
        /// Starts with an empty committed dictionary; Owner must be the object this cache is keyed
        /// by in CacheTable.
        /// </summary>
        internal Cache(ProjectLibraryObject owner)
        {
            Owner = owner;
            Contents = new Dictionary<object, WeakReference<object>>();
        }

        #region Methods

        /// <summary>
        /// An entry whose target has been reclaimed counts as absent, since GetItem returns null
        /// for it.
        /// </summary>
        internal bool HasItem(object key, Transaction transaction)
        {
            Contract.RequiresNotNull(key, nameof(key));
            return GetItem(key, transaction) != null;
        }

        internal object GetItem(object key, Transaction transaction)
        {
            Contract.RequiresNotNull(key, nameof(key));

            // With a transaction, the first call enlists a TransactionalData copy; later calls in
            // the same transaction reuse it through GetOrCreateEnlistedResource.
            if (transaction != null)
            {
                return ((TransactionalData)transaction.GetOrCreateEnlistedResource(this, ResourceKey, (self, na) =>
                            TransactionalData.GetTransactionalData(self, transaction)))
                        .GetItem(key);
            }

            lock (ContentsLock)
            {
                Contents.TryGetValue(key, out var reference);

                if (reference == null)
                {
                    return null;
                }
                if (!reference.TryGetTarget(out var referenceTarget))
                {
                    // One dead reference found on read triggers a sweep of all dead entries, not
                    // just this key.
                    PurgeCache();
                    return null;
                }

                return referenceTarget; // we got something that we can use
            }
        }

        internal object GetOrCreateItem(object key, Func<object, object> factory, Transaction transaction)
        {
            Contract.RequiresNotNull(key, nameof(key));
            Contract.RequiresNotNull(factory, nameof(factory));

            if (transaction != null)
            {
                TransactionalData data = (TransactionalData)transaction.GetOrCreateEnlistedResource(this, ResourceKey, (self, na) => TransactionalData.GetTransactionalData(self, transaction));
                return data.GetOrCreateItem(key, factory);
            }

            // The factory runs while ContentsLock is held, so concurrent callers for any key wait.
            // A factory calling back into this cache on the same thread re-enters the lock.
            lock (ContentsLock)
            {
                Contents.TryGetValue(key, out var reference);
                if (reference != null)
                {
                    if (reference.TryGetTarget(out var target))
                    {
                        return target; // we got something that we can use
                    }
                }
                object value = factory(key);
                if (value == null)
                {
                    throw new InvalidOperationException("The item factory for cached items may not return null.".NlsNeutral());
                }
                // Stored only weakly: unless something else keeps the value alive, it can be
                // collected, and later reads return null. trackResurrection keeps the reference
                // valid until the object is finally reclaimed, not just until finalization.
                Contents[key] = new WeakReference<object>(value, trackResurrection: true);

                // Each non-transactional write ends with a full sweep, so cost grows with the
                // number of entries.
                PurgeCache();
                return value;
            }
        }


        /// <summary>
        /// Overwrites any existing entry for the key. Inside a transaction, the change stays
        /// invisible to other callers until the root commit.
        /// </summary>
        internal void SetItem(object key, object value, Transaction transaction)
        {
            Contract.RequiresNotNull(key, nameof(key));
            Contract.RequiresNotNull(value, nameof(value));

            if (transaction != null)
            {
                TransactionalData data = (TransactionalData)transaction.GetOrCreateEnlistedResource(this, ResourceKey, (self, na) => TransactionalData.GetTransactionalData(self, transaction));
                data.SetItem(key, value);
            }
            else
            {
                lock (ContentsLock)
                {
                    Contents[key] = new WeakReference<object>(value, trackResurrection: true);
                    PurgeCache();
                }
            }
        }

        internal bool RemoveItem(object key, Transaction transaction)
        {
            Contract.RequiresNotNull(key, nameof(key));
            if (transaction != null)
            {
                TransactionalData data = (TransactionalData)transaction.GetOrCreateEnlistedResource(this, ResourceKey, (self, na) => TransactionalData.GetTransactionalData(self, transaction));
                return data.RemoveItem(key);
            }

            lock (ContentsLock)
            {
                // The result reports whether the key was present; the sweep runs either way.
                bool result = Contents.Remove(key);
                PurgeCache();

                return result;
            }
        }

        #endregion // Methods

        /// <summary>
        /// Removes every entry whose target has been reclaimed. Keys are collected in a first pass
        /// and removed only after the enumeration has finished. Called while ContentsLock is already
        /// held; the lock is re-entrant on the same thread.
        /// </summary>
        private void PurgeCache()
        {
            lock (ContentsLock)
            {
                List<object> collection = null;
                // Example: with {k1: live, k2: dead, k3: dead}, the first pass collects [k2, k3]
                // and the second removes both, leaving {k1}.
                foreach (KeyValuePair<object, WeakReference<object>> item in Contents)
                {
                    if (!item.Value.TryGetTarget(out var _))
                    {
                        if (collection == null)
                        {
                            collection = new List<object>();
                        }
                        collection.Add(item.Key);
                    }
                }
                if (collection != null)
                {
                    foreach (object item2 in collection)
                    {
                        Contents.Remove(item2);
                    }
                }
            }
        }

        /// <summary>
        /// Only the commit path calls this; the transaction argument is not used.
        /// </summary>
        private void SetContents(Transaction transaction, Dictionary<object, WeakReference<object>> contents)
        {
            lock (ContentsLock)
            {
                // Replaces the dictionary reference; the lock object stays the same.
                Contents = contents;
                // The incoming copy may hold references that died during the transaction; they are
                // swept before other readers see it.
                PurgeCache();
            }
        }


    }

    public static class WeakCacheExtensions
    {
        /// <summary>
        /// Ties each cache to its owner without keeping the owner alive; once the owner is
        /// collected, its cache entry goes with it.
        /// </summary>
        private static readonly ConditionalWeakTable<ProjectLibraryObject, Cache> CacheTable = new();
        /// <summary>
        /// The short overloads use the ambient transaction, which selects the transactional path
        /// when one exists and the direct path when it is null.
        /// </summary>
        public static bool CacheHasItem(this ProjectLibraryObject self, object key)
        {
            return CacheHasItem(self, key, TransactionManager.AmbientTransaction);
        }

        public static bool CacheHasItem(this ProjectLibraryObject self, object key, Transaction transaction)
        {
            Contract.RequiresNotNull(self, nameof(self));
            Contract.RequiresNotNull(key, nameof(key));

            // Read-only calls never create a cache: with none attached, the answer is false
            // without allocating one.
            CacheTable.TryGetValue(self, out Cache cache);
            if (cache == null)
            {
                return false;
            }
            return cache.HasItem(key, transaction);
        }

        public static object CacheGetItem(this ProjectLibraryObject self, object key)
        {
            return CacheGetItem(self, key, TransactionManager.AmbientTransaction);
        }
        public static object CacheGetItem(this ProjectLibraryObject self, object key, Transaction transaction)
        {
            Contract.RequiresNotNull(self, nameof(self));
            Contract.RequiresNotNull(key, nameof(key));

            CacheTable.TryGetValue(self, out Cache cache);
            if (cache == null)
            {
                return null;
            }
            return cache.GetItem(key, transaction);
        }

        public static object CacheGetOrCreateItem(this ProjectLibraryObject self, object key, Func<object, object> factory)
        {
            return CacheGetOrCreateItem(self, key, factory, TransactionManager.AmbientTransaction);
        }

        public static object CacheGetOrCreateItem(this ProjectLibraryObject self, object key, Func<object, object> factory, Transaction transaction)
        {
            Contract.RequiresNotNull(self, nameof(self));
            Contract.RequiresNotNull(key, nameof(key));
            Contract.RequiresNotNull(factory, nameof(factory));

            // Writes create the cache on demand through GetValue, which returns the same Cache
            // instance for the same owner on every call.
            return CacheTable.GetValue(self, owner => new Cache(owner)).GetOrCreateItem(key, factory, transaction);
        }

        public static void CacheSetItem(this ProjectLibraryObject self, object key, object value)
        {
            CacheSetItem(self, key, value, TransactionManager.AmbientTransaction);
        }

        public static void CacheSetItem(this ProjectLibraryObject self, object key, object value, Transaction transaction)
        {
            Contract.RequiresNotNull(self, nameof(self));
            Contract.RequiresNotNull(key, nameof(key));
            Contract.RequiresNotNull(value, nameof(value));

            CacheTable.GetValue(self, owner => new Cache(owner)).SetItem(key, value, transaction);
        }

        public static void CacheRemoveItem(this ProjectLibraryObject self, object key)
        {
            CacheRemoveItem(self, key, TransactionManager.AmbientTransaction);
        }

        public static void CacheRemoveItem(this ProjectLibraryObject self, object key, Transaction transaction)
        {
            Contract.RequiresNotNull(self, nameof(self));
            Contract.RequiresNotNull(key, nameof(key));

            // Removing from an object with no cache is a silent no-op, and the removal result is
            // discarded here.
            CacheTable.TryGetValue(self, out Cache cache);
            if (cache == null)
            {
                return;
            }
            cache.RemoveItem(key, transaction);
        }
    }
}

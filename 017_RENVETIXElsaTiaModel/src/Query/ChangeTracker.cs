/*
 * Raises a Changed event on a ChangeTracker after a committed transaction holds a changed
 * enlistment that one of the tracker's tests matches. Each tracker registers itself, through a
 * weak reference, in a shared static Manager, so a tracker that is never disposed can still be
 * collected; Dispose or the finalizer removes it again. The Manager handles the transaction
 * Committed weak event. Under its lock it gathers a test array and handler from each live tracker,
 * then, outside the lock, walks the transaction's changed enlistments and fires each matching
 * tracker at most once per commit. The Add methods wrap typed predicates into tests over the
 * enlistment key and resource pair.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.Core;
using System.Threading;

namespace RENVETIX.ElsaTia.Model.Query
{
    public sealed class ChangeTracker : IDisposable
    {
        #region Declarations

        /// <summary>
        /// Tests added by the Add methods; commits never read this list directly, only the array
        /// snapshot built from it by GetTests.
        /// </summary>
        private readonly List<Func<KeyValuePair<TransactionEnlistmentKey, ITransactionResource>, bool>> Tests = new();

        #endregion

        #region Construction

        /// <summary>
        /// Registration keeps only a weak reference, so the Manager does not keep this tracker
        /// alive.
        /// </summary>
        public ChangeTracker()
        {
            Manager.Current.Register(this);
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="ChangeTracker"/> class.
        /// </summary>
        ~ChangeTracker()
        {
            Dispose(false);
        }

        #endregion

        #region IDisposable Implementation

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called with true from Dispose, which waits for the Manager lock, and with false from the
        /// finalizer, which skips unregistering when the lock is busy.
        /// </summary>
        private void Dispose(bool disposing)
        {
            disposing.RequiresNotNull("disposing");

            Manager.Current.Unregister(this, disposing);
        }

        #endregion

        #region Tests

        /// <summary>
        /// When false, commits of any transaction that is not a RootTransaction are ignored by this
        /// tracker.
        /// </summary>
        public bool TrackNestedTransactions;

        /// <summary>
        /// Cached copy of Tests; null means the cache is stale and GetTests rebuilds it.
        /// </summary>
        private Func<KeyValuePair<TransactionEnlistmentKey, ITransactionResource>, bool>[] TestsArray;

        /// <summary>
        /// Returns a pair of nulls when there is no subscriber, when a nested transaction is
        /// ignored, or when there are no tests; the Manager skips the tracker on a null test array.
        /// The handler is read once so a later unsubscribe cannot null it between check and use.
        /// </summary>
        private (Func<KeyValuePair<TransactionEnlistmentKey, ITransactionResource>, bool>[] Tests, EventHandler<ChangedEventArgs> Handler) GetTestAndHandler(TransactionEventArgs e)
        {
            var handler = Volatile.Read(in Changed);

            if (handler is null)
            {
                return (default, default);
            }

            if (!TrackNestedTransactions && e.Transaction is not RootTransaction)
            {
                return (default, default);
            }

            var tests = GetTests();
            if (tests.Length == 0)
            {
                return (default, default);
            }

            return (tests, handler);
        }

        /// <summary>
        /// Tests whose client is not a ProjectLibraryObject never match, so the predicate only sees
        /// objects of that type.
        /// </summary>
        public void AddChangedProjectLibraryObjectTest(Func<ProjectLibraryObject, bool> predicate)
        {
            predicate.RequiresNotNull(nameof(predicate));

            AddTest(pair =>
            {
                if (pair.Key.Client is not ProjectLibraryObject obj)
                {
                    return false;
                }

                return predicate(obj);
            });
        }

        public void AddChangedProjectLibraryObjectTest<TObject>(Func<TObject, bool> predicate)
            where TObject : ProjectLibraryObject
        {
            predicate.RequiresNotNull(nameof(predicate));

            AddTest(pair =>
            {
                if (pair.Key.Client is not TObject obj)
                {
                    return false;
                }

                return predicate(obj);
            });
        }

        /// <summary>
        /// Matches only when the client is a ProjectLibraryObject and the resource is an
        /// ITransactionalPropertyTransactionResource; both are handed to the predicate.
        /// </summary>
        public void AddChangedProjectLibraryObjectTest(Func<ProjectLibraryObject, ITransactionalPropertyTransactionResource, bool> predicate)
        {
            predicate.RequiresNotNull(nameof(predicate));

            AddTest(pair =>
            {
                if (pair.Key.Client is not ProjectLibraryObject obj)
                {
                    return false;
                }
                if (pair.Value is not ITransactionalPropertyTransactionResource res)
                {
                    return false;
                }

                return predicate(obj, res);
            });
        }

        public void AddChangedProjectLibraryObjectTest<TObject>(Func<TObject, ITransactionalPropertyTransactionResource, bool> predicate)
            where TObject : ProjectLibraryObject
        {
            predicate.RequiresNotNull(nameof(predicate));

            AddTest(pair =>
            {
                if (pair.Key.Client is not TObject obj)
                {
                    return false;
                }
                if (pair.Value is not ITransactionalPropertyTransactionResource res)
                {
                    return false;
                }

                return predicate(obj, res);
            });
        }

        public void AddChangedProjectLibraryCollectionTest(Func<ModelCollectionBase, bool> predicate)
        {
            predicate.RequiresNotNull(nameof(predicate));

            AddTest(pair =>
            {
                if (pair.Key.Client is not ModelCollectionBase col)
                {
                    return false;
                }

                return predicate(col);
            });
        }

        public void AddChangedProjectLibraryCollectionTest<TCollection>(Func<TCollection, bool> predicate)
            where TCollection : ModelCollectionBase
        {
            predicate.RequiresNotNull(nameof(predicate));

            AddTest(pair =>
            {
                if (pair.Key.Client is not TCollection col)
                {
                    return false;
                }

                return predicate(col);
            });
        }

        /// <summary>
        /// Unlike the typed variants, the predicate is called for every changed enlistment,
        /// whatever its client type.
        /// </summary>
        public void AddChangedObjectTest(Func<object, bool> predicate)
        {
            predicate.RequiresNotNull(nameof(predicate));

            AddTest(pair =>
            {
                return predicate(pair.Key.Client);
            });
        }

        /// <summary>
        /// Matches an enlistment whose client equals the candidate by the == comparison.
        /// </summary>
        public void AddChangedObject(object candidate)
        {
            candidate.RequiresNotNull(nameof(candidate));

            AddTest(pair =>
            {
                return (pair.Key.Client == candidate);
            });
        }

        public void AddTest(Func<KeyValuePair<TransactionEnlistmentKey, ITransactionResource>, bool> predicate)
        {
            predicate.RequiresNotNull(nameof(predicate));

            // Dropping the cache makes the next commit copy the list again, so the new test is
            // seen.
            TestsArray = null;
            Tests.Add(predicate);
        }

        public void ClearTests()
        {
            TestsArray = null;
            Tests.Clear();
        }

        private Func<KeyValuePair<TransactionEnlistmentKey, ITransactionResource>, bool>[] GetTests()
        {
            var tests = Volatile.Read(in TestsArray);

            if (tests is null)
            {
                tests = Tests.ToArray();

                // Publishing the fresh array lets a commit iterate a fixed snapshot while tests
                // are added later.
                Volatile.Write(ref TestsArray, tests);
            }

            return tests;
        }

        #endregion

        #region Changed Event

        public event EventHandler<ChangedEventArgs> Changed;

        /// <summary>
        /// Carries the tracker that fired and the committed transaction whose changes matched.
        /// </summary>
        public class ChangedEventArgs : EventArgs
        {
            internal ChangedEventArgs(ChangeTracker tracker, Transaction transaction)
            {
                tracker.RequiresNotNull(nameof(tracker));
                transaction.RequiresNotNull(nameof(transaction));

                Tracker = tracker;
                Transaction = transaction;
            }

            public ChangeTracker Tracker { get; }
            public Transaction Transaction { get; }
        }

        #endregion
        private class Manager
        {
            /// <summary>
            /// Created once; its constructor subscribes to the Committed event for every tracker.
            /// </summary>
            public static readonly Manager Current = new();

            /// <summary>
            /// The comparer compares weak references by their targets, so two references to the
            /// same tracker count as one entry.
            /// </summary>
            private readonly HashSet<WeakReference<ChangeTracker>> ChangeTrackers = new(WeakChangeTrackerComparer.Default);

            public Manager()
            {
                Model.Core.TransactionWeakEventManager.Committed.AddHandler(Transaction_Committed);
            }

            public void Register(ChangeTracker tracker)
            {
                lock (ChangeTrackers)
                {
                    ChangeTrackers.Add(new WeakReference<ChangeTracker>(tracker));
                }
            }

            public void Unregister(ChangeTracker tracker, bool disposing)
            {
                var lockTaken = false;

                try
                {
                    Monitor.TryEnter(ChangeTrackers, ref lockTaken);

                    if (!disposing && !lockTaken)
                    {
                        // when in finalizer and lock could not be aquired, skip this unregistration, we are on shutdown
                        return;
                    }

                    if (!lockTaken)
                    {
                        // when disposing has requested timeout, wait until acquisition of lock has succeeded
                        Monitor.Enter(ChangeTrackers, ref lockTaken);
                    }

                    // A fresh reference to the same tracker equals the registered one under the
                    // comparer, so Remove finds it.
                    var reference = new WeakReference<ChangeTracker>(tracker);

                    ChangeTrackers.Remove(reference);

                    reference.SetTarget(null);

                    // Keeps the tracker reachable until the removal above has compared against it.
                    GC.KeepAlive(tracker);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(ChangeTrackers);
                    }
                }
            }

            /// <summary>
            /// Collects snapshots under the lock and invokes handlers only after the lock is
            /// released, so a handler can create or dispose trackers without blocking on this lock.
            /// </summary>
            private void Transaction_Committed(object sender, TransactionEventArgs e)
            {
                var changeTrackers = new List<ChangeTracker>();
                var tests = new List<Func<KeyValuePair<TransactionEnlistmentKey, ITransactionResource>, bool>[]>();
                var events = new List<EventHandler<ChangedEventArgs>>();

                lock (ChangeTrackers)
                {
                    var shouldPurge = false;

                    foreach (var reference in ChangeTrackers.ToArray())
                    {
                        if (reference.TryGetTarget(out var tracker))
                        {
                            var (trackerTests, trackerEvent) = tracker.GetTestAndHandler(e);

                            if (trackerTests is not null)
                            {
                                changeTrackers.Add(tracker);
                                tests.Add(trackerTests);
                                events.Add(trackerEvent);
                            }
                        }
                        else
                        {
                            shouldPurge = true;
                        }
                    }

                    // Any reference whose target was collected triggers a rebuild of the set from
                    // the live references only.
                    if (shouldPurge)
                    {
                        // purge all collected references

                        var references = ChangeTrackers.Where(reference => reference.TryGetTarget(out _)).ToArray();

                        ChangeTrackers.Clear();

                        ChangeTrackers.AddRange(references);
                    }
                }

                // for each changed attribute value (transactional property is resource of transaction)
                e.Transaction.ContainsEnlistment(pair =>
                {
                    // Enlistments without changes are skipped and never passed to a test.
                    if (!pair.Value.HasChanges)
                    {
                        return false;
                    }

                    // Stays true only if every tracker slot was already null when this enlistment
                    // was checked; with no trackers at all it is true on the first changed
                    // enlistment.
                    var areTestsConsumed = true;

                    for (var i = 0; i < tests.Count; i++)
                    {
                        var trackerTests = tests[i];

                        if (trackerTests is not null)
                        {
                            // for each test
                            for (var j = 0; j < trackerTests.Length; j++)
                            {
                                var test = trackerTests[j];
                                // perform query

                                if (test(pair))
                                {
                                    events[i](changeTrackers[i], new ChangedEventArgs(changeTrackers[i], e.Transaction));
                                    // Nulling the slot stops this tracker from firing again for
                                    // the same commit; its remaining tests are skipped.
                                    tests[i] = null;
                                    break;
                                }
                            }

                            // Set even when the tracker just fired. Example with two trackers:
                            // enlistment 1 fires A, enlistment 2 fires B, both return false;
                            // enlistment 3 finds both slots null and returns true.
                            areTestsConsumed = false;
                        }
                    }

                    return areTestsConsumed;
                });
            }

            /// <summary>
            /// Two references whose targets were both collected compare equal, since both targets
            /// read as null.
            /// </summary>
            private class WeakChangeTrackerComparer : IEqualityComparer<WeakReference<ChangeTracker>>
            {
                public static readonly WeakChangeTrackerComparer Default = new();

                public bool Equals(WeakReference<ChangeTracker> x, WeakReference<ChangeTracker> y)
                {
                    x.TryGetTarget(out var tx);
                    y.TryGetTarget(out var ty);
                    return tx == ty;
                }

                /// <summary>
                /// A collected target hashes to 0, the same bucket for every dead reference.
                /// </summary>
                public int GetHashCode(WeakReference<ChangeTracker> obj)
                {
                    if (!obj.TryGetTarget(out var tracker))
                    {
                        return 0;
                    }

                    return tracker.GetHashCode();
                }
            }
        }
    }
}

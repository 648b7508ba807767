/*
 * Holds the resources enlisted in a transaction and lets them be enumerated outside the lock while
 * the callback may still add or replace entries. Each running enumeration registers its own
 * differential dictionary. Writes made meanwhile go into every registered dictionary instead of
 * Contents, and lookups check those dictionaries first. When an enumeration ends, its changes are
 * merged into Contents if no other enumeration is running; otherwise they are handed to the ones
 * still running. ContainsEnlistment then enumerates the entries written during the previous pass,
 * repeating until a pass writes nothing.
 */
using System;
using System.Collections.Generic;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
    internal class TransactionResourceDictionary
    {
        internal bool TryGetValue(TransactionEnlistmentKey key, out ITransactionResource value)
        {
            lock (ReadWriteLock)
            {
                // Entries written during an enumeration are only in the differential dictionaries
                // until the merge, so lookups must check them too, before Contents.
                if (DifferentialContentsDictionaries.Count != 0)
                {
                    foreach (Dictionary<TransactionEnlistmentKey, ITransactionResource> each in DifferentialContentsDictionaries)
                    {
                        if (each.TryGetValue(key, out value))
                            return true;
                    }
                }

                if (Contents.TryGetValue(key, out value))
                    return true;

                // not found
                return false;
            }
        }

        /// <summary>
        /// While any enumeration runs, the entry goes into every differential dictionary and
        /// Contents is left untouched. Otherwise Dictionary.Add into Contents throws on a duplicate
        /// key.
        /// </summary>
        internal void Add(TransactionEnlistmentKey key, ITransactionResource value)
        {
            lock (ReadWriteLock)
            {
                if (DifferentialContentsDictionaries.Count != 0)
                {
                    foreach (Dictionary<TransactionEnlistmentKey, ITransactionResource> each in DifferentialContentsDictionaries)
                        each.Add(key, value);
                }
                else
                    Contents.Add(key, value);
            }
        }

        internal ITransactionResource this[TransactionEnlistmentKey key]
        {
            get
            {

                ITransactionResource value;
                // The getter throws KeyNotFoundException when neither the differential
                // dictionaries nor Contents hold the key. The setter routes writes the same way as
                // Add but overwrites instead of throwing.
                if (TryGetValue(key, out value))
                    return value;
                throw new KeyNotFoundException();
            }

            set
            {
                lock (ReadWriteLock)
                {
                    if (DifferentialContentsDictionaries.Count != 0)
                    {
                        foreach (Dictionary<TransactionEnlistmentKey, ITransactionResource> each in DifferentialContentsDictionaries)
                            each[key] = value;
                    }
                    else
                        Contents[key] = value;
                }
            }
        }

        /// <summary>
        /// The predicate always returns false, so every entry is visited, and the loop ends only
        /// after a pass with no writes.
        /// </summary>
        internal void ForEachEnlistment(Action<KeyValuePair<TransactionEnlistmentKey, ITransactionResource>> action)
        {
            Contract.RequiresNotNull(action, nameof(action));
            ContainsEnlistment(each =>
                                   {
                                       action(each);
                                       return false;
                                   });
        }

        internal bool ContainsEnlistment(Predicate<KeyValuePair<TransactionEnlistmentKey, ITransactionResource>> predicate)
        {
            Contract.RequiresNotNull(predicate, nameof(predicate));
            // A reference, not a copy. Contents is not written while this enumeration's
            // differential dictionary is registered, which lets it be enumerated outside the lock.
            Dictionary<TransactionEnlistmentKey, ITransactionResource> contentsCopy = Contents;

            Dictionary<TransactionEnlistmentKey, ITransactionResource> differentialDictionary;
            do
            {
                // A new dictionary for each pass collects only the writes made during that pass.
                differentialDictionary = new Dictionary<TransactionEnlistmentKey, ITransactionResource>();
                lock (ReadWriteLock)
                    DifferentialContentsDictionaries.Add(differentialDictionary);

                try
                {
                    if (EnumerateDictionary(contentsCopy, differentialDictionary, predicate))
                        return true;
                }
                finally
                {
                    lock (ReadWriteLock)
                    {
                        DifferentialContentsDictionaries.Remove(differentialDictionary);
                        // When no other walk is running, merging before the next pass lets later
                        // lookups and writes see the changes directly in Contents. Otherwise the
                        // changes are handed to the running walks and merged when the last ends.
                        if (DifferentialContentsDictionaries.Count == 0)
                            MergeChanges(differentialDictionary);
                        else
                        {
                            foreach (Dictionary<TransactionEnlistmentKey, ITransactionResource> other in DifferentialContentsDictionaries)
                            {
                                foreach (KeyValuePair<TransactionEnlistmentKey, ITransactionResource> each in differentialDictionary)
                                {
                                    if (!other.ContainsKey(each.Key))
                                        other.Add(each.Key, each.Value);
                                }
                            }
                        }
                    }
                }

                // Example: Contents is {A}, and the predicate adds B while seeing A. The pass's
                // dictionary becomes {B}, and B is merged into Contents. The next pass enumerates
                // only {B}; if it writes nothing, the loop stops and false is returned.
                contentsCopy = differentialDictionary;
            }
            while (differentialDictionary.Count != 0);

            return false;
        }

        /// <summary>
        /// Keys already rewritten during this pass are reported with their newer value from the
        /// differential dictionary. Returns true at the first entry the predicate accepts.
        /// </summary>
        private static bool EnumerateDictionary(Dictionary<TransactionEnlistmentKey, ITransactionResource> dictionary, Dictionary<TransactionEnlistmentKey, ITransactionResource> differentialDictionary, Predicate<KeyValuePair<TransactionEnlistmentKey, ITransactionResource>> predicate)
        {
            foreach (KeyValuePair<TransactionEnlistmentKey, ITransactionResource> each in dictionary)
            {
                KeyValuePair<TransactionEnlistmentKey, ITransactionResource> resourceToCheck;
                ITransactionResource foundResource;
                if (differentialDictionary.TryGetValue(each.Key, out foundResource))
                    resourceToCheck = new KeyValuePair<TransactionEnlistmentKey, ITransactionResource>(each.Key, foundResource);
                else
                    resourceToCheck = each;

                if (predicate(resourceToCheck))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Overwrites entries already in Contents with the values written during the enumeration.
        /// </summary>
        private void MergeChanges(Dictionary<TransactionEnlistmentKey, ITransactionResource> dic)
        {
            foreach (KeyValuePair<TransactionEnlistmentKey, ITransactionResource> each in dic)
                Contents[each.Key] = each.Value;
        }

        private readonly Dictionary<TransactionEnlistmentKey, ITransactionResource> Contents = new Dictionary<TransactionEnlistmentKey, ITransactionResource>();

        /// <summary>
        /// One dictionary for each enumeration currently running, across all threads; empty when
        /// none is running.
        /// </summary>
        private readonly List<Dictionary<TransactionEnlistmentKey, ITransactionResource>> DifferentialContentsDictionaries = new List<Dictionary<TransactionEnlistmentKey, ITransactionResource>>();

        private readonly object ReadWriteLock = new object();
    }
}

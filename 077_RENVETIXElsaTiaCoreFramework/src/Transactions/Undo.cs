/*
 * Collects undo commands for a root transaction into groups, and runs or discards them.
 * UndoContext picks the group for each command: subscribers to NeedsUndoGroup may choose one per
 * client, and otherwise the default group is used. Groups keyed by arbitrary objects are created
 * on demand and cached in a map. Aborting the context disposes the commands of the default group
 * and of every mapped group. UndoGroup.Undo runs a group's commands and reports progress through
 * the work client carried by UndoParameters.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;

namespace RENVETIX.ElsaTia.CoreFramework.Transactions
{
    public class UndoContext
    {
        /// <summary>
        /// Caches the group most recently returned by GetOrCreateUndoGroup, so repeated requests
        /// for the same key skip the map.
        /// </summary>
        private UndoGroup LastUndoGroup;

        public UndoGroup DefaultUndoGroup { get; }

        private ConcurrentDictionary<object, UndoGroup> UndoGroupMap = new ConcurrentDictionary<object, UndoGroup>();

        internal UndoContext()
        {
            DefaultUndoGroup = new UndoGroup(UndoGroup.DefaultGroupKey);
            LastUndoGroup = DefaultUndoGroup;
        }

        public IEnumerable<UndoGroup> UndoGroups => UndoGroupMap.Values.ToArray();

        public UndoGroup GetOrCreateUndoGroup(object groupKey, Func<object, UndoGroup> groupFactory)
        {
            Contract.RequiresNotNull(groupKey, nameof(groupKey));
            Contract.RequiresNotNull(groupFactory, nameof(groupFactory));

            UndoGroup existingUndoGroup = Volatile.Read(ref LastUndoGroup);
            // Keys are compared by reference. Example: asking twice in a row for key K returns the
            // cached group the second time. Asking for DefaultGroupKey right after construction
            // returns the default group without touching the map.
            if (existingUndoGroup.GroupKey == groupKey)
                return existingUndoGroup;

            // groupFactory runs only when the key is absent. Under contention,
            // ConcurrentDictionary may call it more than once but keeps just one result.
            existingUndoGroup = UndoGroupMap.GetOrAdd(groupKey, groupFactory);
            LastUndoGroup = existingUndoGroup;
            return existingUndoGroup;
        }

        public void RegisterUndoCommand(object client, IUndoCommand command)
        {
            // Null commands are ignored rather than registered.
            if (command is null)
                return;

            GetUndoGroupForClient(client).RegisterUndoCommand(command);
        }

        public UndoGroup GetUndoGroupForClient(object client)
        {
            EventHandler<NeedsUndoGroupEventArgs> handler = Volatile.Read(ref NeedsUndoGroup);
            if (handler is null)
                return DefaultUndoGroup;

            NeedsUndoGroupEventArgs e = new NeedsUndoGroupEventArgs(this, client);
            handler(this, e);

            // If no handler sets UndoGroup, the default group is used.
            return e.UndoGroup ?? DefaultUndoGroup;
        }

        public event EventHandler<NeedsUndoGroupEventArgs> NeedsUndoGroup;

        internal void Abort(RootTransaction transaction)
        {
            // The default group is never added to the map, so it is aborted separately.
            DefaultUndoGroup.Abort(transaction);
            foreach (UndoGroup undoGroup in UndoGroupMap.Values)
                undoGroup.Abort(transaction);
        }

        public class NeedsUndoGroupEventArgs : EventArgs
        {
            public UndoGroup UndoGroup { get; set; }

            public object Client { get; }

            public UndoContext UndoContext { get; }

            internal NeedsUndoGroupEventArgs(UndoContext undoContext, object client)
            {
                UndoContext = undoContext;
                Client = client;
            }
        }
    }

    public class UndoGroup
    {
        /// <summary>
        /// Compared by reference, so only this exact object selects the default group.
        /// </summary>
        public static readonly object DefaultGroupKey = new object();

        public object GroupKey { get; }

        private ConcurrentBag<IUndoCommand> _UndoCommands = new ConcurrentBag<IUndoCommand>();

        public UndoGroup(object groupKey)
        {
            Contract.RequiresNotNull(groupKey, nameof(groupKey));
            GroupKey = groupKey;
        }

        internal void RegisterUndoCommand(IUndoCommand command)
        {
            _UndoCommands.Add(command);
        }

        internal void Abort(RootTransaction transaction)
        {
            Dispose();
        }

        /// <summary>
        /// Disposes every registered command, then swaps in an empty bag so the group can be
        /// reused.
        /// </summary>
        public void Dispose()
        {
            foreach (IUndoCommand each in _UndoCommands)
                each.Dispose();
            _UndoCommands = new ConcurrentBag<IUndoCommand>();
        }

        public virtual void PrepareUndo()
        {
            // can be overridden by derived undo groups
        }

        public virtual void Undo(UndoParameters parameters)
        {
            // The caller's progress visibility is restored afterwards, even if a command throws.
            bool restoreIsProgressVisible = parameters.WorkClient.IsProgressVisible;
            try
            {
                // Progress runs from 0 up to the number of commands and advances by one per
                // command.
                parameters.WorkClient.SetProgress(0, _UndoCommands.Count, 0);

                // start undoing in the reversed order of registration
                foreach (IUndoCommand each in _UndoCommands)
                {
                    each.Undo(parameters, this);
                    parameters.WorkClient.SetProgress(parameters.WorkClient.ProgressValue + 1);
                }
            }
            finally
            {
                parameters.WorkClient.IsProgressVisible = restoreIsProgressVisible;
            }
        }

        public virtual void CleanupUndo()
        {
            // can be overridden by derived undo groups
        }

        public bool HasRegistrations => _UndoCommands.Count > 0;

        protected IEnumerable<IUndoCommand> UndoCommands => _UndoCommands;

        /// <summary>
        /// Without a comparer, the default equality for IUndoCommand is used.
        /// </summary>
        public bool ContainsCommand(IUndoCommand command, IEqualityComparer<IUndoCommand> comparer = null)
        {
            if (comparer is null)
                comparer = EqualityComparer<IUndoCommand>.Default;

            return ContainsCommand(cmd => comparer.Equals(cmd, command));
        }

        public bool ContainsCommand(Func<IUndoCommand, bool> commandPredicate)
        {
            Contract.RequiresNotNull(commandPredicate, nameof(commandPredicate));
            return _UndoCommands.Any(commandPredicate);
        }
    }

    public class UndoParameters
    {
        public Transaction Transaction { get; }

        public IWorkClient WorkClient { get; }

        public UndoParameters(Transaction transaction, IWorkClient workClient)
        {
            Contract.RequiresNotNull(transaction, nameof(transaction));

            Transaction = transaction;
            // A missing work client is replaced, so Undo can report progress without null checks.
            WorkClient = workClient ?? new NullWorkClient();
        }
    }
}

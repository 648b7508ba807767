/*
 * Exposes one static registration object per TransactionManager event (Aborting, Aborted,
 * CommitConflict, Committing, Committed, Preparing, Prepared), built on WPF's WeakEventManager so
 * that listeners are reached through weak references instead of being held strongly by the event
 * source. A call on a public field goes to the private typed wrapper, which checks its arguments,
 * fetches or lazily creates the matching GenericWeakEventManager subclass from WPF's
 * current-manager table, and adds the handler to it. When the WPF base starts or stops watching a
 * source, it calls StartListening or StopListening. Each subclass's pair of lambdas then attaches
 * or detaches one OnEvent handler on the matching TransactionManager event, and OnEvent forwards
 * every raise to the registered listeners through DeliverEvent.
 */
using System;
using System.Windows;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Core
{
    /// <summary>
    /// Provides a central location for TransactionManager events.
    /// </summary>
	public static class TransactionWeakEventManager
	{
        #region WeakEventManager abstract
        /// <summary>
        /// Base WeakEventManager for TransactionManager events.
        /// </summary>
        public abstract class WeakEventManager<TEventArgs> where TEventArgs : EventArgs
		{
            /// <summary>
            /// Registers an event handler.
            /// </summary>
			public abstract void AddHandler(TransactionManager source, EventHandler<TEventArgs> handler);

			/// <summary>
            /// Unregisters an event handler.
            /// </summary>
			public abstract void RemoveHandler(TransactionManager source, EventHandler<TEventArgs> handler);

            /// <summary>
            /// Registers an event handler for current transaction manager.
            /// </summary>
            public void AddHandler(EventHandler<TEventArgs> handler)
            {
                // TransactionManager.Current is read at call time, so the handler attaches to
                // whichever manager is current at that moment.
                this.AddHandler(TransactionManager.Current, handler);
            }

            /// <summary>
            /// Unregisters an event handler for current transaction manager.
            /// </summary>
            public void RemoveHandler(EventHandler<TEventArgs> handler)
            {
                // Current is read again here, so removal only finds the handler if the same
                // manager is still current as when it was added; otherwise the explicit-source
                // overload is needed.
                this.RemoveHandler(TransactionManager.Current, handler);
            }
        }
        #endregion

        #region WeakEventManager
        /// <summary>
        /// Typed WeakEventManager for TransactionManager events.
        /// </summary>
        private class WeakEventManager<TManager, TEventArgs> : WeakEventManager<TEventArgs>
            where TManager : GenericWeakEventManager<TEventArgs>, new()
            where TEventArgs : EventArgs
        {
            #region Public Methods

            /// <summary>
            /// One override serves all seven public fields; the TManager type argument alone
            /// decides which TransactionManager event is used.
            /// </summary>
            public override void AddHandler(TransactionManager source, EventHandler<TEventArgs> handler)
            {
                // Both checks run before GetCurrent, so a null argument throws without creating or
                // storing a manager instance.
                if (source == null)
                {
                    throw new ArgumentNullException(nameof(source));
                }
                if (handler == null)
                {
                    throw new ArgumentNullException(nameof(handler));
                }

                // The first call for this wrapper type creates the concrete manager; later calls
                // reuse it and its per-source listener lists.
                GetCurrent().AddHandler(source, handler);
            }

            public override void RemoveHandler(TransactionManager source, EventHandler<TEventArgs> handler)
            {
                if (source == null)
                {
                    throw new ArgumentNullException(nameof(source));
                }
                if (handler == null)
                {
                    throw new ArgumentNullException(nameof(handler));
                }
                // This must reach the same manager instance that AddHandler used, which GetCurrent
                // guarantees by looking it up under the same key.
                GetCurrent().RemoveHandler(source, handler);
            }

            #endregion Public Methods

            #region Non-Public Methods

            private TManager GetCurrent()
            {
                // The key is the closed wrapper type, such as
                // WeakEventManager<AbortingWeakEventManager, TransactionEventArgs>, so each of the
                // seven fields gets its own slot in the table even where two fields share the
                // TEventArgs type.
                return GenericWeakEventManager.GetCurrent<TManager>(this.GetType());
            }

            #endregion Non-Public Methods

            /// <summary>
            /// A static typed WeakEventManager for TransactionManager events.
            /// </summary>
            private abstract class GenericWeakEventManager : WeakEventManager
            {
                #region Non-Public Methods

                /// <summary>
                /// This helper derives from WeakEventManager only to reach its protected static
                /// GetCurrentManager and SetCurrentManager. It is never instantiated.
                /// GetCurrentManager returns null when nothing is stored for the key, so the cast
                /// yields null and a new manager is created.
                /// </summary>
                public static TMgr GetCurrent<TMgr>(Type managerType) where TMgr : GenericWeakEventManager<TEventArgs>, new()
                {
                    TMgr currentManager = (TMgr)GetCurrentManager(managerType);

                    if (currentManager == null)
                    {
                        currentManager = new TMgr();
                        // Storing the instance makes later calls return it. Without this, every
                        // call would build a fresh manager, and RemoveHandler would never see the
                        // handlers that AddHandler registered.
                        SetCurrentManager(managerType, currentManager);
                    }

                    return currentManager;
                }

                #endregion Non-Public Methods
            }
        }
        #endregion

        #region GenericWeakEventManager
        /// <summary>
        /// Base WeakEventManager for TransactionManager events.
        /// </summary>
        private abstract class GenericWeakEventManager<TEventArgs> : WeakEventManager
            where TEventArgs : EventArgs
        {
            #region Constructors

            /// <summary>
            /// The seven subclasses differ only in this pair of delegates, which subscribe and
            /// unsubscribe a handler on one specific TransactionManager event.
            /// </summary>
            protected GenericWeakEventManager(
                Action<TransactionManager, EventHandler<TEventArgs>> registerAction,
                Action<TransactionManager, EventHandler<TEventArgs>> unregisterAction)
            {
                // Both delegates are called later from StartListening and StopListening, so they
                // are checked here rather than failing when the first listener arrives.
                Contract.RequiresNotNull(registerAction, "registerAction");
                Contract.RequiresNotNull(unregisterAction, "unregisterAction");

                this.RegisterAction = registerAction;
                this.UnregisterAction = unregisterAction;
            }

            #endregion Constructors

            #region Internal Methods

            internal void AddHandler(TransactionManager source, EventHandler<TEventArgs> handler)
            {
                // The WPF base keeps the handler in the list for this source, creating that list
                // through NewListenerList and calling StartListening the first time the source is
                // seen.
                base.ProtectedAddHandler(source, handler);
            }

            internal void RemoveHandler(TransactionManager source, EventHandler<TEventArgs> handler)
            {
                // This removes the handler from the source's list, matching it by delegate target
                // and method.
                base.ProtectedRemoveHandler(source, handler);
            }

            #endregion Internal Methods

            #region Protected Methods

            protected override void StartListening(object source)
            {
                // The cast holds because the only public entry points accept a TransactionManager
                // as source.
                TransactionManager manager = (TransactionManager)source;
                // Each use of the method group builds a new delegate, but delegates compare equal
                // by target and method, so the one created in StopListening matches this one and
                // the -= in UnregisterAction removes it.
                this.RegisterAction(manager, this.OnEvent);
            }

            protected override void StopListening(object source)
            {
                TransactionManager manager = (TransactionManager)source;
                // This detaches the single OnEvent subscription, after which no further raises of
                // the event reach this manager for that source.
                this.UnregisterAction(manager, this.OnEvent);
            }

            #endregion Protected Methods

            #region Event Handlers

            private void OnEvent(object sender, TEventArgs e)
            {
                // The base finds listeners by sender, so handlers are reached only when the
                // TransactionManager that was registered as the source raises the event as its own
                // sender.
                base.DeliverEvent(sender, e);
            }

            #endregion Event Handlers

            #region Fields

            /// <summary>
            /// These are set once in the constructor and used by StartListening and StopListening.
            /// </summary>
            private readonly Action<TransactionManager, EventHandler<TEventArgs>> RegisterAction;
            private readonly Action<TransactionManager, EventHandler<TEventArgs>> UnregisterAction;

            #endregion Fields

            #region Non-Public Methods

            /// <summary>
            /// A typed ListenerList lets the base store EventHandler&lt;TEventArgs&gt; delegates
            /// and call them with the event's own argument type, in place of the default list of
            /// IWeakEventListener objects.
            /// </summary>
            protected override ListenerList NewListenerList()
            {
                return new ListenerList<TEventArgs>();
            }

            #endregion Non-Public Methods
        }
        #endregion

        #region AbortingWeakEventManager
        /// <summary>
        /// Typed WeakEventManager for TransactionManager events.
        /// </summary>
        private class AbortingWeakEventManager : GenericWeakEventManager<TransactionEventArgs>
        {
            #region Constructors

            /// <summary>
            /// A public parameterless constructor is required because the wrapper's new()
            /// constraint on TManager lets GetCurrent create the manager itself.
            /// </summary>
            public AbortingWeakEventManager()
                : base((tm, evt) => tm.Aborting += evt,
                       (tm, evt) => tm.Aborting -= evt)
            {
            }

            #endregion Constructors
        }
        #endregion

        #region AbortedWeakEventManager
        /// <summary>
        /// Typed WeakEventManager for TransactionManager events.
        /// </summary>
        private class AbortedWeakEventManager : GenericWeakEventManager<TransactionEventArgs>
        {
            #region Constructors

            public AbortedWeakEventManager()
                : base((tm, evt) => tm.Aborted += evt,
                       (tm, evt) => tm.Aborted -= evt)
            {
            }

            #endregion Constructors
        }
        #endregion

        #region CommitConflictWeakEventManager
        /// <summary>
        /// Typed WeakEventManager for TransactionManager events.
        /// </summary>
        private class CommitConflictWeakEventManager : GenericWeakEventManager<TransactionCommitConflictEventArgs>
        {
            #region Constructors

            /// <summary>
            /// CommitConflict uses TransactionCommitConflictEventArgs, so its field and wrapper are
            /// closed over that type instead of TransactionEventArgs.
            /// </summary>
            public CommitConflictWeakEventManager()
                : base((tm, evt) => tm.CommitConflict += evt,
                       (tm, evt) => tm.CommitConflict -= evt)
            {
            }

            #endregion Constructors
        }
        #endregion

        #region CommittingWeakEventManager
        /// <summary>
        /// Typed WeakEventManager for TransactionManager events.
        /// </summary>
        private class CommittingWeakEventManager : GenericWeakEventManager<TransactionEventArgs>
        {
            #region Constructors

            public CommittingWeakEventManager()
                : base((tm, evt) => tm.Committing += evt,
                       (tm, evt) => tm.Committing -= evt)
            {
            }

            #endregion Constructors
        }
        #endregion

        #region CommittedWeakEventManager
        /// <summary>
        /// Typed WeakEventManager for TransactionManager events.
        /// </summary>
        private class CommittedWeakEventManager : GenericWeakEventManager<TransactionEventArgs>
        {
            #region Constructors

            public CommittedWeakEventManager()
                : base((tm, evt) => tm.Committed += evt,
                       (tm, evt) => tm.Committed -= evt)
            {
            }

            #endregion Constructors
        }
        #endregion

        #region PreparingWeakEventManager
        /// <summary>
        /// Typed WeakEventManager for TransactionManager events.
        /// </summary>
        private class PreparingWeakEventManager : GenericWeakEventManager<TransactionCancelEventArgs>
        {
            #region Constructors

            /// <summary>
            /// Preparing is the one event here with TransactionCancelEventArgs, so its handlers
            /// receive cancellable arguments.
            /// </summary>
            public PreparingWeakEventManager()
                : base((tm, evt) => tm.Preparing += evt,
                       (tm, evt) => tm.Preparing -= evt)
            {
            }

            #endregion Constructors
        }
        #endregion

        #region PreparedWeakEventManager
        /// <summary>
        /// Typed WeakEventManager for TransactionManager events.
        /// </summary>
        private class PreparedWeakEventManager : GenericWeakEventManager<TransactionEventArgs>
        {
            #region Constructors

            public PreparedWeakEventManager()
                : base((tm, evt) => tm.Prepared += evt,
                       (tm, evt) => tm.Prepared -= evt)
            {
            }

            #endregion Constructors
        }
        #endregion

        #region Static
        /// <summary>Aborting event manager.</summary>
        public static readonly WeakEventManager<TransactionEventArgs> Aborting =
            new WeakEventManager<AbortingWeakEventManager, TransactionEventArgs>();

        /// <summary>Aborted event manager.</summary>
        public static readonly WeakEventManager<TransactionEventArgs> Aborted =
            new WeakEventManager<AbortedWeakEventManager, TransactionEventArgs>();

        /// <summary>CommitConflict event manager.</summary>
        public static readonly WeakEventManager<TransactionCommitConflictEventArgs> CommitConflict =
            new WeakEventManager<CommitConflictWeakEventManager, TransactionCommitConflictEventArgs>();

        /// <summary>Committing event manager.</summary>
        public static readonly WeakEventManager<TransactionEventArgs> Committing =
            new WeakEventManager<CommittingWeakEventManager, TransactionEventArgs>();

        /// <summary>Committed event manager.</summary>
        public static readonly WeakEventManager<TransactionEventArgs> Committed =
            new WeakEventManager<CommittedWeakEventManager, TransactionEventArgs>();

        /// <summary>Preparing event manager.</summary>
        public static readonly WeakEventManager<TransactionCancelEventArgs> Preparing =
            new WeakEventManager<PreparingWeakEventManager, TransactionCancelEventArgs>();

        /// <summary>Prepared event manager.</summary>
        public static readonly WeakEventManager<TransactionEventArgs> Prepared =
            new WeakEventManager<PreparedWeakEventManager, TransactionEventArgs>();
        #endregion
    }
}

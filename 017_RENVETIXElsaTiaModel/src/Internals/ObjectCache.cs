/*
 * Defines an abstract cache over an ObjectRepository whose subclasses load, add and remove library
 * objects and read or set their entity state. Each operation takes an explicit transaction, or
 * uses the ambient one from TransactionManager through the non-abstract overloads. A thread-static
 * flag marks code running inside ExecuteLoading, and Dispose runs the subclass cleanup only on its
 * first call.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using System.Collections;

namespace RENVETIX.ElsaTia.Model.Internals
{
    /// <summary>
    /// Represents an abstraction of all the <see cref="Model.Core.ProjectLibraryObject"/> instances that are part of the
    /// <see cref="Repository"/>.
    /// <para>
    /// These cache objects load, add and remove items of the repository and track their state
    /// (see also <see cref="IsLoading"/>).
    /// </para>
    /// </summary>
    internal abstract class ObjectCache
    {
        protected readonly static object ResourceKey = new();
        /// <summary>
        /// Each thread has its own copy, so a load on one thread does not mark other threads as
        /// loading.
        /// </summary>
        [ThreadStatic]
        private static bool _IsLoading = false;
        
        internal ObjectCache( ObjectRepository repository )
        {
            Contract.RequiresNotNull( repository, nameof( repository ) );
            this.Repository = repository;
        }
        
        internal abstract void LoadObjects();
        internal abstract void LoadCachedCollections();
        internal abstract void Add( ProjectLibraryObject item, bool addToDatabase, Transaction transaction );
        internal abstract void Remove( ProjectLibraryObject item, bool removeFromDatabase, Transaction transaction );
        internal abstract EntityState GetState( ProjectLibraryObject item, Transaction transaction );
        internal abstract void SetState( ProjectLibraryObject item, EntityState state, Transaction transaction );
        /// <summary>
        /// These overloads read TransactionManager.AmbientTransaction at call time and pass it to
        /// the abstract operations.
        /// </summary>
        internal void Add( ProjectLibraryObject item, bool addToDatabase ) => this.Add( item, addToDatabase, TransactionManager.AmbientTransaction );
        internal void Remove( ProjectLibraryObject item, bool removeFromDatabase ) => this.Remove( item, removeFromDatabase, TransactionManager.AmbientTransaction );

        internal EntityState GetState ( ProjectLibraryObject item ) => this.GetState(item, TransactionManager.AmbientTransaction);
        internal void SetState( ProjectLibraryObject item, EntityState state ) => this.SetState(item, state, TransactionManager.AmbientTransaction);
        
        public abstract Type ObjectType { get; }
        internal ObjectRepository Repository { get; }

        protected abstract void InternalDispose();
        
        internal static bool IsLoading
        {
            [MethodImpl( MethodImplOptions.AggressiveInlining )] get => _IsLoading;
        }
        
        internal static void ExecuteLoading( Action action )
        {
            Contract.RequiresNotNull( action, nameof( action ) );
            // Wraps the action in a function returning null, so both overloads share one
            // set-and-restore path.
            ExecuteLoading<object>( () =>
            {
                action.Invoke();
                return null;
            } );
        }
        /// <summary>
        /// Restores the previous value instead of clearing it, so nested loads keep the flag true
        /// until the outermost call ends. For example, the outer call saves false and the inner
        /// saves true; the inner finally puts back true and the outer puts back false, even if the
        /// action throws.
        /// </summary>
        internal static TResult ExecuteLoading<TResult>( Func<TResult> action )
        {
            Contract.RequiresNotNull( action, nameof( action ) );
            bool oldValue = _IsLoading;
            _IsLoading = true;
            try
            {
                return action.Invoke();
            }
            finally
            {
                _IsLoading = oldValue;
            }
        }
        
        internal abstract IEnumerable<ProjectLibraryObject> GetItemsForLoad();
        
        public bool IsDisposed { get; private set; } = false;
        /// <summary>
        /// IsDisposed is set before InternalDispose, so a second call returns at once, even when
        /// the first cleanup threw.
        /// </summary>
        internal void Dispose()
        {
            if ( this.IsDisposed )
                return;
            this.IsDisposed = true;
            this.InternalDispose();
        }
    }
}

/*
 * Read-only view of an ObservableCollection that can hold back its change notifications.
 * DeferEvents raises a counter and returns a token. While any token is open, collection changes
 * merge into one pending argument, and property names are collected in a list. Disposing the last
 * token takes the pending state under the lock and raises it outside the lock. The collection
 * change goes first, then property changes in the order they were first seen. The events are
 * re-exposed publicly so listeners can subscribe without an interface cast.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading;
using System.Runtime;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI;

public class ReadOnlyObservableCollection<TItem> : System.Collections.ObjectModel.ReadOnlyObservableCollection<TItem>
{
    public ReadOnlyObservableCollection( ObservableCollection<TItem> list ) : base( list ) { }

    /// <summary>
    /// The base class declares these events protected. The public ones forward to them, so handlers
    /// join the same invocation list that the overrides below raise.
    /// </summary>
    public new event NotifyCollectionChangedEventHandler CollectionChanged
    {
        add => base.CollectionChanged += value;
        remove => base.CollectionChanged -= value;
    }

    public new event PropertyChangedEventHandler PropertyChanged
    {
        add => base.PropertyChanged += value;
        remove => base.PropertyChanged -= value;
    }

    private readonly object                         SyncLock = new();
    private volatile int                            DeferredRequestCount;
    private          List<string>                   DeferredPropertyChanges;
    private          NotifyCollectionChangedEventArgs DeferredCollectionChanges;

    protected override void OnCollectionChanged( NotifyCollectionChangedEventArgs args )
    {
        Contract.RequiresNotNull( args, nameof( args ) );

        lock ( SyncLock )
        {
            if ( DeferredRequestCount > 0 )
            {
                if ( DeferredCollectionChanges == null )
                {
                    // Create a copy of the argument in order to make sure
                    // it is not modified while we are deferring events.
                    DeferredCollectionChanges = args.Action switch
                                                {
                                                    NotifyCollectionChangedAction.Add => new NotifyCollectionChangedEventArgs( NotifyCollectionChangedAction.Add, args.NewItems, args.NewStartingIndex )
                                                    ,
                                                    NotifyCollectionChangedAction.Move => new NotifyCollectionChangedEventArgs( NotifyCollectionChangedAction.Move, args.NewItems, args.NewStartingIndex,
                                                                                                                  args.OldStartingIndex )
                                                    ,
                                                    NotifyCollectionChangedAction.Remove => new NotifyCollectionChangedEventArgs( NotifyCollectionChangedAction.Remove, args.OldItems, args.OldStartingIndex )
                                                    ,
                                                    NotifyCollectionChangedAction.Replace => new NotifyCollectionChangedEventArgs( NotifyCollectionChangedAction.Replace, args.NewItems, args.OldItems, args.NewStartingIndex )
                                                    ,
                                                    NotifyCollectionChangedAction.Reset or _ => new NotifyCollectionChangedEventArgs( NotifyCollectionChangedAction.Reset )
                                                };
                }
                else
                {
                    // One argument cannot describe two changes, so a second change during a
                    // deferral turns the pending argument into Reset. Example: an Add followed by
                    // a Remove while deferred yields a single Reset when the deferral ends.
                    if ( DeferredCollectionChanges.Action != NotifyCollectionChangedAction.Reset )
                    {
                        DeferredCollectionChanges = new NotifyCollectionChangedEventArgs( NotifyCollectionChangedAction.Reset );
                    }
                }

                return;
            }
        }

        base.OnCollectionChanged(args);
    }

    protected override void OnPropertyChanged( PropertyChangedEventArgs args )
    {
        Contract.RequiresNotNull( args, nameof( args ) );

        lock ( SyncLock )
        {
            if ( DeferredRequestCount > 0 )
            {
                DeferredPropertyChanges ??= new List<string>();

                // Each name is kept once, in first-seen order, so two Count changes while deferred
                // produce one Count notification.
                if ( !DeferredPropertyChanges.Contains( args.PropertyName ) )
                {
                    DeferredPropertyChanges.Add( args.PropertyName );
                }

                return;
            }
        }

        base.OnPropertyChanged(args);
    }


    public IDisposable DeferEvents()
    {
        lock ( SyncLock )
        {
            // Tokens nest: two open tokens need two disposals, and only the disposal that brings
            // the count to zero flushes the held events.
            DeferredRequestCount++;

            return new DeferredEvents( this );
        }
    }

    private void EndDeferredRequest()
    {
        List<string>                   propertyChanges = null;
        NotifyCollectionChangedEventArgs collectionChanges = null;

        lock (SyncLock)
        {
            DeferredRequestCount--;

            if (DeferredRequestCount == 0)
            {
                propertyChanges = Interlocked.Exchange(ref DeferredPropertyChanges, null);
                collectionChanges = Interlocked.Exchange(ref DeferredCollectionChanges, null);
            }
        }

        // Handlers run without the lock held, after the pending state has been swapped out to
        // null.
        if ( collectionChanges != null )
        {
            base.OnCollectionChanged( collectionChanges );
        }

        if ( propertyChanges != null )
        {
            foreach ( var propertyName in propertyChanges )
            {
                base.OnPropertyChanged( new PropertyChangedEventArgs( propertyName ) );
            }
        }
    }

    private class DeferredEvents: IDisposable
    {
        ~DeferredEvents()
        {
            Dispose( false );
        }

        private ReadOnlyObservableCollection<TItem> Owner;

        public DeferredEvents( ReadOnlyObservableCollection<TItem> owner )
        {
            Owner = owner;
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        private void Dispose( bool disposing )
        {
            // Setting Owner to null with an exchange makes each token end its deferral at most
            // once, through either Dispose or the finalizer. A token that is never disposed ends
            // its deferral only when finalized, on the finalizer thread.
            var owner = Interlocked.Exchange(ref Owner, null);

            owner?.EndDeferredRequest();
        }
    }
}

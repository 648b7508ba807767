/*
 * Keeps a read-only list of view models that mirrors the model list assigned to Source, and raises
 * matching collection-change events for WPF. Setting Source runs SourceChanged, which detaches the
 * previous EventWrapper, subscribes to the new list when it raises change events, and asks for a
 * full rebuild. Source events reach SourceCollectionChanged through the wrapper's weak reference.
 * There each Add, Remove or Replace is applied to Contents under SyncRoot, or SyncLock when
 * SyncRoot is null, and re-raised as the same kind of event. Resets are rebuilt by ResetContents
 * on the dispatcher thread after that lock is released. CreateView registers the same lock with
 * WPF so bound views read the list consistently.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Internals;

namespace RENVETIX.ElsaTia.UI.ViewModels
{
    /// <summary>
    /// Being a DependencyObject ties the instance to the thread that created it:
    /// ThreadSafeViewModelFactory and ResetContents use that thread's Dispatcher, and Source can be
    /// the target of a binding.
    /// </summary>
    public class ReadOnlyViewModelCollection<TModel, TViewModel> : DependencyObject, IList<TViewModel>, INotifyCollectionChanged, IList, ICollectionViewFactory
    {
        /// <summary>
        /// The SourceChanged callback runs on every assignment of a different value, whether from
        /// code or from a binding, and each run rebuilds the contents from scratch.
        /// </summary>
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register(nameof(Source),
                                                                                               typeof(IList),
                                                                                               typeof(ReadOnlyViewModelCollection<TModel, TViewModel>),
                                                                                               new PropertyMetadata(null, SourceChanged));
        /// <summary>
        /// Lock handed to WPF by CreateView so bound views can read the list under the same lock;
        /// when no SyncRoot is supplied, it also guards the changes made in SourceCollectionChanged.
        /// </summary>
        protected readonly object SyncLock = new object();

        /// <summary>
        /// View models kept in source order when events carry indices; changed only while the sync
        /// lock is held.
        /// </summary>
        private readonly List<TViewModel>                      Contents;
        /// <summary>
        /// Called directly only from ResetContents, which is already running on the dispatcher
        /// thread.
        /// </summary>
        private readonly Func<TModel, TViewModel>              ViewModelFactory;
        /// <summary>
        /// Marshals each creation onto the dispatcher thread; when the caller is already on that
        /// thread, Invoke runs the factory inline.
        /// </summary>
        private readonly Func<TModel, TViewModel>              ThreadSafeViewModelFactory;
        /// <summary>
        /// Used to locate view models by model when a Remove or Replace event carries no index.
        /// </summary>
        private readonly Func<TViewModel, TModel, bool>        IsViewModelForModel;
        /// <summary>
        /// Optional caller-supplied lock; when null, SyncLock is used instead, and
        /// ICollection.SyncRoot reports null.
        /// </summary>
        private readonly object                                SyncRoot;
        /// <summary>
        /// Subscription to the current source; stays null when the source does not implement
        /// INotifyCollectionChanged.
        /// </summary>
        private EventWrapper                                   CurrentEventWrapper;
        /// <summary>
        /// Mirror of Source that background threads can read through Volatile.Read without touching
        /// the dependency property; events whose sender is not this object are dropped.
        /// </summary>
        private IList                                          _Source;
        /// <summary>
        /// Ensures EnableCollectionSynchronization is registered only once, however many views are
        /// created.
        /// </summary>
        private bool                                           IsCollectionSynchronizationEnabled;

        public ReadOnlyViewModelCollection([System.Diagnostics.CodeAnalysis.AllowNull] IList sourceCollection,
                                           Func<TModel, TViewModel>                               viewModelFactory,
                                           Func<TViewModel, TModel, bool>                  isViewModelForModelTest,
                                           object                                          syncRoot)
        {
            Contract.RequiresNotNull(viewModelFactory, nameof(viewModelFactory));
            Contract.RequiresNotNull(isViewModelForModelTest, nameof(isViewModelForModelTest));
            // The finalizer is only needed while a source subscription exists; SourceChanged
            // registers it again when it creates a wrapper.
            GC.SuppressFinalize(this);

            Contents               = new List<TViewModel>();
            ViewModelFactory       = viewModelFactory;
            ThreadSafeViewModelFactory = m => Dispatcher.Invoke(() => viewModelFactory(m));
            IsViewModelForModel    = isViewModelForModelTest;
            SyncRoot               = syncRoot;

            // With a null source, SourceChanged does not run here, so Contents stays empty until
            // Source is assigned.
            if (sourceCollection != null)
            {
                Source = sourceCollection;
            }
        }

        [System.Diagnostics.CodeAnalysis.AllowNull]
        public IList Source
        {
            get { return (IList)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        private static void SourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var that = (ReadOnlyViewModelCollection<TModel, TViewModel>)d;
            // Use an interlocked op to set _Source to null. We don't care if SourceCollectionChanged
            // doesn't see that change right away, or at all, because it will exit early upon checking
            // the null value.
            Interlocked.Exchange(ref that._Source, null);

            // Unsubscribing first means the old source can no longer push events into this
            // collection.
            if (that.CurrentEventWrapper != null)
            {
                that.CurrentEventWrapper.Dispose();
            }

            that.CurrentEventWrapper = null;
            // ensure that an exception isn't thrown when the finalizer is running
            GC.SuppressFinalize(that);

            // Example: a plain array assigned as Source gets no wrapper, finalization stays
            // suppressed, and the array is copied once by the Reset below and never updated
            // afterwards.
            var source        = (IList)e.NewValue;
            Interlocked.Exchange(ref that._Source, source);
            var listener = source as INotifyCollectionChanged;
            if (listener != null)
            {
                that.CurrentEventWrapper = new EventWrapper(listener, that);
                // if a new source was created, we do want to ensure the finalizer is run
                GC.ReRegisterForFinalize(that);
            }

            // The new source is passed as sender so that the reference check in
            // SourceCollectionChanged passes; for a null Source both sides are null, and the Reset
            // empties Contents.
            that.SourceCollectionChanged(source, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Unsubscribes the wrapper so that the source's event no longer references it after this
        /// collection is gone.
        /// </summary>
        ~ReadOnlyViewModelCollection()
        {
            if (CurrentEventWrapper != null)
            {
                CurrentEventWrapper.Dispose();
            }
        }

        private void SourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // avoid changing the collection if another source has taken over or this is
            // the collection's finalizer
            var source = Volatile.Read(ref _Source);
            // Events raised by a source that has since been replaced, or that arrive while _Source
            // is briefly null during a swap, are ignored.
            if (!ReferenceEquals(sender, source))
            {
                return;
            }

            List<TViewModel>          oldItems;
            NotifyCollectionChangedEventArgs?    args;
            NotifyCollectionChangedEventHandler? changed;

            TModel[]? resetModels = null;
            // Every new model needs a view model, so each Add costs one dispatcher round trip per
            // item; these are made before the lock is taken.
            List<TViewModel>? createdItems = null;
            // View models for added items are created before the lock is taken, so that the
            // dispatcher round trips do not hold it.
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                // Cast throws InvalidCastException if any new item is not a TModel.
                createdItems = e.NewItems.Cast<TModel>().Select(ThreadSafeViewModelFactory).ToList();
            }

            // Without a SyncRoot, SyncLock serializes the changes.
            lock (SyncRoot ?? SyncLock)
            {
                switch (e.Action)
                {
                case NotifyCollectionChangedAction.Add:
                    Contract.RequiresNotNull(e.NewItems, nameof(e.NewItems));
                    var addedItems = createdItems!;
                    // A negative index means the position is unknown, so items are appended; for
                    // example, NewStartingIndex 2 with two items puts the new view models at
                    // positions 2 and 3.
                    if (e.NewStartingIndex >= 0)
                    {
                        Contents.InsertRange(e.NewStartingIndex, addedItems);
                    }
                    else
                    {
                        Contents.AddRange(addedItems);
                    }
                    args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, addedItems,
                                                                e.NewStartingIndex);
                    break;

                case NotifyCollectionChangedAction.Remove:
                    Contract.RequiresNotNull(e.OldItems, nameof(e.OldItems));
                    // OldStartingIndex may not always be present, in which case we need to check
                    // each member of the list against each new item
                    if (e.OldStartingIndex >= 0)
                    {
                        // Relies on Contents matching the source position for position; for
                        // example, OldStartingIndex 3 with two old items removes the view models
                        // at positions 3 and 4.
                        oldItems = Contents.GetRange(e.OldStartingIndex, e.OldItems.Count);
                        Contents.RemoveRange(e.OldStartingIndex, e.OldItems.Count);
                    }
                    else
                    {
                        oldItems = new List<TViewModel>(e.OldItems.Count);
                        // Every view model is tested against every old model; all matches are
                        // removed and collected into oldItems in list order, and the event is
                        // raised with index -1.
                        Contents.RemoveAll(vm =>
                        {
                            var result = e.OldItems.Cast<TModel>().Any(m => IsViewModelForModel(vm, m));
                            if (result)
                            {
                                oldItems.Add(vm);
                            }
                            return result;
                        });
                    }
                    args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, oldItems,
                                                                e.OldStartingIndex);
                    break;

                case NotifyCollectionChangedAction.Replace:
                    Contract.RequiresNotNull(e.NewItems, nameof(e.NewItems));
                    Contract.RequiresNotNull(e.OldItems, nameof(e.OldItems));
                    // create a replacement list and cache the viewmodels that will be replaced
                    var newReplacedItems = new List<TViewModel>(e.NewItems.Count);
                    oldItems = new List<TViewModel>(e.OldItems.Count);

                    // NewStartingIndex may not always be present, in which case we need to check
                    // each old items list and check if it matches each current model from the
                    // bindable source, then replace it with the viewmodel from the new items list
                    if (e.NewStartingIndex >= 0)
                    {
                        // Old and new items are paired by position, so NewItems is indexed with
                        // the same i.
                        for (var i = 0; i < e.OldItems.Count; i++)
                        {
                            // The outgoing view model is captured before its slot is overwritten,
                            // so it can be reported in the event.
                            oldItems.Add(Contents[e.NewStartingIndex + i]);
                            // This creation happens while the lock is held, and each replacement
                            // waits on the dispatcher.
                            var replacement = ThreadSafeViewModelFactory((TModel)e.NewItems[i]);
                            Contents[e.NewStartingIndex + i] = replacement;
                            newReplacedItems.Add(replacement);
                        }
                    }
                    else
                    {
                        // Each old model is scanned against the whole of Contents, and every
                        // matching slot gets a fresh view model for NewItems[i]; two matches
                        // therefore produce two new view models.
                        for (var i = 0; i < e.OldItems.Count; i++)
                        {
                            var model = (TModel)e.OldItems[i];
                            for (var j = 0; j < Contents.Count; j++)
                            {
                                var viewmodel = Contents[j];
                                if (!IsViewModelForModel(viewmodel, model))
                                {
                                    continue;
                                }
                                oldItems.Add(viewmodel);
                                viewmodel   = ThreadSafeViewModelFactory((TModel)e.NewItems[i]);
                                Contents[j] = viewmodel;
                                newReplacedItems.Add(viewmodel);
                            }
                        }
                    }
                    // Carries the new and old lists with NewStartingIndex, which is -1 when the
                    // matching path was used.
                    args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, newReplacedItems,
                                                                oldItems, e.NewStartingIndex);
                    break;

                // Move and any other action fall through to a full rebuild rather than an
                // incremental update.
                case NotifyCollectionChangedAction.Reset:
                default:
                    // The snapshot is taken under the lock; the rebuild runs on the UI thread once
                    // this lock is released, before this method returns.
                    resetModels = source?.OfType<TModel>().ToArray() ?? Array.Empty<TModel>();
                    // No Reset is raised here; ResetContents raises it once the rebuild is done.
                    args = null;
                    break;
                }
                // The handler is copied to a local before the null check so it cannot change
                // between the check and the call; raising it inside the lock keeps synchronized
                // views consistent with Contents.
                changed = CollectionChanged;
                if (changed != null && args != null)
                {
                    changed(this, args);
                }
            }

            // Invoke blocks until the rebuild has finished and the Reset event has been raised, or
            // runs inline when already on the dispatcher thread.
            if (resetModels != null)
            {
                TModel[] models = resetModels;
                Dispatcher.Invoke(() => ResetContents(models));
            }
        }

        private void ResetContents(TModel[] items)
        {
            // Throws InvalidOperationException when called off the owning thread, which lets
            // ViewModelFactory be called directly here.
            Dispatcher.VerifyAccess();
            lock (SyncRoot ?? SyncLock)
            {
                // the models we were given represent the new set of contents
                Contents.Clear();
                // Every model gets a new view model; none of the previous instances is reused.
                Contents.AddRange(items.Select(ViewModelFactory));

                var changed = CollectionChanged;
                if (changed != null)
                {
                    changed(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                }
            }
        }

        // IList Members
        public TViewModel this[int index]
        {
            get { return Contents[index]; }
            // This setter and every mutating member throw InvalidOperationException; Contents
            // changes only in response to the source.
            set { throw new InvalidOperationException("The collection is read only".NlsNeutral()); }
        }

        public int Count
        {
            get { return Contents.Count; }
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        public bool IsFixedSize
        {
            // Reports a variable size because the contents grow and shrink with the source, even
            // though callers cannot change them.
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return SyncRoot; }
        }

        public bool IsSynchronized
        {
            // True only when a caller-supplied lock exists; SyncLock is never exposed through
            // ICollection.
            get { return SyncRoot != null; }
        }

        object IList.this[int index]
        {
            get { return Contents[index]; }
            set { throw new InvalidOperationException("The collection is read only".NlsNeutral()); }
        }

        // INotifyCollectionChanged Members
        public event NotifyCollectionChangedEventHandler? CollectionChanged;

        public void Add(TViewModel item)
        {
            throw new InvalidOperationException("The collection is read only".NlsNeutral());
        }

        public void Clear()
        {
            throw new InvalidOperationException("The collection is read only".NlsNeutral());
        }

        public bool Contains(TViewModel item)
        {
            // Read members take no lock and see Contents as it stands when they are called.
            return Contents.Contains(item);
        }

        public void CopyTo(TViewModel[] array, int arrayIndex)
        {
            Contents.CopyTo(array, arrayIndex);
        }

        public IEnumerator<TViewModel> GetEnumerator()
        {
            // This is the List enumerator, so it throws on the next MoveNext if Contents changes
            // during enumeration.
            return Contents.GetEnumerator();
        }

        public int IndexOf(TViewModel item)
        {
            return Contents.IndexOf(item);
        }

        public void Insert(int index, TViewModel item)
        {
            throw new InvalidOperationException("The collection is read only".NlsNeutral());
        }

        public bool Remove(TViewModel item)
        {
            throw new InvalidOperationException("The collection is read only".NlsNeutral());
        }

        public void RemoveAt(int index)
        {
            throw new InvalidOperationException("The collection is read only".NlsNeutral());
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int Add(object value)
        {
            throw new InvalidOperationException("The collection is read only".NlsNeutral());
        }

        public bool Contains(object value)
        {
            return IndexOf(value) != -1;
        }

        public int IndexOf(object value)
        {
            // Values that are not TViewModel, including null, give -1, which also makes
            // Contains(object) return false for them.
            return value is TViewModel ? Contents.IndexOf((TViewModel)value) : -1;
        }

        public void Insert(int index, object value)
        {
            throw new InvalidOperationException("The collection is read only".NlsNeutral());
        }

        public void Remove(object value)
        {
            throw new InvalidOperationException("The collection is read only".NlsNeutral());
        }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)Contents).CopyTo(array, index);
        }

        /// <summary>
        /// Turns on WPF collection synchronization with the same lock that guards changes in
        /// SourceCollectionChanged, so events raised from background threads can update bound
        /// views.
        /// </summary>
        ICollectionView ICollectionViewFactory.CreateView()
        {
            if (!IsCollectionSynchronizationEnabled)
            {
                BindingOperations.EnableCollectionSynchronization(this, SyncRoot ?? SyncLock);
                IsCollectionSynchronizationEnabled = true;
            }
            return new SafeListCollectionView(this);
        }

        /// <summary>
        /// Holds the source strongly and the collection only weakly, so a long-lived source's event
        /// keeps only this wrapper alive, never the collection itself.
        /// </summary>
        private class EventWrapper
        {
            private readonly INotifyCollectionChanged                         EventSource;
            private readonly WeakReference<ReadOnlyViewModelCollection<TModel, TViewModel>> EventListener;

            public EventWrapper(INotifyCollectionChanged source, ReadOnlyViewModelCollection<TModel, TViewModel> listener)
            {
                EventSource = source;
                EventListener = new WeakReference<ReadOnlyViewModelCollection<TModel, TViewModel>>(listener);
                EventSource.CollectionChanged += CollectionChanged;
            }

            private void CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
            {
                // After the collection has been collected, the first event that arrives
                // unsubscribes the wrapper, so it can be freed as well.
                EventListener.TryGetTarget(out var listener);
                if (listener != null)
                {
                    listener.SourceCollectionChanged(sender, e);
                }
                else
                {
                    Dispose();
                }
            }

            public void Dispose()
            {
                EventSource.CollectionChanged -= CollectionChanged;
            }
        }
    }
}

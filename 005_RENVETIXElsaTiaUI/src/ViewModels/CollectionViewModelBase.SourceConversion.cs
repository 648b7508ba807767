/*
 * Keeps the exposed list in step with a source sequence held in the Source dependency property,
 * which is set directly or through a one-way binding. A new Source moves the CollectionChanged
 * subscription and triggers a rebuild, and collection changes of an observable source rebuild on
 * the UI thread. Each rebuild converts the source with ConvertSourceItemsOverride, stores the
 * array, then raises Count, indexer and Reset notifications. Derived classes that need state
 * before converting pass canSetSourceList false, and rebuild requests wait until
 * EnableSetSourceList. In initial state, only the first InitialCountLimit items are exposed until
 * CompleteInitialState.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.ViewModels
{
    public abstract class CollectionViewModelBase<TSourceItem, TExposedItem> : CollectionViewModelBase<TExposedItem>, ICollectionViewModel<TSourceItem>, ICollectionViewModel
    {

        #region Source Dependency Property
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source",
            typeof(IEnumerable<TSourceItem>),
            typeof(CollectionViewModelBase<TSourceItem, TExposedItem>), new PropertyMetadata(
                defaultValue: null,
                propertyChangedCallback: (d, e) => ((CollectionViewModelBase<TSourceItem, TExposedItem>)d).SourceChanged((IEnumerable<TSourceItem>)e.OldValue, (IEnumerable<TSourceItem>)e.NewValue))
            );

        public IEnumerable<TSourceItem> Source
        {
            get { return (IEnumerable<TSourceItem>)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        /// <summary>
        /// Unhooks the old source before hooking the new one, so a replaced collection stops
        /// triggering rebuilds; a source without INotifyCollectionChanged is only read when it is
        /// replaced.
        /// </summary>
        private void SourceChanged(IEnumerable<TSourceItem> oldValue, IEnumerable<TSourceItem> newValue)
        {
            if (oldValue is INotifyCollectionChanged oldCollectionChanged)
            {
                oldCollectionChanged.CollectionChanged -= OnSourceCollectionChanged;
            }

            if (newValue is INotifyCollectionChanged newCollectionChanged)
            {
                newCollectionChanged.CollectionChanged += OnSourceCollectionChanged;
            }

            SetSourceList();
        }

        /// <summary>
        /// Every change, whatever its action, rebuilds the whole list instead of applying that
        /// single change.
        /// </summary>
        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (CheckAccess())
            {
                SetSourceList();
                return;
            }

            // Marshal the collection copy (and SourceProperty access) to the UI thread
            Dispatcher.InvokeAsync(new Action(() => SetSourceList()));
        }

        /// <summary>
        /// Throws when called off the owning thread. Only the first call has an effect: it leaves
        /// initial state and rebuilds with all source items.
        /// </summary>
        public override void CompleteInitialState()
        {
            VerifyAccess();
            if (!IsInInitialState)
            {
                return;
            }

            IsInInitialState = false;
            SetSourceList();
        }

        #endregion

        #region IList<TItem> Implementation

        /// <summary>
        /// False while a derived constructor still has to set up conversion state;
        /// SetSourceListDeferred then records that a rebuild was requested in the meantime.
        /// </summary>
        private bool CanSetSourceList;
        private bool SetSourceListDeferred;

        protected abstract TExposedItem[] ConvertSourceItemsOverride(IEnumerable<TSourceItem> sourceItems);

        public CollectionViewModelBase(bool canSetSourceList, IEnumerable<TSourceItem> source, bool isInInitialState = false, int initialCountLimit = 1, int retryAttempts = 3) : this(canSetSourceList, isInInitialState, initialCountLimit, retryAttempts)
        {
            Source = source;
        }

        /// <summary>
        /// Source follows the property at path on bindingSource through a one-way binding, so each
        /// new value reaches SourceChanged.
        /// </summary>
        public CollectionViewModelBase(bool canSetSourceList, object bindingSource, string path, bool isInInitialState = false, int initialCountLimit = 1, int retryAttempts = 3) : this(canSetSourceList, isInInitialState, initialCountLimit, retryAttempts)
        {
            Binding sourceBinding = new Binding(path)
            {
                Mode = BindingMode.OneWay,
                Source = bindingSource,
            };
            BindingOperations.SetBinding(this, SourceProperty, sourceBinding);
        }

        /// <summary>
        /// Both counts must be zero or more. Zero retries means a single attempt, and a limit of
        /// zero exposes no items in initial state.
        /// </summary>
        private CollectionViewModelBase(bool canSetSourceList, bool isInInitialState, int initialCountLimit, int retryAttempts)
        {
            if (retryAttempts < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(retryAttempts));
            }

            if (initialCountLimit < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(initialCountLimit));
            }

            CanSetSourceList = canSetSourceList;
            IsInInitialState = isInInitialState;
            InitialCountLimit = initialCountLimit;
            RetryAttempts = retryAttempts;
        }
        
        private readonly int InitialCountLimit;
        private readonly int RetryAttempts;
        private bool IsInInitialState;

        /// <summary>
        /// Runs a rebuild that was held back while CanSetSourceList was false, such as the one
        /// caused by setting Source in the base constructor; with no held request, the list stays
        /// as it is.
        /// </summary>
        protected void EnableSetSourceList()
        {
            CanSetSourceList = true;
            if (SetSourceListDeferred)
            {
                SetSourceListWorker();
            }
        }

        private void SetSourceList()
        {
            if (CanSetSourceList)
            {
                SetSourceListWorker();
                return;
            }

            SetSourceListDeferred = true;
        }

        // Note: This method is called synchronously from the binding engine and dependency property system, meaning
        // a thread might throw InvalidOperationExceptions while modifying property values.
        private void SetSourceListWorker()
        {
            SetSourceListDeferred = false;
            // Makes RetryAttempts + 1 attempts. With 3, the first three InvalidOperationExceptions
            // are caught and retried; one on the fourth attempt (retriesRemaining 0) fails the
            // filter and propagates, which skips the notifications below. The source is enumerated
            // inside the try because Take is lazy.
            for (int retriesRemaining = RetryAttempts; retriesRemaining >= 0; retriesRemaining--)
            {
                try
                {
                    if (IsInInitialState)
                    {
                        var initialSource = Source?.Take(InitialCountLimit);
                        SetSourceList(ConvertSourceItems(initialSource));
                    }
                    else
                    {
                        SetSourceList(ConvertSourceItems(Source));
                    }
                }
                catch (InvalidOperationException) when (retriesRemaining > 0)
                {
                    continue;
                }
                break;
            }

            // Listeners learn of the replaced list only through these: a new Count, the indexer,
            // and a Reset that tells collection views to reread everything.
            OnPropertyChanged(nameof(Count));
            OnPropertyChanged("Item[]".NlsNeutral());
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// A null Source (Source?.Take is then null as well) gives an empty array, so overrides
        /// never receive null.
        /// </summary>
        private TExposedItem[] ConvertSourceItems(IEnumerable<TSourceItem> sourceItems)
        {
            if (sourceItems == null)
            {
                return Array.Empty<TExposedItem>();
            }

            var newSourceItems = ConvertSourceItemsOverride(sourceItems);
            return newSourceItems;
        }

        #endregion
    }

}

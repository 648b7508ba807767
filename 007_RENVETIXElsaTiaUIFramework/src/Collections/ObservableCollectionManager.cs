using System;
using System.Collections.ObjectModel;
using System.Threading;

namespace RENVETIX.ElsaTia.UI.Framework.Collections
{
    /// <summary>
    /// Renderer für ObservableCollections, halten zwei Collections synchron. 
    /// Für diverse Kollektionen der Projekte wird ein Item sowohl in der TItemCollection
    /// als auch in der ProjectCollection (TItemBase) gehalten.
    /// Dieser Helfer ermöglicht es, dennoch nur noch eine Collection zu managen.
    /// Wichtg: bitte nicht an der Collection arbeiten, bevor dieser Renderer mittels 
    /// DeferEvents gestartet wurde bzw. danach Dispose aufzurufen
    /// </summary>
    /// <typeparam name="TItem">Typ des Items der Collection</typeparam>
    /// <typeparam name="TItemBase">Basystyp der ItemsCollection</typeparam>
    class ObservableCollectionManager<TItem, TItemBase> where TItem : TItemBase
    {
        /// <summary>
        /// Each item is kept in both lists. Changes go through Add, Remove and Clear only, so the
        /// two lists keep the same contents.
        /// </summary>
        private readonly ObservableCollection<TItem> Collection;
        public readonly ReadOnlyObservableCollection<TItem> ReadOnlyCollection;

        private readonly ObservableCollection<TItemBase> BaseCollection;
        public readonly ReadOnlyObservableCollection<TItemBase> ReadOnlyBaseCollection;

        public ObservableCollectionManager()
        {
            Collection = new ObservableCollection<TItem>();
            ReadOnlyCollection = new ReadOnlyObservableCollection<TItem>(Collection);

            BaseCollection = new ObservableCollection<TItemBase>();
            ReadOnlyBaseCollection = new ReadOnlyObservableCollection<TItemBase>(BaseCollection);
        }

        /// <summary>
        /// The item is added to both lists, so duplicates are stored twice in each.
        /// </summary>
        public void Add(TItem item)
        {
            Collection.Add(item);
            BaseCollection.Add(item);
        }

        /// <summary>
        /// The result reflects only the typed list. For a duplicate item, each list loses its first
        /// occurrence.
        /// </summary>
        public bool Remove(TItem item)
        {
            BaseCollection.Remove(item);
            return Collection.Remove(item);
        }

        public void Clear()
        {
            Collection.Clear();
            BaseCollection.Clear();
        }

        /// <summary>
        /// Events of both collections are deferred together. Disposing the returned object ends
        /// both deferrals.
        /// </summary>
        public IDisposable DeferEvents()
        {
            return new DeferredEvents(
                ReadOnlyCollection.DeferEvents(),
                ReadOnlyBaseCollection.DeferEvents());
        }

        /// <summary>
        /// Disposable fürs Defern eines events
        /// </summary>
        private class DeferredEvents : IDisposable
        {
            private IDisposable[] Defers;

            public DeferredEvents(params IDisposable[] defers)
            {
                this.Defers = defers;
            }

            /// <summary>
            /// If the object is never disposed, the finalizer still releases the deferrals.
            /// </summary>
            ~DeferredEvents()
            {
                Dispose(false);
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            void Dispose(bool disposing)
            {
                // The exchange makes disposal run at most once, even when Dispose and the
                // finalizer race.
                var defers = Interlocked.Exchange(ref Defers, null);

                if (defers != null)
                {
                    for (var i = 0; i < defers.Length; i++)
                    {
                        var defer = defers[i];
                        // Null entries in the array are skipped.
                        if (defer != null)
                        {
                            defer.Dispose();
                        }
                    }
                }
            }
        }
    }
}

/*
 * Base class for annotation providers. It owns an observable list of annotation categories and
 * turns both list changes and any category's property changes into one RefreshContents event for
 * listeners. The constructor registers three built-in categories and mirrors each one's visibility
 * into application settings. Subclasses supply the annotations through CreateAnnotations and may
 * release them in UnloadAnnotations.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Filters;
using CoreModel = RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
    public abstract class AnnotationProvider : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for Filter; it is only written through the property setter.
        /// </summary>
        private FilterViewModel _Filter;
        protected readonly ObservableCollection<AnnotationCategory> _Categories;

        public AnnotationManager AnnotationManager { get; }

        public FilterViewModel Filter
        {
            get { return _Filter; }
            // The old and new values are compared with != before assigning, so PropertyChanged
            // fires only when the value actually differs; assigning the same instance again stays
            // silent.
            set { bool changed = _Filter != value; _Filter = value; if (changed) OnPropertyChanged(nameof(Filter)); }
        }

        protected AnnotationProvider(AnnotationManager annotationManager)
        {
            Contract.RequiresNotNull(annotationManager, nameof(annotationManager));
            AnnotationManager = annotationManager;

            _Categories = new ObservableCollection<AnnotationCategory>();
            // Subscribing before any category is created routes every later Add through
            // RefreshContents. No handler can be attached to RefreshContents yet during
            // construction, so the three built-in additions raise nothing.
            _Categories.CollectionChanged += Categories_CollectionChanged;

            // Creation order fixes the 1-based order numbers: density gets 1, overview 2 and full
            // 3, because each call uses the current count plus one.
            DensityAnnotationCategory = CreateCategory(false);
            // This handler runs on every property change of the category, not only visibility, and
            // each time copies the current IsVisible into the setting.
            DensityAnnotationCategory.PropertyChanged +=
                (sender, args) => Properties.Settings.Default.MarginDensityAnnotationCategoryIsVisible =
                    ((AnnotationCategory)sender).IsVisible;

            OverviewAnnotationCategory = CreateCategory(true);
            OverviewAnnotationCategory.PropertyChanged +=
                (sender, args) => Properties.Settings.Default.MarginOverviewAnnotationCategoryIsVisible =
                    ((AnnotationCategory)sender).IsVisible;

            // The factory overload lets this category be a FullAnnotationCategory subclass while
            // still being numbered, hooked up and added like the others.
            FullAnnotationCategory = CreateCategory(true,
                (order,lit) => new FullAnnotationCategory(AnnotationManager, order, lit));
            FullAnnotationCategory.PropertyChanged +=
                (sender, args) => Properties.Settings.Default.MarginFullAnnotationCategoryIsVisible =
                    ((AnnotationCategory)sender).IsVisible;
        }

        public IReadOnlyList<AnnotationCategory> Categories
        {
            get { return _Categories; }
        }

        /// <summary>
        /// Fires for every change to the category list, including categories added later through
        /// the public CreateCategory.
        /// </summary>
        private void Categories_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnRefreshContents(RefreshContentsEventArgs.FromAnnotationCategoriesChanged(e));
        }

        public void OnRefreshContents(RefreshContentsEventArgs e)
        {
            RefreshContents?.Invoke(this, e);
        }
        public event EventHandler<RefreshContentsEventArgs> RefreshContents;

        public abstract void CreateAnnotations(AnnotationRefreshAndLayoutContext context, Document document, IEnumerable<Layer> layers);
        
        /// <summary>
        /// Public entry point that always builds a plain AnnotationCategory; after construction the
        /// first call receives order 4.
        /// </summary>
        public AnnotationCategory CreateCategory(bool layoutInTracks)
        {
            return CreateCategory(layoutInTracks, (order, lit) => new AnnotationCategory(AnnotationManager, order, lit));
        }

        private AnnotationCategory CreateCategory(bool layoutInTracks,
            Func<int, bool, AnnotationCategory> categoryFactory)
        {
            // Create the Category returned
            AnnotationCategory category = categoryFactory(_Categories.Count + 1, layoutInTracks);

            // Event-Handler to raise "RefreshContents" Annotation if on of this Categories changes Properties that influence the representation
            category.PropertyChanged += Category_PropertyChanged;

            // Add the new Category to the List of Categories for this AnnotationProvider
            _Categories.Add(category);

            return category;
        }

        private void Category_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change on any registered category becomes a refresh, carrying only the
            // property name.
            OnRefreshContents(RefreshContentsEventArgs.FromAnnotationCategoryPropertyChanged(e.PropertyName));
        }

        public AnnotationCategory OverviewAnnotationCategory { get; }
        public AnnotationCategory FullAnnotationCategory { get; }
        public AnnotationCategory DensityAnnotationCategory { get; }

        /// <summary>
        /// The default does nothing; overriding is optional.
        /// </summary>
        public virtual void UnloadAnnotations() { }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new(propertyName));
        }

        #endregion
    }
}

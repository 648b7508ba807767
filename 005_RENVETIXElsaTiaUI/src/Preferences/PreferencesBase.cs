/*
 * A root of preference categories that is also an INotifyPropertyChanged source, raising
 * PropertyChanged for its UiService and for every dependency property change. Merge flattens
 * several preference sets into one new TPreference, combining categories and separators that share
 * a name. It also remembers the source sets so that later UiService assignments reach them.
 * SetParents and SetDataContext then push this root and a data context down to each category.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using RENVETIX.ElsaTia.Common;
using System.Windows;
using System.Windows.Markup;

namespace RENVETIX.ElsaTia.UI.Preferences
{
    [DefaultProperty("Categories")]
    [ContentProperty(nameof(Categories))]
    public abstract class PreferencesBase : DependencyObject, INotifyPropertyChanged
    {
        private IUiService _UiService;
        public event PropertyChangedEventHandler? PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Every dependency property change is forwarded to PropertyChanged under the property's
        /// name, so INotifyPropertyChanged listeners see those changes too.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            OnPropertyChanged(e.Property.Name);
        }

        public ObservableCollection<PreferenceCategoryBase?> Categories { get; }

        public IUiService UiService
        {
            get { return _UiService; }
            set
            {
                // The service is compared by reference, and an unchanged one neither raises
                // PropertyChanged nor propagates. The forwarding recurses, because each merged set
                // passes the service on to its own sources.
                Boolean IsReallyChanged = _UiService != value;
                _UiService = value;
                if (IsReallyChanged)
                {
                    OnPropertyChanged(nameof(UiService));
                    foreach (PreferencesBase pref in MergedPreferences)
                    {
                        pref.UiService = value;
                    }
                }
            }
        }

        /// <summary>
        /// Only Merge fills this list; it stays empty for sets built directly.
        /// </summary>
        private readonly List<PreferencesBase> MergedPreferences = new List<PreferencesBase>();
        public PreferencesBase()
        {
            Categories = new ObservableCollection<PreferenceCategoryBase?>();
        }

        /// <summary>Initializes a new instance of the <see cref="PreferencesBase"/> class.</summary>
        /// <param name="uiService">The user interface service.</param>
        public PreferencesBase(IUiService uiService)
            : this()
        {
            UiService = uiService!;
        }

        internal static TPreference Merge<TPreference>(IEnumerable<PreferencesBase> preferences, Boolean forProjectBackstage)
            where TPreference : PreferencesBase, new()
        {
            Contract.RequiresNotNull(preferences, nameof(preferences));

            IEnumerable<PreferenceCategoryBase?> allCategories = preferences.SelectMany(pref => pref.Categories);
            Dictionary<string, List<PreferenceCategory>> categoryMap = new();
            Dictionary<string, List<Separator>> separatorMap = new();

            // Categories and separators are grouped by name, with null names under the empty key.
            // Entries that fail IncludeInMerge, and other PreferenceCategoryBase kinds, are
            // dropped.
            foreach (PreferenceCategory category in allCategories.OfType<PreferenceCategory>().ExceptNulls()
                .Where(e => e.IncludeInMerge(forProjectBackstage)))
            {
                string key = category.Name ?? string.Empty;
                categoryMap.GetOrAddValue(key).Add(category);
            }

            foreach (Separator separator in allCategories.OfType<Separator>().ExceptNulls()
                .Where(e => e.IncludeInMerge(forProjectBackstage)))
            {
                string key = separator.Name ?? string.Empty;
                separatorMap.GetOrAddValue(key).Add(separator);
            }

            List<PreferenceCategoryBase> mergeList = new List<PreferenceCategoryBase>();
            foreach (KeyValuePair<string, List<PreferenceCategory>> keyModel in categoryMap)
            {
                // Unnamed entries are never combined; each is merged on its own. For set A holding
                // "General" and an unnamed category, and set B holding "General", the result has
                // one "General" built from two and one unnamed category.
                if (keyModel.Key == string.Empty)
                {
                    mergeList.AddRange(keyModel.Value.Select(cat => PreferenceCategory.Merge(new[] { cat }, forProjectBackstage)));
                }
                else
                {
                    mergeList.Add(PreferenceCategory.Merge(keyModel.Value, forProjectBackstage));
                }
            }

            foreach (KeyValuePair<string, List<Separator>> keyModel in separatorMap)
            {
                if (keyModel.Key == string.Empty)
                {
                    mergeList.AddRange(keyModel.Value.Select(sep => Separator.Merge(new[] { sep })));
                }
                else
                {
                    mergeList.Add(Separator.Merge(keyModel.Value));
                }
            }

            // The parameterless constructor leaves UiService unset until it is assigned, and that
            // assignment then reaches every source set.
            TPreference pp = new TPreference();
            pp.MergedPreferences.AddRange(preferences);
            // A null MergeIndex sorts as 0. OrderBy is stable, so ties keep the merge-list order,
            // with categories ahead of separators.
            pp.Categories.AddRange(mergeList.OrderBy(group => group.MergeIndex ?? default));
            pp.SetParents();

            return pp;
        }

        internal void SetParents()
        {
            foreach (PreferenceCategoryBase? cat in Categories)
            {
                cat?.SetParent(this);
            }
        }

        internal void SetDataContext()
        {
            // Reads the FrameworkElement DataContext value stored on this object, and uses the
            // preferences object itself when none is set.
            object DataContext = GetValue(FrameworkElement.DataContextProperty) ?? this;

            PreferenceBase.SetDataContext(this, DataContext);

            foreach (PreferenceCategoryBase? cat in Categories)
            {
                cat?.SetDataContext(DataContext);
            }
        }
    }
}

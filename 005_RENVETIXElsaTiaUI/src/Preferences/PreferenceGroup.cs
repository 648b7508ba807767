using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Markup;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Preferences;

/// <summary>
/// Concrete preference item that is a group of multiple preferences.
/// </summary>
[ContentProperty(nameof(Items))]
[DefaultProperty(nameof(Items))]
public sealed class PreferenceGroup : PreferenceBase
{
    private PreferenceCategory _Parent;

    /// <summary>
    /// The identifier for the <see cref="Heading"/> dependency property.
    /// </summary>
    /// <remarks>
    /// <alert class="note">
    /// <para>
    /// All dependency properties should have a property identifier defined.
    /// </para>
    /// <para>
    /// The definition and arrangement of this identifier is required; however,
    /// you are not required to call the identifier field a particular name, this
    /// is just a convention.
    /// </para>
    /// </alert>
    /// </remarks>
    public static readonly DependencyProperty HeadingProperty =
        DependencyProperty.Register("Heading", typeof(UiString), typeof(PreferenceGroup),
            new PropertyMetadata(UiString.Null));

    /// <summary>
    /// The heading to show above this group.
    /// </summary>
    public UiString Heading
    {
        get => (UiString)GetValue(HeadingProperty);
        set => SetValue(HeadingProperty, value);
    }

    /// <summary>
    /// The collection of individual preferences in this group.
    /// </summary>
    public ObservableCollection<PreferenceItem> Items { get; }

    /// <summary>
    /// The owning <see cref="PreferenceCategory"/> instance.
    /// </summary>
    public PreferenceCategory Parent
    {
        get => _Parent;
        set
        {
            var changed = _Parent != value;
            _Parent = value;
            if (changed)
                OnPropertyChanged(nameof(Parent));
        }
    }

    /// <summary>
    /// Create a new instance ready for the user interface to call.
    /// </summary>
    public PreferenceGroup()
    {
        Items = [];
    }

    /// <summary>
    /// Called by the provider code to create a group that combines the ones with the same <see cref="PreferenceBase.Name"/>.
    /// </summary>
    /// <param name="groups">Groups to be merged.</param>
    /// <param name="forProjectBackstage">See <see cref="PreferenceBase.IncludeInMerge(bool)"/>.</param>
    /// <returns>The merger of all the groups.</returns>
    internal static PreferenceGroup Merge(IEnumerable<PreferenceGroup> groups, bool forProjectBackstage)
    {
        // Null groups are skipped; the first group with a value supplies Name, MergeIndex, Heading
        // and the backstage flag, as in PreferenceCategory.Merge.
        groups.RequiresNotNull();

        #region Get Properties

        string name = null;
        float? mergeIndex = default;
        object heading = null;
        object visibility = null;

        // get all the properties we can from each group
        foreach (var group in groups.ExceptNulls())
        {
            name ??= group.Name;

            if (!mergeIndex.HasValue)
                mergeIndex = group.MergeIndex;

            heading ??= group.GetMergeValue(HeadingProperty);
            visibility ??= group.GetMergeValue(ApplicationPreferences.NotVisibleOnProjectBackstageProperty);
        }
        #endregion

        // merge all properties into one group
        PreferenceGroup result = new() { Name = name, MergeIndex = mergeIndex, };

        result.SetMergeValue(HeadingProperty, heading);
        // Items are then taken from every group in input order, filtered for the backstage, and
        // stable-sorted by MergeIndex with null as 0. They are not de-duplicated by Name: two
        // items with one Name both appear.
        result.SetMergeValue(ApplicationPreferences.NotVisibleOnProjectBackstageProperty, visibility);

        // merge subitems of each group
        result.Items.AddRange(
            from @group in groups.ExceptNulls()
            from item in @group.Items.ExceptNulls()
            where item.IncludeInMerge(forProjectBackstage)
            orderby item.MergeIndex.GetValueOrDefault()
            select item);

        // The items are the same instances as in the source groups, not copies; their Parent stays
        // on the source group until SetParent runs on the result.
        return result;
    }

    internal void SetParent(PreferenceCategory category)
    {
        Parent = category;

        // Null items are skipped; every other item is repointed at this group, including items
        // shared with source groups.
        foreach (var item in Items)
            item?.SetParent(this);
    }

    /// <summary>
    /// Set the owning preferences dialog's data context.
    /// </summary>
    /// <param name="dataContext">The new data context.</param>
    internal override void SetDataContext(object dataContext)
    {
        base.SetDataContext(dataContext);

        // Each item patches its own bindings with the same context the group used.
        foreach (var item in Items)
            item?.SetDataContext(dataContext);
    }
}

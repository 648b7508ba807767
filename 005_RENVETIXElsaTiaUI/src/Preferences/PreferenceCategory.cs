using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Preferences;

/// <summary>
/// A category that is shown at top level in the preferences dialog.
/// </summary>
[ContentProperty(nameof(Groups))]
[DefaultProperty(nameof(Groups))]
public sealed class PreferenceCategory : PreferenceCategoryBase
{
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
        DependencyProperty.Register("Heading", typeof(UiString), typeof(PreferenceCategory),
            new PropertyMetadata(UiString.Null));

    /// <summary>
    /// Heading for this category.
    /// </summary>
    public UiString Heading
    {
        get => (UiString)GetValue(HeadingProperty);
        set => SetValue(HeadingProperty, value);
    }

    /// <summary>
    /// The identifier for the <see cref="Description"/> dependency property.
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
    public static readonly DependencyProperty DescriptionProperty =
        DependencyProperty.Register(nameof(Description), typeof(UiString), typeof(PreferenceCategory),
            new PropertyMetadata(UiString.Null));

    /// <summary>
    /// Description of this category, which could be shown as a mouse-over tooltip.
    /// </summary>
    public UiString Description
    {
        get => (UiString)GetValue(DescriptionProperty);
        set => SetValue(DescriptionProperty, value);
    }

    /// <summary>
    /// The identifier for the <see cref="Icon"/> dependency property.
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
    public static readonly DependencyProperty IconProperty =
        DependencyProperty.Register(nameof(Icon), typeof(ImageSource), typeof(PreferenceCategory), new());

    /// <summary>
    /// Icon for this category.
    /// </summary>
    public ImageSource Icon
    {
        get => (ImageSource)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    /// <summary>
    /// Collection of preference groups in this category.
    /// </summary>
    public ObservableCollection<PreferenceGroup> Groups { get; }

    /// <summary>
    /// Create a new instance ready for the user interface to call.
    /// </summary>
    public PreferenceCategory()
    {
        Groups = [];
    }

    /// <summary>
    /// Called by the provider code to create a category that combines the ones with the same <see cref="PreferenceBase.Name"/>.
    /// </summary>
    /// <param name="categories">Categories to be merged.</param>
    /// <param name="forProjectBackstage">See <see cref="PreferenceBase.IncludeInMerge(bool)"/>.</param>
    /// <returns>The merger of all the categories.</returns>
    internal static PreferenceCategory Merge(IEnumerable<PreferenceCategory> categories, bool forProjectBackstage)
    {
        // Null entries are skipped; an empty sequence yields an unnamed category with no groups.
        categories.RequiresNotNull();

        #region Get Properties

        // For every property below, the first category that has a value wins, so input order sets
        // precedence. Example: if the first has no Heading and the second does, the second's
        // Heading is used.
        string name = null;
        float? mergeIndex = default;
        object description = null;
        object heading = null;
        object icon = null;
        object visibility = null;
        Dictionary<string, List<PreferenceGroup>> allGroups = [];

        // get all the properties we can from each category
        foreach (var category in categories.ExceptNulls())
        {
            name ??= category.Name;

            if (!mergeIndex.HasValue)
                mergeIndex = category.MergeIndex;

            description ??= category.GetMergeValue(DescriptionProperty);
            heading ??= category.GetMergeValue(HeadingProperty);
            icon ??= category.GetMergeValue(IconProperty);
            // The attached backstage flag is merged too, so the merged category answers
            // IncludeInMerge the same way as its sources.
            visibility ??= category.GetMergeValue(ApplicationPreferences.NotVisibleOnProjectBackstageProperty);

            // Groups are filtered before they are keyed by name, so a hidden group cannot lend its
            // properties to a visible one of the same name. A null Name is keyed as the empty
            // string.
            foreach (var group in category.Groups.ExceptNulls().Where(e => e.IncludeInMerge(forProjectBackstage)).ToList())
                allGroups.GetOrAddValue(group.Name ?? string.Empty).Add(group);
        }
        #endregion

        // merge all properties into one category
        PreferenceCategory result = new() { Name = name, MergeIndex = mergeIndex, };

        // Applying null clears the property, so a heading that no source category set falls back
        // to UiString.Null.
        result.SetMergeValue(DescriptionProperty, description);
        result.SetMergeValue(HeadingProperty, heading);
        result.SetMergeValue(IconProperty, icon);
        result.SetMergeValue(ApplicationPreferences.NotVisibleOnProjectBackstageProperty, visibility);

        var groups = new List<PreferenceGroup>();

        // only merge groups with some Name set, the anonymous groups are kept apart
        foreach (var pair in allGroups)
        {
            // Empty-keyed groups, whether Name is null or empty, are each merged alone so
            // unrelated anonymous groups never combine; Merge still copies them and filters their
            // items.
            if (pair.Key == string.Empty)
                groups.AddRange(pair.Value.Select(group => PreferenceGroup.Merge([group], forProjectBackstage)));
            else
                groups.Add(PreferenceGroup.Merge(pair.Value, forProjectBackstage));
        }

        // Groups without MergeIndex sort as 0; for example, indexes 2, null and -1 order as -1,
        // null, 2.
        result.Groups.AddRange(groups.OrderBy(group => group.MergeIndex.GetValueOrDefault()));

        return result;
    }

    /// <summary>
    /// Set the owning <see cref="PreferencesBase"/> instance.
    /// </summary>
    internal override void SetParent(PreferencesBase preferences)
    {
        // Parent links are wired top-down; null groups in the collection are skipped.
        base.SetParent(preferences);

        foreach (var group in Groups)
            group?.SetParent(this);
    }

    /// <summary>
    /// Set the owning preferences dialog's data context.
    /// </summary>
    /// <param name="dataContext">The new data context.</param>
    internal override void SetDataContext(object dataContext)
    {
        // The base call patches this category's own bindings, such as Heading, before each group
        // patches its own.
        base.SetDataContext(dataContext);

        foreach (var group in Groups)
            group?.SetDataContext(dataContext);
    }
}

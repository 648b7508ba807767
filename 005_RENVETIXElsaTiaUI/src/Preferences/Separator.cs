/*
 * Combines separators that share a name into one new Separator. It takes the first non-null Name,
 * MergeIndex and project-backstage visibility value found among the non-null inputs, in
 * enumeration order.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Preferences
{
    /// <summary>
    /// Represents a <see cref="PreferenceCategory"/> which is used to separate other <see cref="PreferenceCategory"/>.
    /// </summary>
    public sealed class Separator : PreferenceCategoryBase
    {
        internal static Separator Merge(IEnumerable<Separator?> separators)
        {
            Contract.RequiresNotNull(separators, nameof(separators));

            String? name = null;
            Single? mergeIndex = null;
            Object? notVisible = null;

            foreach (Separator separator in separators.ExceptNulls())
            {
                if (name == null)
                    name = separator.Name;
                if (mergeIndex == null)
                    mergeIndex = separator.MergeIndex;
                if (notVisible == null)
                    notVisible = separator.GetMergeValue(ApplicationPreferences.NotVisibleOnProjectBackstageProperty);
            }

            // For separators with MergeIndex null, 2 and 5, the result's MergeIndex is 2; an empty
            // sequence leaves all three values null.
            Separator sep = new Separator() { Name = name, MergeIndex = mergeIndex };
            sep.SetMergeValue(ApplicationPreferences.NotVisibleOnProjectBackstageProperty, notVisible);

            return sep;
        }
    } // ~class
}

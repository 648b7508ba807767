/*
 * Builds the ribbon for a primary content client and describes how its tabs merge with contextual
 * groups. CreateRibbon fills a new Fluent ribbon from the client's tabs and groups. The merge-info
 * methods then divide that ribbon's tab names among the groups. GetTemplates enumerates the
 * template collections in order. The nested interface exposes what these helpers read, including a
 * settable Ribbon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Fluent;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Ribbons;

namespace RENVETIX.ElsaTia.UI;

internal static class PrimaryContentUtilities
{
    internal interface IPrimaryContentUtilityClient : IRibbonOwner
    {
        RibbonTabsCollection RibbonTabs { get; }
        Fluent.Ribbon Ribbon { get; set; }
        RibbonContextualTabGroup RibbonContextualTabGroup { get; }
        IReadOnlyList<RibbonContextualTabGroup> AdditionalRibbonContextualTabGroups { get; }
        RibbonTemplateCollection RibbonTemplates { get; }
        RibbonTemplateCollection StandardRibbonTemplates { get; }
        IEnumerable<RibbonTemplateCollection> AdditionalRibbonTemplates { get; }
    }

    /// <summary>
    /// Coercion rules: a non-list or empty list becomes null, a list without nulls is kept as is,
    /// and otherwise nulls are stripped. For example [g1, null] becomes [g1], while [null] becomes
    /// null.
    /// </summary>
    internal static object CoerceAdditionalRibbonContextualTabGroupsProperty(DependencyObject d, object baseValue)
    {
        if (baseValue is not IReadOnlyList<RibbonContextualTabGroup> rctgs)
            return null;

        if (rctgs.Count == 0)
            return null;

        if (!rctgs.Any(item => item == null))
            return rctgs;

        rctgs = rctgs.ExceptNulls().ToArray();
        if (rctgs.Count == 0)
            return null;

        return rctgs;
    }

    /// <summary>
    /// Always replaces any existing ribbon. Tabs whose GetTabItem returns null are skipped, and the
    /// primary group is added before the additional ones.
    /// </summary>
    internal static void CreateRibbon(this IPrimaryContentUtilityClient self)
    {
        self.Ribbon = new Fluent.Ribbon();
        foreach (var rt in self.RibbonTabs)
        {
            var tabItem = rt.GetTabItem(self, null, null);
            if (tabItem != null)
                self.Ribbon.Tabs.Add(tabItem);
        }

        if (self.RibbonContextualTabGroup != null)
            self.Ribbon.ContextualGroups.Add(self.RibbonContextualTabGroup);
        if (self.AdditionalRibbonContextualTabGroups != null)
            self.Ribbon.ContextualGroups.AddRange(self.AdditionalRibbonContextualTabGroups);
    }


    internal static RibbonMergeInfo GetRibbonMergeInfo(this IPrimaryContentUtilityClient self)
        => self.GetRibbonMergeInfoWorker(self.RibbonContextualTabGroup
                            .ConcatWithIfNotNull(self.AdditionalRibbonContextualTabGroups ?? Array.Empty<RibbonContextualTabGroup>()));

    internal static RibbonMergeInfo GetFloatingRibbonMergeInfo(this IPrimaryContentUtilityClient self)
        => self.GetRibbonMergeInfoWorker(self.AdditionalRibbonContextualTabGroups);

    /// <summary>
    /// Requires the ribbon to exist, since it reads Ribbon.Tabs. Groups naming tabs claim them
    /// first; groups with no names then take all remaining tabs. Example: tabs A,B,C, with G1
    /// naming [A,X] and G2 naming none: G1 gets [A] and G2 gets [B,C].
    /// </summary>
    internal static RibbonMergeInfo GetRibbonMergeInfoWorker(this IPrimaryContentUtilityClient self, IEnumerable<RibbonContextualTabGroup> rctgs)
    {
        if (rctgs == null)
            return new RibbonMergeInfo(Array.Empty<RibbonContextualTabGroupMergeInfo>());

        var infos = rctgs.ExceptNulls()
            .Select(rctg => new { RibbonContextualTabGroup = rctg, TabItemNames = Ribbons.Ribbon.GetTabItemNames(rctg), CoercedTabItemNames = new List<string>() })
            .ToArray();
        if (!infos.Any())
            return new RibbonMergeInfo(Array.Empty<RibbonContextualTabGroupMergeInfo>());

        var allNames = self.Ribbon.Tabs.Select(t => t.Name).ToList();

        foreach (var info in infos)
        {
            if (info.TabItemNames != null)
            {
                info.CoercedTabItemNames.AddRange(info.TabItemNames.Where(tn => allNames.Contains(tn)));
                // Removing claimed names keeps a later group from claiming the same tab.
                allNames.RemoveRange(info.CoercedTabItemNames);
            }
        }

        foreach (var info in infos)
        {
            if (info.TabItemNames == null)
            {
                info.CoercedTabItemNames.AddRange(allNames);
                // Clearing means a second group without names receives nothing.
                allNames.Clear();
            }
        }

        return new RibbonMergeInfo(infos.Select(info => new RibbonContextualTabGroupMergeInfo(info.RibbonContextualTabGroup, null, ReferenceEquals(info.RibbonContextualTabGroup, self.RibbonContextualTabGroup), info.CoercedTabItemNames.ToArray())).ToArray());
    }

    /// <summary>
    /// This is a lazy iterator, so properties are read at enumeration time. The first two
    /// collections are yielded even when null; null additional collections are skipped.
    /// </summary>
    internal static IEnumerable<IRibbonTemplates> GetTemplates(this IPrimaryContentUtilityClient self)
    {
        yield return self.RibbonTemplates;
        yield return self.StandardRibbonTemplates;
        var arts = self.AdditionalRibbonTemplates;
        if (arts != null)
        {
            foreach (var art in arts)
            if (art != null)
                yield return art;
        }
    }

}

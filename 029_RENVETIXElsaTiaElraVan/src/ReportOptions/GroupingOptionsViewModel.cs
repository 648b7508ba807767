using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using static RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ElraVan.ReportOptions
{
    /// <summary>
    /// A report's grouping choices, as the report settings dialog shows them: a check box for
    /// each grouping, of which one is checked.
    /// </summary>
    public class GroupingOptionsViewModel
    {
        public GroupingOptionsViewModel(GroupingOptions groupingOptions)
        {
            var entries = groupingOptions.Entries ?? new GroupingOption[0];
            var options = new List<ReportOptionViewModel>();
            for (int i = 0; i < entries.Length; i++)
            {
                int index = i;
                options.Add(new GroupingOptionViewModel(
                    GetLabel(entries[i].GroupingType),
                    () => groupingOptions.IndexOfSelectedEntry == index,
                    value =>
                    {
                        // Checking a grouping selects it; unchecking the selected one selects no
                        // grouping (the first entry). The other check boxes follow.
                        if (value)
                            groupingOptions.IndexOfSelectedEntry = index;
                        else if (groupingOptions.IndexOfSelectedEntry == index)
                            groupingOptions.Reset();
                        foreach (var option in Options)
                            option.OnPropertyChanged(nameof(ReportOptionViewModel.Active));
                    }));
            }
            Options = options;
        }

        public IReadOnlyList<ReportOptionViewModel> Options { get; }

        private static string GetLabel(GroupingType groupingType)
        {
            switch (groupingType)
            {
                case GroupingType.Codes:
                    return (string)Global__Codes.UiString();
                case GroupingType.CodeGroups:
                    return (string)Global__Code_Groups.UiString();
                case GroupingType.Smartness:
                    return (string)Global__Smartness.UiString();
                case GroupingType.Documents:
                    return (string)Global__Documents.UiString();
                case GroupingType.DocumentGroups:
                    return (string)Global__Document_Groups.UiString();
                case GroupingType.Sources:
                    return (string)TEMP__Sources.UiString();
                case GroupingType.SourceGroups:
                    return (string)TEMP__Source_Groups.UiString();
                case GroupingType.Type:
                    return (string)Global__Type.UiString();
                case GroupingType.MemoGroups:
                    return (string)Global__Memo_Groups.UiString();
                case GroupingType.CreatingUser:
                    return (string)Global__Creating_User.UiString();
                case GroupingType.ModifyingUser:
                    return (string)Global__Modifying_User.UiString();
                default:
                    return (string)Global__None.UiString();
            }
        }

        private sealed class GroupingOptionViewModel : ReportOptionViewModel
        {
            public GroupingOptionViewModel(string name, System.Func<bool> getActive, System.Action<bool> setActive)
                : base(name, getActive, setActive)
            {
            }
        }
    }
}

/*
 * List view for RedundantCodingsCodeViewModel entries, with a case-insensitive search on code
 * names and two static helpers used for grouping and for sorting entries by the color of their
 * code.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.RedundantCodings
{
    public partial class RedundantCodingsCodeList : GenericListView
    {
        public RedundantCodingsCodeList()
        {
            this.InitializeComponent();
        }

        public override Type ItemType { get { return typeof(RedundantCodingsCodeViewModel); } }

        /// <summary>
        /// Keeps an entry only when it is a RedundantCodingsCodeViewModel whose code name contains
        /// the text, ignoring case under the current culture; e.g. "mot" matches a code named
        /// "Motivation". Other objects and codes without a name are filtered out.
        /// </summary>
        protected override Predicate<object> GetSimpleSearchFilter(string text)
        {
            return obj =>
            {
                var entry = obj as RedundantCodingsCodeViewModel;
                if (entry != null)
                {
                    if (entry.Code?.Name != null)
                        return entry.Code.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1;
                }

                return false;
            };
        }

        // needed for grouping
        public static string CreateGroupSortTerm(RedundantCodingsCodeViewModel entry)
        {
            return EntityGroupSortExpression.CreateSortTerm(entry.Code);
        }

        /// <summary>
        /// Codes without a color definition sort before colored ones. Two uncolored codes compare
        /// by name, and two colored ones compare by the ColorSortNumber of their foreground color.
        /// A null entry or null code counts as uncolored with an empty name.
        /// </summary>
        public static int CompareColorHue(RedundantCodingsCodeViewModel a, RedundantCodingsCodeViewModel b)
        {
            var colorDefinitionOfA = a?.Code?.ColorDefinition;
            var colorDefinitionOfB = b?.Code?.ColorDefinition;

            var codeNameA = a?.Code?.Name ?? String.Empty;
            var codeNameB = b?.Code?.Name ?? String.Empty;

            if (colorDefinitionOfA == null && colorDefinitionOfB == null)
            {
                return codeNameA.CompareTo(codeNameB);
            }

            if (colorDefinitionOfA == null)
            {
                return -1;
            }

            if (colorDefinitionOfB == null)
            {
                return 1;
            }

            var rgbColorValue = colorDefinitionOfA.ForgroundColorValue;
            var colorSortNumber = rgbColorValue!.ColorSortNumber;

            return colorSortNumber.CompareTo(colorDefinitionOfB.ForgroundColorValue.ColorSortNumber);
        }
    }
}

/*
 * Maps a NodeType to a localized display label through UiStrings and UiString. Values that are not
 * a NodeType, and NodeType members without a case, convert to an empty string. ConvertBack is not
 * supported.
 */
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using System;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Converters
{
    public class NodeTypeConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The empty string is the result for every unmatched input, including null, since the
            // is check fails for null.
            var returnValue = String.Empty;
            if (value is NodeType)
            {
                // This cast cannot fail, because the is check above already matched.
                var valueTypeEnum = (NodeType)value;
                switch (valueTypeEnum)
                {
                    case NodeType.Document:
                        returnValue = UiStrings.Global__Documents.UiString();
                        break;
                    case NodeType.Memo:
                        returnValue = UiStrings.Global__Memos.UiString();
                        break;
                    case NodeType.Network:
                        returnValue = UiStrings.Global__Networks.UiString();
                        break;
                    case NodeType.Quotation:
                        returnValue = UiStrings.Global__Quotations.UiString();
                        break;
                    // Tag nodes get the codes label, and TagGroup below gets the code groups
                    // label.
                    case NodeType.Tag:
                        returnValue = UiStrings.Global__Codes.UiString();
                        break;
                    case NodeType.Folder:
                        returnValue = UiStrings.Global__Folder.UiString();
                        break;
                    case NodeType.DocumentGroup:
                        returnValue = UiStrings.Global__Document_Groups.UiString();
                        break;
                    case NodeType.MemoGroup:
                        returnValue = UiStrings.Global__Memo_Groups.UiString();
                        break;
                    case NodeType.NetworkGroup:
                        returnValue = UiStrings.Global__Network_Groups.UiString();
                        break;
                    case NodeType.TagGroup:
                        returnValue = UiStrings.Global__Code_Groups.UiString();
                        break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Only one-way bindings can use this converter, since ConvertBack throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}

/*
 * Maps a NodeType to an icon resource path string, passed through NlsNeutral, rather than to a
 * loaded image. Anything that is not a NodeType, or a member without a case, gets the code icon
 * path. Folder takes FolderIconConverter.DefaultIconPath instead of a literal.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.Common;
using System;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Converters
{
    internal class NoteTypeIconSourceConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The code icon is also the default, so null and unmatched values still produce a
            // path.
            var returnValue = "UI/Entities/Code".NlsNeutral();
            if (value is NodeType)
            {
                var valueTypeEnum = (NodeType)value;
                switch (valueTypeEnum)
                {
                    case NodeType.Document:
                        // These paths have no leading slash, unlike the quotation icon paths in
                        // QuotationMediaTypeToImageConverter.
                        returnValue = ("UI/Entities/GenericDocument").NlsNeutral();
                        break;
                    case NodeType.Memo:
                        returnValue = ("UI/Entities/Memo").NlsNeutral();
                        break;
                    case NodeType.Network:
                        returnValue = ("UI/Entities/Network").NlsNeutral();
                        break;
                    case NodeType.Quotation:
                        returnValue = ("UI/Entities/GenericQuotation").NlsNeutral();
                        break;
                    // This case returns the same path as the default.
                    case NodeType.Tag:
                        returnValue = ("UI/Entities/Code").NlsNeutral();
                        break;
                    case NodeType.Folder:
                        // The folder path comes from FolderIconConverter, so both converters use
                        // the same default folder icon.
                        returnValue = FolderIconConverter.DefaultIconPath;
                        break;
                    case NodeType.DocumentGroup:
                        returnValue = ("UI/Entities/DocumentGroup").NlsNeutral();
                        break;
                    case NodeType.MemoGroup:
                        returnValue = ("UI/Entities/MemoGroup").NlsNeutral();
                        break;
                    case NodeType.NetworkGroup:
                        returnValue = ("UI/Entities/NetworkGroup").NlsNeutral();
                        break;
                    case NodeType.TagGroup:
                        returnValue = ("UI/Entities/CodeGroup").NlsNeutral();
                        break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// One-way only; ConvertBack throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}

/*
 * Turns a grouping key into header text for a grouped list. Convert checks the key's type in a
 * fixed order: null gives an empty string, an int passes through, an Entity gives its Name, a
 * MediaContentType goes to MediaType for a localized label, and anything else uses ToString.
 * ConvertBack throws, so the converter only works in one-way bindings.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls.Converters
{
    public class GroupingHeaderConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value == null) {
                return string.Empty;
            }
            // Integer keys come back boxed and unchanged, not as text, so the header receives an
            // int.
            if (value is int) {
                return value;
            }
            if (value is Entity) {
                // The result is the entity's own Name, so a null Name reaches the header as null,
                // not as an empty string.
                return ((Entity)value).Name;
            }
            if (value is MediaContentType) {
                return this.MediaType((MediaContentType)value);
            }
            else {
                return value.ToString();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }

        private string MediaType(MediaContentType type) {
            // The Unknown label is the starting value, so any media type with no case below keeps
            // it.
            var currentType = UiStrings.Global__Unknown.UiString();

            switch (type) {
                case MediaContentType.Text:
                    currentType = UiStrings.GroupingHeaderConverter__Plain_Text.UiString();
                    break;
                case MediaContentType.Ahtml:
                    currentType = UiStrings.GroupingHeaderConverter__Body_Text.UiString();
                    break;
                case MediaContentType.RTF:
                    currentType = UiStrings.GroupingHeaderConverter__Rich_Text.UiString();
                    break;
                case MediaContentType.PDF:
                    currentType = UiStrings.GroupingHeaderConverter__PDF_Document.UiString();
                    break;
                case MediaContentType.Audio:
                    currentType = UiStrings.GroupingHeaderConverter__Audio_File.UiString();
                    break;
                case MediaContentType.Video:
                    currentType = UiStrings.GroupingHeaderConverter__Video_File.UiString();
                    break;
                case MediaContentType.Image:
                    currentType = UiStrings.GroupingHeaderConverter__Bitmap.UiString();
                    break;
                case MediaContentType.Geo:
                    currentType = UiStrings.GroupingHeaderConverter__Geographic.UiString();
                    break;
            }

            return currentType;
        }
    }
}

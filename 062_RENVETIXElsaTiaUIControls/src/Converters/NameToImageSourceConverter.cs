/*
 * Looks up an image source from two bound values and a parameter: values[0] is the file extension,
 * values[1] is the current Image, and the parameter is a Size. A missing or empty extension gives
 * null without calling IconLoader. Otherwise the three inputs go to IconLoader.GetImageSource, and
 * its result is returned as is.
 */
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.IO;
using RENVETIX.ElsaTia.UI.Resources;

namespace RENVETIX.ElsaTia.UI.Controls.Converters
{
    public class NameToImageSourceConverter : IMultiValueConverter
    {
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Values: File.Extension, CurrentVisual
            // Parameter: MediaType
            if (values.Count() < 2)
            {
                // With fewer than two values, there is no extension and image to pair, so the
                // binding gets null.
                return null;
            }

            string Extension = string.Empty;
            if (values[0] is string)
            {
                Extension = (string)values[0];
            }

            // A non-string first value leaves Extension empty, so it also gives null here.
            if (string.IsNullOrEmpty(Extension))
            {
                return null;
            }

            Image CurrentVisual = null;
            // A second value that is not an Image leaves CurrentVisual null, and that null is
            // still passed to the loader.
            if (values[1] is Image)
            {
                CurrentVisual = (Image)values[1];
            }

            Size MediaType = 0;
            // A parameter that is not a Size leaves MediaType at its default of 0.
            if (parameter is Size)
            {
                Size mediaType = (Size)parameter;
                MediaType = mediaType;
            }

            var imageSource = IconLoader.GetImageSource(MediaType, Extension, CurrentVisual);
            return imageSource;
        }

        public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}

/*
 * Sums quotation counts over layers. As a one-way WPF binding converter, it turns a bound set of
 * layer–document relationships into the total number of quotations in those layers. A static
 * helper gives the same total for one document entity.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
using System;
using System.Linq;
using System.Windows.Data;        
using RENVETIX.ElsaTia.Model.CoreModel;

public class DocTagConverter : IValueConverter
    {
        //retrun computed column value.
        public object Convert(object value, Type targetType,
                        object parameter, System.Globalization.CultureInfo culture)
        {
                var numberOfTag = 0;
                // The bound value must be this relationship set; any other type fails the cast.
                foreach (Layer layer in ((RENVETIX.ElsaTia.Model.Internals.ProjectLibraryObjectRelationshipSet<
                             Layer, Document>)value))
                    numberOfTag += layer.Quotations.Count();
                return numberOfTag;
        }

        public static int CountQuotations(Entity entity)
        {
            Document doc = entity as Document;

            // A null entity, or one that is not a Document, counts as zero.
            if (doc == null)
                return 0;

            int quotations = 0;
            foreach (Layer lay in doc.Layers)
            {
                // For example, layers holding 3 and 2 quotations give 5.
                quotations += lay.Quotations.Count();
            }
            return quotations;
        }

        // Converts  back.
        public object ConvertBack(object value, Type targetType,
                        object parameter, System.Globalization.CultureInfo culture)
        { throw new NotSupportedException(); }
    }
}

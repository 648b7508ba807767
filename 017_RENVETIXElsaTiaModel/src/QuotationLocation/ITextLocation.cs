using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    /// <summary>
    /// interface to be implemented by different location types (text, graphic, ..) and provides 
    /// linear character based access to the document
    /// </summary>
    public interface ITextLocation : ILocation, IEquatable<ILocation>, ILocationComparable<ILocation>, System.ComponentModel.INotifyPropertyChanged,
          ILocationComparable<ITextLocation>
    {
        /// <summary>
        /// This is a character range over the document text.
        /// </summary>
        TextRange TextRange { get; }

        /// <summary>
        /// the number of the opening paragraph, zero based
        /// </summary>
        int StartParagraphNumber { get; }

        /// <summary>
        /// the number of the closing paragraph, zero based
        /// </summary>
        int EndParagraphNumber { get; }

        /// <summary>
        /// representing the natural TextLocation yielding the character based representation of the
        /// text, according to the isEmpty condition, the opening paragraph etc.
        /// </summary>
        Range NaturalRange { get; }

        /// <summary>
        /// provides an independent cloned copy of the original library location
        /// </summary>
        /// <returns></returns>
        TextLocation ToLibraryLocation();
    }
}

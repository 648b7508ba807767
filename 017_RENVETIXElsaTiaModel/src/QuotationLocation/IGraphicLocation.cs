using System;
using RENVETIX.ElsaTia.Core.Common;
using RENVETIX.ElsaTia.Model.Geometry;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    /// <summary>
    /// represents a graphic location that is defined by a bounding rectangle
    /// within the coordinate system of a media object with 
    /// the origin at the upper left corner (minX, minY) of the graphic object
    /// </summary>
    public interface IGraphicLocation : ILocation, IEquatable<ILocation>, ILocationComparable<ILocation>, System.ComponentModel.INotifyPropertyChanged,
           ILocationComparable<IGraphicLocation>
    {
        /// <summary>
        /// provides the defining bounding rectangle for the image
        /// </summary>
        Rectangle BoundingRectangle { get; }

        /// <summary>
        /// a non negative number representing the page index of a multi page target
        /// the default case is 0.
        /// </summary>
        int Page { get; }

        /// <summary>
        /// provides a deep copy of the original library location
        /// </summary>
        /// <returns></returns>
        GraphicLocation ToLibraryLocation();
    }
}

using RENVETIX.ElsaTia.Core.Common;
using System;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    /// <summary>
    /// geographic location that holds information about the camera used for acquiring the data
    /// </summary>
    public interface ICameraLocation : ILocation, IEquatable<ILocation>, ILocationComparable<ILocation>, System.ComponentModel.INotifyPropertyChanged,
       ILocationComparable<ICameraLocation>
    {
        /// <summary>
        /// altitude of position in meters, altitude above sea level
        /// </summary>
        float Altitude { get; }

        /// <summary>
        /// latitude in degrees, vertical axes, north positive, south negative
        /// </summary>
        float Latitude { get; }

        /// <summary>
        /// longitude in degrees, horizontal axis, east positive, west negative
        /// </summary>
        float Longitude { get; }

        /// <summary>
        /// azimuth in degrees
        /// 0 : compass direction north, heading pointing north
        /// 90 : compass direction east, heading is parallel to the eastern geographic direction
        /// 180 : compass direction south, heading is parallel to the southern geographic direction
        /// 270 : compass direction west, heading is parallel to the western geographic direction
        /// </summary>
        float Azimuth { get; }

        /// <summary>
        /// tilt of camera in degrees
        /// 0 : camera looks straight down, perpendicular to the surface of the earth, parallel to the Z-axis.
        /// 90 : camera looks straight ahead, parallel to the surface of the earth, perpendicular to the Z-axis.
        /// 180 : camera looks up at the sky, perpendicular to the surface of the earth, parallel to the Z-axis.
        /// </summary>
        float Tilt { get; }

        /// <summary>
        /// Range carries no unit or meaning in the code.
        /// </summary>
        float Range { get; }

        /// <summary>
        /// This is the only settable member, so it can change after the location is built.
        /// </summary>
        AltitudeMode AltitudeMode { get; set; }

        /// <summary>
        /// provides a deep copy of the original library location
        /// </summary>
        /// <returns></returns>
        CameraLocation ToLibraryLocation();
    }
}

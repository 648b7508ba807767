using RENVETIX.ElsaTia.Core.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    /// <summary>
    /// provides metaData about the geo reference of a (graphic) media object
    /// </summary>
    public interface IMediaGeoMetaData
    {
        /// <summary>
        /// Check these before reading: the getters below return null when the value is absent.
        /// </summary>
        bool HasGeoPosition();
        bool HasZoomFactor();

        double? GetLongitude();
        double? GetLatitude();
        int? GetZoomFactor();

        /// <summary>
        /// Longitude and latitude are set one at a time.
        /// </summary>
        void SetLongitude(double val);
        void SetLatitude(double val);
        void SetZoomFactor(int val);
    }
}

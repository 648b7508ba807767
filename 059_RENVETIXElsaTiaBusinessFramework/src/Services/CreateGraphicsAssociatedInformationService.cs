/*
 * Reads bitmap metadata from graphics media: the pixel size of the first frame, the orientation,
 * and the GPS longitude and latitude. InternalExecute wraps this in an UpdateMediaMetaDataAction
 * whose callback opens the medium's content stream and hands it to UpdateBitmapMetaDataFor. That
 * method fills the metadata object and calls RetrieveGPSData. The GPS helpers read rational
 * degree, minute and second components plus a direction letter through WPF metadata queries, and
 * turn them into signed decimal degrees.
 */
using JetBrains.Annotations;
using System;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Services.Documents;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.BusinessFramework.Graphics.Services;

[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
public class CreateGraphicsAssociatedInformationService : CreateAssociatedInformationService
{
    #region Lifecycle

    public CreateGraphicsAssociatedInformationService(ProjectSession session) : base(session) {}

    #endregion

    #region Overriden Operations
    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        if (parameters.Medium == null) return ServiceMerit.Uncapable;
        if (parameters.Medium.HasContent == false) return ServiceMerit.Uncapable;
        if (parameters.Medium.MediaType != MediaContentType.GraphicsFile) return ServiceMerit.Uncapable;

        return ServiceMerit.Normal;
    }

    /// <summary>
    /// The action runs in the caller's work unit, and its result is returned as is. The metadata is
    /// filled only inside the content read callback.
    /// </summary>
    protected override object InternalExecute(Parameters parameters)
    {
        return new UpdateMediaMetaDataAction(
            Session,
            parameters.Medium,
            metaData =>
            {
                Session.GetContentReadAccess(parameters.Medium
                ).WithContentReadStreamDo(
                    str => UpdateBitmapMetaDataFor(str, metaData));
            }).Execute(parameters.WorkUnit);
    }

    /// <summary>
    /// Returns null when the stream cannot be decoded or has no frames. Otherwise it fills and
    /// returns the metadata object that was passed in, or a new one when none was passed. In that
    /// case the pixel size is always set, but orientation and GPS are set only when the frame
    /// carries an orientation value.
    /// </summary>
    public static MediaMetaData? UpdateBitmapMetaDataFor(Stream imageStream, MediaMetaData? metaData = null)
    {
        BitmapDecoder? decoder = null;
        try
        {
            // With BitmapCacheOption.None the frames are read from the stream lazily, so the
            // stream has to stay open until this method returns, as it does inside the read
            // callback.
            decoder = BitmapDecoder.Create(imageStream, BitmapCreateOptions.None, BitmapCacheOption.None);
        }
        catch (NotSupportedException)
        {
            // do not care
        }

        if (decoder == null) return null;
        if (decoder.Frames == null) return null;
        if (!decoder.Frames.Any()) return null;

        var frame = decoder.Frames[0];

        metaData ??= new MediaMetaData();

        IMediaBitmapMetaData bitmapProperties = metaData;

        bitmapProperties.SetOriginalPixelWidth(frame.PixelWidth);
        bitmapProperties.SetOriginalPixelHeight(frame.PixelHeight);

        if (frame.Metadata is not BitmapMetadata bitmapMetadata) return metaData;

        var orientationQuery = "System.Photo.Orientation".NlsNeutral();

        if (!bitmapMetadata.ContainsQuery(orientationQuery)) return metaData;

        var orientationValue = bitmapMetadata.GetQuery(orientationQuery);

        if (orientationValue == null) return metaData;

        // The cast expects a boxed ushort, which is unboxed and then widened to int.
        int orientation = (ushort)orientationValue;

        bitmapProperties.SetOrientation(orientation);

        RetrieveGPSData(bitmapMetadata, metaData);
        
        return metaData;
    }

    public static void RetrieveGPSData(BitmapMetadata bitmapMetadata, MediaMetaData metaData)
    {
        // Longitude and latitude are stored only as a pair: if either one is missing or
        // unreadable, nothing is written.
        var longitude = RetrieveGPSLongitude(bitmapMetadata);

        if (longitude == null) return;

        var latitude = RetrieveGPSLatitude(bitmapMetadata);

        if (latitude == null) return;

        metaData.SetValue(MediaMetaData.Id.Longitude, longitude.Value);

        metaData.SetValue(MediaMetaData.Id.Latitude, latitude.Value);
    }

    private static double? RetrieveGPSLongitude(BitmapMetadata bitmapMetaData)
    {
        var longitudeQuery = "/app1/ifd/gps/subifd:{ulong=4}".NlsNeutral();
        var longitudeDirectionQuery = "/app1/ifd/gps/subifd:{char=3}".NlsNeutral();
        return RetrieveCoordinate(bitmapMetaData, longitudeQuery, longitudeDirectionQuery, "W".NlsNeutral());
    }

    private static double? RetrieveGPSLatitude(BitmapMetadata bitmapMetaData)
    {
        var latitudeQuery = "/app1/ifd/gps/subifd:{ulong=2}".NlsNeutral();
        var latitudeDirectionQuery = "/app1/ifd/gps/subifd:{char=1}".NlsNeutral();
        return RetrieveCoordinate(bitmapMetaData, latitudeQuery, latitudeDirectionQuery, "S".NlsNeutral());
    }

    /// <summary>
    /// Returns null unless the coordinate query yields exactly three components and the direction
    /// query yields a string. A direction equal to invertDirection, ignoring case, negates the
    /// value; for example, 10.5 with "w" becomes -10.5.
    /// </summary>
    private static double? RetrieveCoordinate(BitmapMetadata bitmapMetaData, string coordinateQuery, string directionQuery, string? invertDirection)
    {
        if (bitmapMetaData.GetQuery(coordinateQuery) is not ulong[] coordinatesComponents) return null;
        if (coordinatesComponents.Length != 3) return null;

        var coordinate = ConvertCoordinate(coordinatesComponents);

        if (bitmapMetaData.GetQuery(directionQuery) is not string direction) return null;

        if (direction.Equals(invertDirection, StringComparison.OrdinalIgnoreCase)) coordinate = -coordinate;

        return coordinate;
    }

    private static double ConvertCoordinate(ulong[] coordinatesComponents)
    {
        var degrees = ConvertToUnsignedRational(coordinatesComponents[0]);
        var minutes = ConvertToUnsignedRational(coordinatesComponents[1]);
        var seconds = ConvertToUnsignedRational(coordinatesComponents[2]);

        // Example: the components 48/1, 30/1 and 36/1 give 48 + 30/60 + 36/3600 = 48.51 degrees.
        return degrees + minutes / 60 + seconds / 3600;
    }

    private static double ConvertToUnsignedRational(ulong value)
    {
        // The low 32 bits are the numerator and the high 32 bits the denominator. For example,
        // 0x0000_0002_0000_0003 gives 3 / 2 = 1.5.
        return (value & 0xFFFF_FFFF) / (double)((value & 0xFFFF_FFFF_0000_0000) >> 32);
    }

    #endregion
}

/*
 * Provides the types an associated-document navigator works with: event arguments whose new
 * location is computed only when read, parameters for showing a position, a holder for
 * interpolating between two location rows, and the navigator interface. The extension method
 * connects the interpolation holder to the interface. It resolves the interpolated row against the
 * navigator's host document and passes the resulting location to the interface's own
 * IndicatePosition.
 */
using System;
using System.Diagnostics;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.UI.Documents.Association
{
    public class PositionChangedEventArgs : EventArgs
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Location NewLocation
        {
            get
            {
                // The location is fetched on first read and cached. If the delegate returns null,
                // it runs again on the next read. Without a delegate, the property stays null.
                if(_NewLocation == null && GetLoactionAction != null)
                    _NewLocation = GetLoactionAction();

                return _NewLocation;
            }
        }
        Func<Location> GetLoactionAction = null;
        Location _NewLocation = null;

        public PositionChangedEventArgs(Func<Location> getLoactionAction)
        {
            GetLoactionAction = getLoactionAction;
        }
    }

    public class AssociationLocationIndicateParameters
    {
        /// <summary>
        /// Only derived classes can set this value. The base class never assigns it, so it stays
        /// false unless a subclass changes it.
        /// </summary>
        public bool CenterAlways {get;protected set;}
    }

    public enum TextAssociationLocationHighlightMode {Character, Word, Line, Section}

    public class TextAssociationLocationIndicateParameters : AssociationLocationIndicateParameters
    {
        public TextAssociationLocationHighlightMode HighlightMode { get; set; }
    }

    public class DocumentAssociationInterpolationPoint
    {
        public LocationTableRow StartPoint;
        public LocationTableRow EndPoint;
        /// <summary>
        /// Each instance gets its own temporary row, which serves as the target for the
        /// interpolated value.
        /// </summary>
        public LocationTableRow InterpolatedPoint = LocationTableRow.ForTemporaryUse();
        public float InterpolationFactor;

        public DocumentAssociationInterpolationPoint(LocationTableRow startPoint, LocationTableRow endPoint)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }
    }

    public interface IAssociatedDocumentNavigation
    {
        event EventHandler<PositionChangedEventArgs> PositionChanged;

        // get the current position inside the document. If there is something currently playing or animating
        // this should be the position where it is.
        Location GetCurrentPosition();
        Location GetDocumentStartPosition();
        Location GetDocumentEndPosition();

        // Indicate position is meant for the case that the navigator is NOT the primary document navigator, 
        // that means, when dealing with associated documents (e.g. documents associated with a (main) transcript document)
        bool IndicatePosition(Location location, AssociationLocationIndicateParameters parameters);
        DocumentViewerHost DocumentViewerHost { get; }

        bool InitializeInterpolationPoint(DocumentAssociationInterpolationPoint interpolationPoint, Location documentHostLocation);
        bool InterpolatePoint(DocumentAssociationInterpolationPoint interpolationPoint);
        bool StopPlaying();
    }

    public static class AssociatedDocumentNavigationExtension
    {
        public static bool IndicatePosition(this IAssociatedDocumentNavigation navigator, DocumentAssociationInterpolationPoint interpolationPoint, AssociationLocationIndicateParameters parameters)
        {
            // If GetEntry finds no entry for the host document, location becomes null. The method
            // then returns false without calling the navigator's IndicatePosition, because the &&
            // short-circuits.
            var location = interpolationPoint.InterpolatedPoint.GetEntry(navigator.DocumentViewerHost.Document)?.Location;
            return location != null && navigator.IndicatePosition(location, parameters);                
        }
    }
}

using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf.Provider;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Pdf;

/// <summary>
///                           Device
/// +---------+---------+---------+---------+---------+
/// |                                                 |
/// +   A     +   B     +   C     +   D     +    E    +
/// |                                                 |
/// +---------+---------+---------+---------+---------+
///                           Logical
///
/// +---------+---------+---------+---------+---------+
///                           Page
///
/// +---------+---------+---------+---------+---------+
///                         BoundBox
///
///
/// Device = LogicalToDevice(Logical, Page, BoundBox)
/// Logical = DeviceToLogical(Device, Page, BoundBox)
/// </summary>

public interface IPdfNativePage : IDisposable
{
    double Height { get;  }

    double Width { get;  }

    int Number { get; }

    IPdfProviderPage ProviderPage { get; }

    PdfPageInfo PageInfo { get; }

    /// <summary>
    /// Full page area.
    /// </summary>
    Rect MediaBox { get; }

    /// <summary>
    /// Visible area inside the media box.
    /// </summary>
    Rect CropBox { get; }

    void Load();

    void Unload();

    bool IsLoaded { get; }

    /// <summary>
    /// Maps a whole rectangle to device space for the given device page size.
    /// </summary>
    Rect PageToDevice(Size devicePageSize, Rect pageRect);

    Point PageToDevice(Rect deviceRect, Point pagePoint);

    Point DeviceToPage(Rect deviceRect, Point devicePoint);

    /// <summary>
    /// Transforms a point from Page to Logical coordinates
    /// </summary>
    /// <param name="pagePoint">A point in [Page] space</param>
    /// <returns>The same point transformed to [Logical] space</returns>
    Point PageToLogical(Point pagePoint);

    /// <summary>
    /// Reverse of PageToLogical.
    /// </summary>
    Point LogicalToPage(Point logicalPoint);

    /// <summary>
    /// Number of characters GetText returns.
    /// </summary>
    int TextLength { get; }
    string GetText();

    List<PdfAnnotationModel> GetAnnotations();

    /// <summary>
    /// Returns Rectangles from Page to Logical space
    /// </summary>
    Rect[] GetSelectionRectangles();

    /// <summary>
    /// Character boxes, one per text character in the lookup table.
    /// </summary>
    Rect[] GetCharacterRectangles();

    Rect[] GetImageRectangles();
}

/*
 * Describes one engine-level page: its size, number, rotation, MediaBox and CropBox, and a raw
 * native handle. It also has a Load/Unload lifecycle reported by IsLoaded, conversions between
 * page points and device points within a given device rectangle, and extraction of text,
 * annotations and selection, character and image rectangles. IPdfNativePage exposes this object
 * through its ProviderPage property and adds the logical-space conversions on top of it.
 */
using RENVETIX.ElsaTia.Common.Geometry;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Pdf;

/// <summary>
/// Represents a pure PDF page. Coordinates in PDF Pages are measured from the bottom and left border of the point in the document
///
///                           Device
/// +---------+---------+---------+---------+---------+
/// |                                                 |
/// +   A     +   B     +   C     +   D     +    E    +
/// |                                                 |
/// +---------+---------+---------+---------+---------+
///                           Page
/// +---------+---------+---------+---------+---------+
///
/// Origin --> +---------+---------+---------+---------+---------+
///                     ^                     ^                 |
///                     |                     |                 |
///         bottom + - - - - - - - - - - - - - - +                |
///                     |                     |                 |
///                     |                     |                 |
/// media-size.height   |     CropBox         |                 |
///                     |                     |                 |
/// crop-size.height    |                     |                 |
///                     |                     |                 |
///                     v                     |                 |
///            top + - - - - - - - - - - - - - -+                |
///                     ^                     |     MediaBox    |
///                     |                     |                 |
///                     |                     |                 |
/// crop-size.width     |                     |                 |
///                     |                     |                 |
///                     |                     |                 |
///                     v                     v                 |
///       left + - - - - - - - - - - - - - - - +                 |
///                     ^                     |                 |
///                     |                     |                 |
/// media-size.width    |                     |                 |
///                     |                     |                 |
///                     |                     |                 |
///                     v                     v                 |
///              right + - - - - - - - - - - - - - - - - - - - -+
///
///
/// </summary>

public interface IPdfProviderPage : IDisposable
{
    double Height { get; }

    double Width { get; }

    int Number { get; }

    /// <summary>
    /// Raw native page pointer held as nint with a public setter, so code other than the page
    /// itself can assign the handle.
    /// </summary>
    nint NativePage { get; set; }

    /// <summary>
    /// Quarter-turn enum with indices 0 to 3, not the degree values that PageRotate uses.
    /// </summary>
    PdfPageRotation Rotation { get; }

    Rect MediaBox { get; }

    Rect CropBox { get; }

    void Load();

    void Unload();

    bool IsLoaded { get; }

    /// <summary>
    /// Maps a page point into the supplied device rectangle; DeviceToPage takes the same rectangle
    /// for the inverse mapping.
    /// </summary>
    Point PageToDevice(Rect deviceRect, Point pagePoint);

    Point DeviceToPage(Rect deviceRect, Point devicePoint);

    int TextLength { get; }

    string GetText();

    List<PdfAnnotationModel> GetAnnotations();

    /// <summary>
    /// Returns Rectangles from Page to Logical space
    /// </summary>
    Rect[] GetSelectionRectangles();

    Rect[] GetCharacterRectangles();

    Rect[] GetImageRectangles();
}

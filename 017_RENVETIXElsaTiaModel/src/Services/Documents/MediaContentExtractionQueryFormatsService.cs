/*
 * Declares the abstract service that lists which content extraction formats a medium offers, plus
 * the format objects it returns. A caller passes a Medium and an optional limiting location to the
 * static Execute, which forwards to the session's ExecuteService and returns a read-only
 * collection of MediaContentExtractionFormat values. Each format records the medium, location,
 * base type and scope, and can then be placed in MediaContentExtractionService.Parameters. Image
 * formats add a size, a resolution and an optional source bitmap, with helpers that rescale one
 * side while keeping the aspect ratio.
 */
using System.Windows;
using System.Windows.Media.Imaging;
using System.Collections.Generic;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using static RENVETIX.ElsaTia.Model.Services.Documents.MediaContentExtractionService;

namespace RENVETIX.ElsaTia.Model.Services.Documents
{
  public abstract class MediaContentExtractionQueryFormatsService : ServiceBase<MediaContentExtractionQueryFormatsService.Parameters, IReadOnlyCollection<MediaContentExtractionFormat>>
  {
    public ProjectSession Session { get; }

    protected MediaContentExtractionQueryFormatsService(ProjectSession session)
    {
      Session = session;
    }

    protected override void CheckParameters(Parameters parameters)
    {
      Contract.RequiresNotNull(parameters, nameof(parameters));
      Contract.RequiresNotNull(parameters.Medium, nameof(parameters.Medium));
    }

    public static ServiceResult<MediaContentExtractionQueryFormatsService, IReadOnlyCollection<MediaContentExtractionFormat>> Execute(ProjectSession session, Parameters parameters)
    {
      Contract.RequiresNotNull(session, nameof(session));

      return session.ExecuteService<MediaContentExtractionQueryFormatsService, Parameters, IReadOnlyCollection<MediaContentExtractionFormat>>(parameters);
    }

    public struct Parameters
    {
      public Medium Medium;
      public ILocation LimitingLocation;
      public bool NoUpdate;

      /// <summary>
      /// NoUpdate is not set by this constructor, so it stays false.
      /// </summary>
      public Parameters(Medium medium, ILocation limitingLocation = null)
      {
        Medium = medium;
        LimitingLocation = limitingLocation;
      }
    }
  }

  public class MediaContentExtractionFormat
  {
    public MediaContentExtractionFormatType BaseType { get; }
    public MediaContentExtractionScope Scope { get; }
    public Medium Medium { get; }
    public ILocation LimitingLocation { get; }

    /// <summary>
    /// Without an explicit scope, a format takes the Location scope.
    /// </summary>
    public MediaContentExtractionFormat(Medium medium, ILocation limitingLocation, MediaContentExtractionFormatType baseType) :
      this(medium, limitingLocation, baseType, MediaContentExtractionScope.Location)
    {
    }

    public MediaContentExtractionFormat(Medium medium, ILocation limitingLocation, MediaContentExtractionFormatType baseType, MediaContentExtractionScope scope)
    {
      Medium = medium;
      LimitingLocation = limitingLocation;
      BaseType = baseType;
      Scope = scope;
    }
  }

  public class MediaContentExtractionImageFormat : MediaContentExtractionFormat
  {
    /// <summary>
    /// Resolution is 96 on both axes until it is set.
    /// </summary>
    private double _DpiX = 96;
    private double _DpiY = 96;

    public double Width { get; private set; }
    public double Height { get; private set; }
    public BitmapSource SourceImage { get; set; }

    /// <summary>
    /// Accepts values from 1 to 100000 inclusive and throws ArgumentOutOfRangeException otherwise,
    /// so DpiX cannot be set to zero or a negative value.
    /// </summary>
    public double DpiX
    {
      get { return _DpiX; }
      set
      {
        if (value < 1 || value > 100000)
          throw new System.ArgumentOutOfRangeException();

        _DpiX = value;
      }
    }

    /// <summary>
    /// Same 1 to 100000 range rule as DpiX.
    /// </summary>
    public double DpiY
    {
      get { return _DpiY; }
      set
      {
        if (value < 1 || value > 100000)
          throw new System.ArgumentOutOfRangeException();

        _DpiY = value;
      }
    }

    public MediaContentExtractionImageFormat(Medium medium, ILocation limitingLocation, MediaContentExtractionScope scope, double width, double height) : base(medium, limitingLocation, MediaContentExtractionFormatType.Image, scope)
    {
      Width = width;
      Height = height;
    }

    public MediaContentExtractionImageFormat(Medium medium, ILocation limitingLocation, double width, double height) :
      this(medium, limitingLocation, MediaContentExtractionScope.Location, width, height)
    {
    }

    /// <summary>
    /// Sets both sides as given, without the zero check or aspect-ratio handling of the single-side
    /// methods, and always returns true.
    /// </summary>
    public bool ChangeImageSize(double width, double heigth)
    {
      Width = width;
      Height = heigth;
      return true;
    }

    /// <summary>
    /// Returns false and leaves the size unchanged when the new width is zero. Otherwise the height
    /// is scaled by the same factor: 200 by 100 resized to width 400 becomes 400 by 200. If the old
    /// width or the height was zero, there is no ratio to keep, so the height is set equal to the
    /// new width and the image becomes square.
    /// </summary>
    public bool ChangeImageWidth(double width)
    {
      if (System.Math.Abs(width) < double.Epsilon)
        return false;

      double oldWidth = Width;
      Width = width;
      if (System.Math.Abs(oldWidth) < double.Epsilon || System.Math.Abs(Height) < double.Epsilon)
      {
        Height = width;
      }
      else
      {
        Height = Height * width / oldWidth;
      }
      return true;
    }

    /// <summary>
    /// Mirror of ChangeImageWidth with the axes swapped. For example, 200 by 100 resized to height
    /// 50 becomes 100 by 50, and a zero old height or width yields a square.
    /// </summary>
    public bool ChangeImageHeight(double height)
    {
      if (System.Math.Abs(height) < double.Epsilon)
        return false;

      double oldHeight = Height;
      Height = height;
      if (System.Math.Abs(oldHeight) < double.Epsilon || System.Math.Abs(Width) < double.Epsilon)
      {
        Width = height;
      }
      else
      {
        Width = Width * height / oldHeight;
      }
      return true;
    }
  }

  /// <summary>
  /// Image sequence formats carry no extra data and get the Location scope through the
  /// three-argument base constructor.
  /// </summary>
  public class MediaContentExtractionImageSequenceFormat : MediaContentExtractionFormat
  {
    public MediaContentExtractionImageSequenceFormat(Medium medium, ILocation limitingLocation) :
      base(medium, limitingLocation, MediaContentExtractionFormatType.ImageSequence)
    {
    }
  }
}

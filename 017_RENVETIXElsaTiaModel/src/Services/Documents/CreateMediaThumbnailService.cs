/*
 * Declares the abstract thumbnail service for a page of a medium, along with the fixed pixel sizes
 * its size levels map to. Callers fill Parameters and go through the static Execute, which
 * requires a session and forwards to that session's ExecuteService. Results come back as a
 * ThumbnailServiceResult, which holds the bitmap and a replacement flag. GetPreviewBounds wraps
 * GetPreviewSize in a rectangle whose origin is at 0,0.
 */
using System.Windows;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using System;

namespace RENVETIX.ElsaTia.Model.Services.Documents
{
  public abstract class CreateMediaThumbnailService : ServiceBase<CreateMediaThumbnailService.Parameters, CreateMediaThumbnailService.ThumbnailServiceResult>
  {
    public ProjectSession Session { get; }

    public CreateMediaThumbnailService(ProjectSession session)
    {
      Contract.RequiresNotNull(session, nameof(session));

      Session = session;
    }

    protected override void CheckParameters(Parameters parameters)
    {
      Contract.RequiresNotNull(parameters.Medium, nameof(parameters.Medium));
    }

    public static ServiceResult<CreateMediaThumbnailService, ThumbnailServiceResult> Execute(ProjectSession session, Parameters parameters)
    {
      Contract.RequiresNotNull(session, nameof(session));

      return session.ExecuteService<CreateMediaThumbnailService, Parameters, ThumbnailServiceResult>(parameters);
    }

    public static Rect GetPreviewBounds(ThumbnailSize thumbSize)
    {
      return new Rect(GetPreviewSize(thumbSize));
    }

    /// <summary>
    /// Each level doubles the side of the one before it, from 16 for Small to 512 for Godzilla; for
    /// example, Jumbo gives 256 by 256.
    /// </summary>
    public static Size GetPreviewSize(ThumbnailSize thumbSize)
    {
      switch (thumbSize)
      {
        case ThumbnailSize.Small:
          return new Size(16, 16);
        case ThumbnailSize.Medium:
          return new Size(32, 32);
        case ThumbnailSize.Large:
          return new Size(64, 64);
        case ThumbnailSize.ExtraLarge:
          return new Size(128, 128);
        case ThumbnailSize.Jumbo:
          return new Size(256, 256);
        case ThumbnailSize.Godzilla:
          return new Size(512, 512);
      }

      // Any value outside the listed enum members falls back to the Medium size, 32 by 32.
      return new Size(32, 32);
    }

    public struct Parameters
    {
      public Medium Medium { get; set; }
      public int PageNumber { get; set; }
      public ThumbnailSize ThumbnailSize { get; set; }
      public double PixelsPerInchX { get; set; }
      public double PixelsPerInchY { get; set; }
      public bool AvoidReplacement { get; set; }

      /// <summary>
      /// Returns 96 when the stored value is NaN, infinite or below 1. A field left at 0 therefore
      /// yields 96, while 300 stays 300.
      /// </summary>
      public double GetPixelsPerInchX()
      {
        if (MathExtensions.IsInfinityOrNan(PixelsPerInchX) || PixelsPerInchX < 1)
          return 96;
        return PixelsPerInchX;
      }

      /// <summary>
      /// Same fallback rule as GetPixelsPerInchX, applied to the vertical resolution.
      /// </summary>
      public double GetPixelsPerInchY()
      {
        if (MathExtensions.IsInfinityOrNan(PixelsPerInchY) || PixelsPerInchY < 1)
          return 96;
        return PixelsPerInchY;
      }
    }

    public enum ThumbnailSize
    {
      Small,
      Medium,
      Large,
      ExtraLarge,
      Jumbo,
      Godzilla
    }

    public class ThumbnailServiceResult
    {
      public BitmapSource Bitmap { get; }
      public bool IsReplacement { get; }

      /// <summary>
      /// IsReplacement is false unless the producer passes true.
      /// </summary>
      public ThumbnailServiceResult(BitmapSource bitmap, bool isReplacement = false)
      {
        Bitmap = bitmap;
        IsReplacement = isReplacement;
      }
    }
  }
}

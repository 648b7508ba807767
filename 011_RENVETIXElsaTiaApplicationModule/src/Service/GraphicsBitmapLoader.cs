using System;
using System.Windows.Media.Imaging;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Services.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics.Service
{
	/// <summary>
	/// Reads the bitmap of an image document, turned upright by its stored orientation, for the
	/// viewer and the preview.
	/// </summary>
	internal static class GraphicsBitmapLoader
	{
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// The rotation that turns an image with the given orientation upright (the same mapping
		/// the printing service uses); unknown orientations stay unrotated.
		/// </summary>
		internal static Rotation GetUprightRotation(ProjectSession session, Source source)
		{
			var metaData = MediaMetaDataService.GetMediaMetaData(source, session);
			if (metaData == null)
			{
				return Rotation.Rotate0;
			}

			switch (metaData.GetOrientationOrDefault())
			{
				case BitmapOrientation.LeftBottom:
					return Rotation.Rotate270;
				case BitmapOrientation.BottomRight:
					return Rotation.Rotate180;
				case BitmapOrientation.RightTop:
					return Rotation.Rotate90;
				default:
					return Rotation.Rotate0;
			}
		}

		/// <summary>
		/// Decodes the whole image of the source's medium; the bitmap is frozen, so it stays usable
		/// after the content stream is closed and may pass between threads. Returns null when the
		/// source has no content or the data is no image that WPF decodes.
		/// </summary>
		internal static BitmapSource Load(ProjectSession session, Source source)
		{
			if (session == null || source?.Medium?.CurrentContentHandle == null)
			{
				return null;
			}

			var rotation = GetUprightRotation(session, source);
			var bitmap = new BitmapImage();
			try
			{
				session.GetContentReadAccess(source.Medium).WithContentReadStreamDo(stream =>
				{
					bitmap.BeginInit();
					bitmap.CreateOptions = BitmapCreateOptions.IgnoreColorProfile;
					bitmap.CacheOption = BitmapCacheOption.OnLoad;
					bitmap.StreamSource = stream;
					bitmap.Rotation = rotation;
					bitmap.EndInit();
				});
			}
			catch (NotSupportedException e)
			{
				Log.Warn(e, "The image content cannot be decoded.".NlsNeutral());
				return null;
			}
			catch (ArgumentException e)
			{
				Log.Warn(e, "The image content cannot be decoded.".NlsNeutral());
				return null;
			}

			bitmap.Freeze();
			return bitmap;
		}
	}
}

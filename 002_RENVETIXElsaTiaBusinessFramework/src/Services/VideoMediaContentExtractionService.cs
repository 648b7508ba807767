/*
 * Extracts up to three still frames (first, middle, last) from a video medium for an
 * image-sequence extraction format. The time range comes from the format's multimedia location
 * when it has one. Otherwise it is the document's full presentation duration, with 6900 ms trimmed
 * from each end for clips longer than 13800 ms. Media recorded as failed return null, and decoding
 * errors add the medium to the failed-load list shared through the session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Imaging;
using MediaFoundation;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Video;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Services
{
	public class VideoMediaContentExtractionService : MediaContentExtractionService
	{
		#region constructors

		public VideoMediaContentExtractionService( ProjectSession sesison )
			: base( sesison )
		{
		}

		#endregion

		#region overrides for MediaContentExtractionService

		/// <summary>
		/// Capable only for an image-sequence format whose medium is existing video with content.
		/// </summary>
		protected override ServiceMerit InternalQueryMerit( Parameters parameters )
		{
			MediaContentExtractionFormat? format = parameters.Format;
			if ( format is null )
			{
				return ServiceMerit.Uncapable;
			}

			Medium? medium = format.Medium;
			if ( medium is null || !medium.HasContent || medium.MediaType != MediaContentType.Video )
			{
				return ServiceMerit.Uncapable;
			}

			ServiceMerit result = ServiceMerit.Uncapable;
			MediaContentExtractionFormatType formatType = format.BaseType;
			if ( formatType == MediaContentExtractionFormatType.ImageSequence )
			{
				result = ServiceMerit.Normal;
			}

			return result;
		}

		protected override MediaContentExtractionResult? InternalExecute( Parameters parameters )
		{
			MediaContentExtractionFormat? format = parameters.Format;
			// Format is not null-checked here; InternalExecute relies on InternalQueryMerit having
			// refused a null format.
			Medium medium = format.Medium;

			MediaContentExtractionResult? result = null;
			MediaContentExtractionFormatType formatType = format.BaseType;
			if ( formatType == MediaContentExtractionFormatType.ImageSequence )
			{
				if (LoadFailed(format.Medium))
				{
					return null;
				}
				try
				{
					// ExtractBitmap returns an empty array, not null, when no document,
					// presentation info or content is found, so the result then holds zero
					// bitmaps.
					BitmapSource[]? bitmaps = ExtractBitmap(Session, format);
					if (bitmaps != null)
					{
						result = new MediaContentExtractionResult(format, bitmaps);
					}
				}
				catch (MediaFoundationException)
				{
					result = null;
					SaveLoadFailed(format.Medium);
				}
				catch (Exception ex) when (ex.IsKnownNonCriticalMultimediaException())
				{
					result = null;
					SaveLoadFailed(format.Medium);
				}
			}

			return result;
		}

		private static BitmapSource[]? ExtractBitmap( ProjectSession session, MediaContentExtractionFormat format )
		{
			List<BitmapSource> bitmaps = new();
			int firstMs, lengthMs;
			int lastMs;
			// Without a multimedia location, the range is derived from the first project document
			// whose medium matches.
			if ( format.LimitingLocation is not IMultimediaLocation limitingLocation )
			{
				var document = session.Project.Documents.FirstOrDefault( d => d.Medium == format.Medium );
				if ( document is null )
				{
					return Array.Empty<BitmapSource>();
				}


				PresentationInfo? presInfo = PresentationInfoServices.GetPresentationInfo( document, session );
				if ( presInfo is null )
				{
					return Array.Empty<BitmapSource>();
				}

				firstMs = 0;
				// Converting to int limits the duration to about 24.8 days in milliseconds.
				lengthMs = Convert.ToInt32(presInfo.Duration.Value.TimeSpan.TotalMilliseconds);
				lastMs = lengthMs;
				// for clips longer than twice 6.9 seconds, the first and last 6.9 seconds are not taken into account
				// 6.9 seconds = 6900
				int PLACEHOLDER = 6900;
				// For 20000 ms, the range becomes 6900 to 13100 with a length of 6200. A clip of
				// exactly 13800 ms keeps its full range.
				if (lengthMs > PLACEHOLDER * 2)
				{
					firstMs += PLACEHOLDER;
					lastMs -= PLACEHOLDER;
					lengthMs = lastMs - firstMs;
				}
			}
			else
			{
				// The interval's indices are used directly as milliseconds.
				firstMs = limitingLocation.Interval.FirstIndex;
				lengthMs = limitingLocation.Interval.Length;
				lastMs = limitingLocation.Interval.LastIndex;
			}

			MediaAccessor mediaAccessor = new MediaAccessor(session, format.Medium);
			if ( !mediaAccessor.GetMainAccess().ContentExists() )
			{
				return Array.Empty<BitmapSource>();
			}

			MultimediaContentHandle content = new MediumBasedMultimediaContentHandle( mediaAccessor );


			// extract 3 bitmaps (first, middle and last)
			int count = 3;
			// For the range 6900 to 13100, snapshots fall at 6900, 10000 and 13100. A zero length
			// yields only the first snapshot.
			int step = firstMs;
			AddSnapshotBitmap( ref bitmaps, content, step);

			if ( lengthMs > 0 && count > 1 )
			{
				int stepLength = lengthMs / ( count - 1 );
				for ( int i = 2; i < count; i++ )
				{
					step += stepLength;
					AddSnapshotBitmap( ref bitmaps, content, step );
				}
				step = lastMs;
				AddSnapshotBitmap( ref bitmaps, content, step );

			}

			return bitmaps.ToArray();
		}

		private static void AddSnapshotBitmap( ref List<BitmapSource> bitmaps, MultimediaContentHandle content, int msPosition)
		{
			// Milliseconds are multiplied by 10,000 to give media time, so 6900 ms becomes
			// 69,000,000.
			MediaFoundation.Time position = (MediaFoundation.Time)(long)msPosition * 10_000L;
			VideoSnapshot snapshot = VideoSnapshot.CreateVideoSnapshot( content,position );
			// A snapshot that could not be created is skipped, so the array can hold fewer than
			// three bitmaps.
			if(snapshot != null )
			{
				bitmaps.Add( snapshot.Bitmap );
			}
		}
		#endregion
	}
}

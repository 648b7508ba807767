using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.UI.TranscriptNavigation
{
	/// <summary>
	/// Navigation between a transcript and its multimedia medium, through the transcript's synchro
	/// points. Created and closed by <see cref="TranscriptNavigator"/>.
	/// </summary>
	public sealed class TranscriptNavigationSession : IDisposable
	{
		/// <summary>
		/// The states of a session.
		/// </summary>
		public enum SessionState
		{
			Open,
			Closed
		}

		public TranscriptNavigationSession(Document transcript)
		{
			Contract.RequiresNotNull(transcript, nameof(transcript));
			Transcript = transcript;
		}

		/// <summary>
		/// Gets the transcript (the text document).
		/// </summary>
		public Document Transcript { get; }

		public SessionState State { get; set; }

		/// <summary>
		/// Whether locations are propagated between the two media.
		/// </summary>
		public bool IsSynchronized { get; set; }

		/// <summary>
		/// Whether propagation is suspended for now (for instance while the text is edited).
		/// </summary>
		public bool IsSynchronizationSuspended { get; set; }

		/// <summary>
		/// Why synchronization is suspended; <see cref="UiString.Null"/> when no reason is shown.
		/// </summary>
		public UiString SuspendedReason { get; set; } = UiString.Null;

		public void ClearSuspendedReason()
		{
			SuspendedReason = UiString.Null;
		}

		/// <summary>
		/// Gets the multimedia medium of the transcript.
		/// </summary>
		public Medium MultimediaMedium => Transcript.TranscriptExtension?.MultimediaMedium;

		/// <summary>
		/// Whether the transcript has any valid synchro point.
		/// </summary>
		public bool HasSynchroPoints => GetSynchroPoints().Any();

		/// <summary>
		/// The valid synchro points in the order of the multimedia medium.
		/// </summary>
		private List<SynchroPoint> GetSynchroPoints()
		{
			var synchroPoints = Transcript.TranscriptExtension?.SynchroPoints;
			if (synchroPoints == null) return new List<SynchroPoint>();
			return synchroPoints.Where(each => each.IsValid).OrderBy(each => each.MultimediaStart).ToList();
		}

		/// <summary>
		/// Maps a location of <paramref name="sourceMedium"/> to the other medium: the first and the
		/// last synchro point section that the location overlaps give the start and the end on the
		/// other medium. Returns null when no section matches.
		/// </summary>
		public Tuple<ILocation, ILocation> TransformLocation(Medium sourceMedium, ILocation location)
		{
			if (location is not Location sourceLocation) return null;

			var fromMultimedia = sourceMedium != null && sourceMedium == MultimediaMedium;
			var matches = GetSynchroPoints()
				.Where(each => fromMultimedia
					? sourceLocation is MultimediaLocation && each.MultimediaLocation.Overlaps(sourceLocation)
					: sourceLocation is TextLocation && each.TextLocation.Overlaps(sourceLocation))
				.ToList();
			if (!matches.Any()) return null;

			var first = matches.First();
			var last = matches.Last();
			return fromMultimedia
				? new Tuple<ILocation, ILocation>(first.TextLocation, last.TextLocation)
				: new Tuple<ILocation, ILocation>(first.MultimediaLocation, last.MultimediaLocation);
		}

		/// <summary>
		/// Gets the multimedia start of the section <paramref name="offset"/> sections away from the
		/// section that contains <paramref name="current"/> (-1 = previous, 1 = next), or null when
		/// there is no such section.
		/// </summary>
		public IMultimediaLocation GetAdjacentSectionStart(IMultimediaLocation current, int offset)
		{
			if (current?.Interval == null) return null;

			var synchroPoints = GetSynchroPoints();
			var position = current.Interval.FirstIndex;
			var index = synchroPoints.FindLastIndex(each => each.MultimediaStart <= position);
			var target = index + offset;
			if (target < 0 || target >= synchroPoints.Count) return null;
			return synchroPoints[target].MultimediaLocation;
		}

		public void Dispose()
		{
			State = SessionState.Closed;
		}
	}
}

using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.UI.TranscriptNavigation
{
	/// <summary>
	/// A viewer that takes part in transcript navigation: it shows locations propagated from the
	/// other medium of a transcript and reports its own progress.
	/// </summary>
	public interface ITranscriptSupport
	{
		/// <summary>
		/// Shows the range between the two locations.
		/// </summary>
		void Indicate(ILocation first, ILocation second, bool isForwardSelection = true);

		/// <summary>
		/// Shows the position at the specified progress (0 = start, 1 = end) when no synchro points exist.
		/// </summary>
		void ApproximateIndicate(double normalizedProgress);

		/// <summary>
		/// Gets the current position as progress between 0 (start) and 1 (end).
		/// </summary>
		double GetNormalizedProgress();
	}

	/// <summary>
	/// The text side of a transcript.
	/// </summary>
	public interface ITranscriptTextSupport : ITranscriptSupport
	{
		/// <summary>
		/// Whether the text is being edited; synchronization is suspended meanwhile.
		/// </summary>
		bool IsInEditMode { get; }

		/// <summary>
		/// Gets the location last clicked on.
		/// </summary>
		ITextLocation GetLastLocation();

		/// <summary>
		/// Gets the current selection.
		/// </summary>
		ITextLocation GetSelection();
	}

	/// <summary>
	/// The multimedia side of a transcript.
	/// </summary>
	public interface ITranscriptMultimediaSupport : ITranscriptSupport
	{
		/// <summary>
		/// Whether the player is playing.
		/// </summary>
		bool IsPlaying { get; }

		/// <summary>
		/// Gets the player's current location.
		/// </summary>
		IMultimediaLocation GetCurrentLocation();

		/// <summary>
		/// Performs a player command; returns whether it was handled.
		/// </summary>
		bool PerformPlayer(TranscriptNavigator.MediaControl control);
	}
}

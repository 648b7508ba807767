/*
 * Relays position and playback from one document to its partners in synchronized location tables.
 * Editors register navigation and play callbacks keyed by document. PropagateLocation and Play ask
 * the repository for the source's synchronized states and call the partner's callback, skipping
 * partners without one. Desynchronization, edit mode and open/close tracking go to the same
 * repository, whose flags decide which partners receive calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.Association;

namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.Services
{
	public class TranscriptNavigator : ITranscriptNavigation
	{
		protected TranscriptAssociationStateRepository Repository { get; }
		/// <summary>
		/// One callback per document: registering again replaces the earlier one, and removal of an
		/// absent key is a no-op.
		/// </summary>
		private Dictionary<Document, Action<ILocation, ILocation>> NavigationActions = new Dictionary<Document, Action<ILocation, ILocation>>();
		private Dictionary<Document, Action<ILocation>> PlayActions = new Dictionary<Document, Action<ILocation>>();
		private Dictionary<Document, Action> PauseActions = new Dictionary<Document, Action>();


		public TranscriptNavigator(TranscriptAssociationStateRepository repository) {
			Contract.RequiresNotNull(repository, nameof(repository));
			Repository = repository;
		}
	
		public void RegisterNavigationCallback(Document document, Action<ILocation, ILocation> action) {
			Contract.RequiresNotNull(document, nameof(document));
			Contract.RequiresNotNull(action, nameof(action));
			NavigationActions[document] = action;
		}

		public void UnregisterNavigationCallback(Document document) {
			Contract.RequiresNotNull(document, nameof(document));
			NavigationActions.Remove(document);
		}	

		public void RegisterPlayCallback(Document document, Action<ILocation> action) {
			Contract.RequiresNotNull(document, nameof(document));
			Contract.RequiresNotNull(action, nameof(action));
			PlayActions[document] = action;
		}

		public void UnregisterPlayCallback(Document document) {
			Contract.RequiresNotNull(document, nameof(document));
			PlayActions.Remove(document);
		}

		/// <summary>
		/// Removes the navigation and play callbacks in one call, typically when a document's
		/// editor goes away.
		/// </summary>
		public void UnregisterCallbacks(Document document)
		{
			Contract.RequiresNotNull(document, nameof(document));
			NavigationActions.Remove(document);
			PlayActions.Remove(document);
		}

		/// <summary>
		/// For each synchronized table containing the source, GetLocationRowInterval maps the
		/// location onto a start row and an end row. The partner's locations in those two rows
		/// become the target range. Example: a video position between rows 3 and 4 sends the
		/// transcript's row 3 and row 4 locations as start and end.
		/// </summary>
		public void PropagateLocation(Document sourceDocument, ILocation location) {
			Contract.RequiresNotNull(sourceDocument, nameof(sourceDocument));
			Contract.RequiresNotNull(location, nameof(location));

			foreach (TranscriptAssociationState each in Repository.GetSynchronizedStates(sourceDocument)) {
				Tuple<LocationTableRow, LocationTableRow> interval = each.LocationTable.GetLocationRowInterval(sourceDocument, location);

				// A location outside the table skips only this state; propagation continues
				// to every remaining synchronized state.
				if (interval.Item1 == null || interval.Item2 == null) continue;

				// The partner entry is the first entry in the row that does not belong to the
				// source document.
				LocationTableRowEntry startTargetEntry = interval.Item1.Entries.FirstOrDefault(e => !ReferenceEquals(e.Document, sourceDocument));
				ILocation startTargetLocation = startTargetEntry.Location;
				ILocation endTargetLocation   = interval.Item2.Entries.FirstOrDefault(e => !ReferenceEquals(e.Document, sourceDocument)).Location;

				// The partner is taken from the start row entry; a partner with no registered
				// callback is likewise skipped.
				NavigationActions.TryGetValue(startTargetEntry.Document, out var action);
				if (action == null) continue;
				action.Invoke(startTargetLocation, endTargetLocation);
			}
		}

		/// <summary>
		/// The partner is the first related document other than the source; its callback is invoked
		/// with null, not with the location argument.
		/// </summary>
		public void Play(Document sourceDocument, ILocation location) {
			Contract.RequiresNotNull(sourceDocument, nameof(sourceDocument));

			foreach (TranscriptAssociationState each in Repository.GetSynchronizedStates(sourceDocument)) {
				Document targetDocument = each.LocationTable.RelatedDocuments.FirstOrDefault(each2 => !ReferenceEquals(each2, sourceDocument));
				PlayActions.TryGetValue(targetDocument, out var action);
				if (action == null) continue;
				action.Invoke(null);
			}
		}

		/// <summary>
		/// Null is a no-op. Only synchronized active states are touched, and the set passed back
		/// holds that table's transcript and multimedia so AreAssociated finds the same table.
		/// </summary>
		public void Desynchonize(Document document)
		{
			if (document == null) return;
			foreach (TranscriptAssociationState state in Repository.GetActiveStates(document)) {
				if (state.IsSynchronized) Repository.Desynchonize(new HashSet<Document>() { state.LocationTable.Transcript, state.LocationTable.Multimedia});
			}
		}

		/// <summary>
		/// Edit-mode and open/close state is kept in the repository so that its queries and
		/// StateChanged listeners see it.
		/// </summary>
		public void RegisterEditMode(Document document) {
			Repository.RegisterEditMode(document);
		}

		public void DeregisterEditMode(Document document) {
			Repository.DeregisterEditMode(document);
		}

		public void DocumentOpened(Document document)
		{
			Repository.DocumentOpened(document);
		}

		public void DocumentClosed(Document document)
		{
			Repository.DocumentClosed(document);
		}
	}
}

/*
 * Keeps one TranscriptAssociationState for each location table in a session's project, pairing a
 * multimedia document with its transcript, and answers lookups by table, by document or by
 * document set. The session constructor fills the registry from the project's tables and follows
 * the table collection until the session closes. Activate, Synchonize and their inverses move a
 * state through its active and synchronized flags, keep the ActiveStates subset in step and raise
 * StateChanged. Two separate sets record documents in edit mode and opened documents, and each
 * change to them raises StateChanged with no state attached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.Services
{
	public class TranscriptAssociationStateRepository : IEnumerable<TranscriptAssociationState>
	{
		/// <summary>
		/// Holds one state per registered table; ActiveStates only ever receives states taken from
		/// here and loses them when they leave.
		/// </summary>
		private readonly HashSet<TranscriptAssociationState> Registry;

		/// <summary>
		/// Subset of Registry whose states have IsActive set: Activate adds to it, while Deactivate
		/// and table removal take states out.
		/// </summary>
		private readonly HashSet<TranscriptAssociationState> ActiveStates;
		/// <summary>
		/// Filled by RegisterEditMode with any document, whether or not it belongs to a registered
		/// table.
		/// </summary>
		private HashSet<Document> DocumentInEditMode;
		/// <summary>
		/// Filled by DocumentOpened, which only accepts documents that Contains(Document) finds at
		/// the time of the call.
		/// </summary>
		private HashSet<Document> OpenedDocuments;


		public ProjectUiSession Session { get; }
		/// <summary>
		/// Always raised with a Reset action, so listeners must re-read the whole registry instead
		/// of applying item changes.
		/// </summary>
		public event EventHandler<NotifyCollectionChangedEventArgs> RegistryChanged;

		public event EventHandler<StateEventArgs> StateChanged;

		/// <summary>
		/// Leaves Session null and the registry empty; only the session constructor wires the
		/// handlers that read Session.
		/// </summary>
		internal TranscriptAssociationStateRepository() {
			Registry = new HashSet<TranscriptAssociationState>();
			ActiveStates = new HashSet<TranscriptAssociationState>();
			DocumentInEditMode = new HashSet<Document>();
			OpenedDocuments = new HashSet<Document>();
		}

		internal TranscriptAssociationStateRepository(ProjectUiSession session) : this()
		{
			Contract.RequiresNotNull(session, nameof(session));
			Project project = session.Project;
			Contract.RequiresNotNull(project, nameof(project));

			Session = session;
			// Creates a state for each table already in the project; tables added later arrive
			// through LocationTables_CollectionChanged.
			Registry.UnionWith(project.LocationTables.Select(each => new TranscriptAssociationState(each)));
			// Both handlers are removed in Session_Closed, so after that the registry no longer
			// follows table changes.
			session.Closed += Session_Closed;
			project.LocationTables.CollectionChanged += LocationTables_CollectionChanged;
		}

		private void Session_Closed(object sender, EventArgs e)
		{
			Session.Closed -= Session_Closed;
			Session.Project.LocationTables.CollectionChanged -= LocationTables_CollectionChanged;
		}

		/// <summary>
		/// Reconciles by set difference instead of reading e, so every change action, Reset
		/// included, is handled alike. Example: registry holds A and B, project now holds B and C,
		/// so A's state is cleared and dropped, a state for C is created, and B keeps its state and
		/// flags.
		/// </summary>
		private void LocationTables_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Starts as every registered table; ExceptWith then leaves only those the project no
			// longer contains.
			var locationTablesNotInRegistry = new HashSet<LocationTable>(Registry.Select(each => each.LocationTable));
			locationTablesNotInRegistry.ExceptWith(Session.Project.LocationTables);
			var toRemove = new HashSet<TranscriptAssociationState>();

			foreach (LocationTable each in locationTablesNotInRegistry)
			{
				// Flags are cleared before removal so code still holding the state object sees it
				// as inactive and unsynchronized.
				TranscriptAssociationState state = Registry.First(s => ReferenceEquals(s.LocationTable, each));
				state.IsActive			= false;
				state.IsSynchronized	= false;
				toRemove.Add(state);
			}

			ActiveStates.ExceptWith(toRemove);
			Registry.ExceptWith(toRemove);

			var newEntries = new HashSet<LocationTable>(Session.Project.LocationTables);
			newEntries.ExceptWith(Registry.Select(each => each.LocationTable));
			
			// UnionWith enumerates this lazy query once; the later Any() only tests whether
			// newEntries had any tables.
			IEnumerable<TranscriptAssociationState> newStates = newEntries.Select(each => new TranscriptAssociationState(each));
			Registry.UnionWith(newStates);

			// Listeners are notified only when membership actually changed.
			if (toRemove.Any() || newStates.Any())
			{
				OnRegistryChanged();
			}
		}

		protected virtual void OnRegistryChanged() {
			var args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
			RegistryChanged?.Invoke(this, args);
		}

		protected virtual void OnStateChanged(TranscriptAssociationState state)
		{
			StateChanged?.Invoke(this, new StateEventArgs(state));
		}
		
		protected virtual void OnStateChanged(StateEventArgs arguments)
		{
			StateChanged?.Invoke(this, arguments);
		}

		public bool Contains(LocationTable locationTable)
		{
			return Registry.Any(each => ReferenceEquals(each.LocationTable, locationTable));
		}

		public bool Contains(Document document) {
			return Registry.Any(
				each => ReferenceEquals(each.LocationTable.Multimedia, document)
					|| ReferenceEquals(each.LocationTable.Transcript, document));
		}

		/// <summary>
		/// Takes the first match in HashSet order, which is unspecified when a document belongs to
		/// several tables; GetAllState returns every match.
		/// </summary>
		public TranscriptAssociationState GetState(Document document)
		{
			return Registry.FirstOrDefault(
				each => ReferenceEquals(each.LocationTable.Multimedia, document)
					|| ReferenceEquals(each.LocationTable.Transcript, document));
		}

		/// <summary>
		/// Takes the first synchronized table listing the source, copies its related documents and
		/// removes the source, leaving the partner. Example: related documents video and transcript
		/// with source video yield the transcript.
		/// </summary>
		public Document GetSynchonizationTarget(Document sourceDocument) {
			var list = new List<Document>(Registry.Where(each => each.IsSynchronized && each.LocationTable.RelatedDocuments.Contains(sourceDocument)).Select(each => each.LocationTable).FirstOrDefault().RelatedDocuments);
			list.Remove(sourceDocument);
			return list.FirstOrDefault();
		}

		public IEnumerable<TranscriptAssociationState> GetSynchronizedStates(Document sourceDocument)
		{
			// Lazy query, so results reflect Registry when the caller enumerates.
			return Registry.Where(each => each.IsSynchronized && each.LocationTable.RelatedDocuments.Contains(sourceDocument));
		}

		public IEnumerable<TranscriptAssociationState> GetAllState(Document document) {
			Contract.RequiresNotNull(document, nameof(document));
			return Registry.Where(
				each => ReferenceEquals(each.LocationTable.Multimedia, document)
					|| ReferenceEquals(each.LocationTable.Transcript, document));
		}

		public TranscriptAssociationState GetState(LocationTable locationTable) {
			Contract.RequiresNotNull(locationTable, nameof(locationTable));
			return Registry.FirstOrDefault(each => ReferenceEquals(each.LocationTable, locationTable));
		}

		public TranscriptAssociationState GetState(ISet<Document> documents) {
			Contract.RequiresNotNull(documents, nameof(documents));
			return Registry.FirstOrDefault(each => each.LocationTable.AreAssociated(documents));
		}

		/// <summary>
		/// Searches ActiveStates only, so a table that was never activated does not match.
		/// </summary>
		public TranscriptAssociationState GetActiveState(Document document) {
			Contract.RequiresNotNull(document, nameof(document));
			return ActiveStates.FirstOrDefault(each => each.LocationTable.RelatedDocuments.Contains(document));
		}

		public List<TranscriptAssociationState> GetActiveStates(Document document) {
			Contract.RequiresNotNull(document, nameof(document));
			return ActiveStates.Where(each => each.LocationTable.RelatedDocuments.Contains(document)).ToList();
		}

		/// <summary>
		/// Does nothing when an active state already matches the set or no registered table does;
		/// otherwise flags one state, stores it and notifies once.
		/// </summary>
		public void Activate(ISet<Document> documents) {
			if (ActiveStates.Any(each => each.LocationTable.AreAssociated(documents))) return;
			TranscriptAssociationState state = Registry.FirstOrDefault(each => each.LocationTable.AreAssociated(documents));
			if (state == null) return;
			state.IsActive = true;
			ActiveStates.Add(state);
			OnStateChanged(state);
		}

		/// <summary>
		/// Clearing IsSynchronized here means deactivation also ends any synchronization.
		/// </summary>
		public void Deactivate(ISet<Document> documents) {
			TranscriptAssociationState state = ActiveStates.FirstOrDefault(each => each.LocationTable.AreAssociated(documents));
			if (state == null) return;		
			state.IsActive = false;
			state.IsSynchronized = false;
			ActiveStates.Remove(state);
			OnStateChanged(state);
		}

		/// <summary>
		/// Only an active state can become synchronized; a call on an already synchronized state
		/// raises no event.
		/// </summary>
		public void Synchonize(ISet<Document> documents) {
			TranscriptAssociationState state = ActiveStates.FirstOrDefault(each => each.LocationTable.AreAssociated(documents));
			if (state == null) return;
			if (state.IsSynchronized) return;
			state.IsSynchronized = true;
			OnStateChanged(state);
		}

		public void Desynchonize(ISet<Document> documents) {
			TranscriptAssociationState state = ActiveStates.FirstOrDefault(each => each.LocationTable.AreAssociated(documents));
			if (state == null || !state.IsSynchronized) return;
			state.IsSynchronized = false;
			OnStateChanged(state);
		}

		public IEnumerator<TranscriptAssociationState> GetEnumerator() {
			return Registry.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return Registry.GetEnumerator();
		}

		/// <summary>
		/// A transcript is checked directly. A multimedia document counts only when every table
		/// using it has its transcript in edit mode. Example: a video linked to T1 and T2 with only
		/// T1 registered gives false.
		/// </summary>
		public bool IsTranscriptInEditMode(Document document) {
			TranscriptAssociationState transcriptState = Registry.FirstOrDefault(each => ReferenceEquals(each.LocationTable.Transcript, document));

			if (transcriptState is { }) {
				return DocumentInEditMode.Contains(transcriptState.LocationTable.Transcript);
			}

			TranscriptAssociationState sourceState = Registry.FirstOrDefault(each => ReferenceEquals(each.LocationTable.Multimedia, document));

			// A document in no table reports false even when it was passed to RegisterEditMode.
			if ( sourceState == null) return false;

			var lst = Registry.Where(each => ReferenceEquals(each.LocationTable.Multimedia, document)).ToList();
			return lst.Any() && lst.All(s => DocumentInEditMode.Contains(s.LocationTable.Transcript));
		}

		/// <summary>
		/// Repeated registration is ignored and raises nothing; the event carries a null State
		/// because it concerns no single table.
		/// </summary>
		public void RegisterEditMode(Document document) {
			if (DocumentInEditMode.Contains(document)) return;
			DocumentInEditMode.Add(document);
			OnStateChanged(new StateEventArgs());
		}

		public void DeregisterEditMode(Document document) {
			if (!DocumentInEditMode.Contains(document)) return;
			DocumentInEditMode.Remove(document);
			OnStateChanged(new StateEventArgs());
		}

		public void DocumentOpened(Document document) {
			// Documents outside every table and repeated opens are ignored without an event.
			if (!Contains(document) || OpenedDocuments.Contains(document)) return;
			OpenedDocuments.Add(document);
			OnStateChanged(new StateEventArgs());
		}

		public void DocumentClosed(Document document) {
			if (!Contains(document) || !OpenedDocuments.Contains(document)) return;
			OpenedDocuments.Remove(document);
			OnStateChanged(new StateEventArgs());
		}

		/// <summary>
		/// Checks every table, returning true as soon as the opposite side of any table containing
		/// the document is open.
		/// </summary>
		public bool IsPartnerDocumentOpen(Document document) {
			foreach (TranscriptAssociationState each in Registry) {
				if (ReferenceEquals(each.LocationTable.Multimedia, document) && OpenedDocuments.Contains(each.LocationTable.Transcript)) return true;	
				if (ReferenceEquals(each.LocationTable.Transcript, document) && OpenedDocuments.Contains(each.LocationTable.Multimedia)) return true;
			}
			return false;
		}

		/// <summary>
		/// State stays null for edit-mode and open/close notifications.
		/// </summary>
		public class StateEventArgs : EventArgs {
			public StateEventArgs() {
				State = null;
			}

			public StateEventArgs(TranscriptAssociationState state) {
				State = state;
			}

			public TranscriptAssociationState State { get; }
		}
	}
}

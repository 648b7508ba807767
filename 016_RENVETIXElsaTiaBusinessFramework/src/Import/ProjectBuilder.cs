using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Graph;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.BusinessFramework.Text.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.ProjectImport;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.Security;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import;

/// <summary>
/// Builds a new project from the entities that <see cref="BundleModelProcessor"/> reads out of an
/// exchange bundle. Entities are kept under their exchange ids, so that codings, note references,
/// links and set members find what they name; references to entities of later sections (notes)
/// wait until those sections are processed.
/// </summary>
public class ProjectBuilder : IDisposable
{
	private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

	private readonly ApplicationSession AppSession;

	private readonly string DesiredProjectName;

	/// <summary>
	/// Binary contents of the bundle pass through here before they migrate into the project.
	/// </summary>
	private readonly TemporaryContentLibrary TemporaryLibrary = new TemporaryContentLibrary();

	/// <summary>
	/// The names of the users of the bundle, under their exchange ids.
	/// </summary>
	private readonly Dictionary<Guid, string> UserNames = [];

	/// <summary>
	/// The project's entities under the ids of the exchange entities they were made from.
	/// </summary>
	private readonly Dictionary<Guid, Entity> Entities = [];

	private readonly List<Action> PendingCaseOrVariableGroupActions = [];

	/// <summary>
	/// Entities with the ids of the notes that they refer to; the memos exist once the notes are
	/// processed.
	/// </summary>
	private readonly List<(Entity Entity, Guid[] NoteIds)> PendingNoteRefs = [];

	/// <summary>
	/// The groups made for variable values, under "variable: value", so that documents with the same
	/// value share one group.
	/// </summary>
	private readonly Dictionary<string, DocumentGroup> VariableValueGroups = [];

	private EntityNameValidator NameValidator;

	private User OriginalCurrentUser;

	public ProjectBuilder(ApplicationSession appSession, ProjectBundle projectBundle, string desiredProjectName)
	{
		Contract.RequiresNotNull(appSession, nameof(appSession));
		Contract.RequiresNotNull(projectBundle, nameof(projectBundle));

		AppSession = appSession;
		ProjectBundle = projectBundle;
		DesiredProjectName = desiredProjectName;
		MediaContentConverter = new MediaContentConverter(this);
	}

	#region Properties

	public ProjectBundle ProjectBundle { get; }

	public ProjectSession ProjectSession { get; private set; }

	public Project CurrentProject => ProjectSession?.Project;

	/// <summary>
	/// The work unit of the <see cref="Execute"/> call that is running; null outside of one.
	/// </summary>
	public WorkUnit CurrentWorkUnit { get; private set; }

	public MediaContentConverter MediaContentConverter { get; }

	/// <summary>
	/// The warnings about what could not be imported.
	/// </summary>
	public Logger Logger { get; } = new Logger();

	/// <summary>
	/// Sources whose media are missing are imported without them instead of being dropped.
	/// </summary>
	public bool ContinueOnMissingContent { get; set; }

	/// <summary>
	/// Descriptions of the media that were not found.
	/// </summary>
	public List<string> MissingMediaDescriptions { get; } = [];

	public ProjectImportExceptionHandlerResult LastProjectImportExceptionHandlerResult { get; set; }

	private User CurrentUser => ProjectSession.CurrentUser;

	#endregion

	#region Work

	/// <summary>
	/// Runs the action in a work unit of the application session. Inside a running work unit the
	/// action joins it. Without validation the unit's sanity check is switched off, because the model
	/// is incomplete while sections are read.
	/// </summary>
	public void Execute(Action<WorkUnit> action, bool validate)
	{
		Contract.RequiresNotNull(action, nameof(action));

		if (CurrentWorkUnit != null)
		{
			action(CurrentWorkUnit);
			return;
		}

		AppSession.ExecuteWork(wu =>
		{
			if (!validate)
				wu.RequestedSanityCheck = WorkUnit.SanityCheck.None;

			CurrentWorkUnit = wu;
			try
			{
				action(wu);
			}
			finally
			{
				CurrentWorkUnit = null;
			}
		});
	}

	public void ExecuteWithoutValidation(Action<WorkUnit> action) => Execute(action, false);

	#endregion

	#region Project and users

	/// <summary>
	/// Creates the project (once): under the desired name, else under the bundle's name, with the
	/// bundle's creation and modification data.
	/// </summary>
	public void EnsureProjectCreated(QDPXProject qdpxProject, Action signalCreating)
	{
		if (ProjectSession != null)
			return;

		signalCreating?.Invoke();

		var name = string.IsNullOrWhiteSpace(DesiredProjectName) ? qdpxProject?.Name : DesiredProjectName;
		var created = qdpxProject is { HasCreationInfo: true } ? qdpxProject.CreationDateTime : DateTime.Now;
		DateTime? modified = qdpxProject is { HasModifiedInfo: true } ? qdpxProject.ModifiedDateTime : null;

		ExecuteWithoutValidation(wu =>
		{
			ProjectSession = ProjectImportHelper.CreateAndAddProjectSession(wu, AppSession, null, name,
				session => null,
				created, session => qdpxProject is { HasCreationInfo: true } ? GetUser(qdpxProject.CreatingUser, session) : null,
				modified, session => qdpxProject is { HasModifiedInfo: true } ? GetUser(qdpxProject.ModifyingUser, session) : null);
		});

		// While the project is built, entities belong to its owner.
		OriginalCurrentUser = ProjectSession.CurrentUser;
		ProjectSession.CurrentUser = CurrentProject.Owner ?? OriginalCurrentUser;
		NameValidator = new EntityNameValidator(CurrentProject);
	}

	public void RegisterUser(string name, Guid guid)
	{
		UserNames[guid] = name;
	}

	/// <summary>
	/// The user of the exchange id: a registered user under its name, the current user for an empty
	/// id.
	/// </summary>
	private User GetUser(Guid id, ProjectSession session = null)
	{
		session ??= ProjectSession;
		if (id == Guid.Empty)
			return session.CurrentUser;

		UserNames.TryGetValue(id, out var name);
		return ProjectImportHelper.GetUser(name ?? id.ToString("D".NlsNeutral()), id, session);
	}

	/// <summary>
	/// Every user of the bundle becomes a user of the project, also one that created nothing.
	/// </summary>
	public void ConsolidateUsers(WorkUnit wu)
	{
		if (!UserNames.Any())
		{
			Logger.RegisterNoUsersSpecified();
			return;
		}

		foreach (var id in UserNames.Keys)
			GetUser(id);
	}

	/// <summary>
	/// The exchange format has no password: the project gets the hash of the empty password.
	/// </summary>
	public void ConsolidatePasswordhash(WorkUnit wu)
	{
		var hash = PasswordHelper.GetProjectPasswordHash(CurrentProject.Id, string.Empty);
		StoreProjectPasswordAction.ChangePasswordHash(AppSession, wu, ProjectSession.CurrentLibrary, hash);
	}

	public void DropProjectSession()
	{
		ProjectSession = null;
	}

	/// <summary>
	/// Properties of a new entity taken from its exchange counterpart: name, creator and dates. The
	/// id is kept when no entity of the project has it yet.
	/// </summary>
	private ProjectImportEntityProperties PropertiesFor(QDPXEntity qdpxEntity)
	{
		var properties = new ProjectImportEntityProperties(key => key == null ? CurrentUser : GetUser(Guid.Parse(key)))
		{
			TextualId = qdpxEntity.Name,
		};
		if (qdpxEntity.Guid != Guid.Empty && !Entities.Values.Any(e => e.Id == qdpxEntity.Guid))
			properties.Guid = qdpxEntity.Guid;
		if (qdpxEntity.CreatingUser != Guid.Empty)
		{
			properties.AuthorKey = qdpxEntity.CreatingUser.ToString("D".NlsNeutral());
			properties.CreatorKey = properties.AuthorKey;
		}
		if (qdpxEntity.HasCreationInfo)
			properties.SetCreated(qdpxEntity.CreationDateTime);
		if (qdpxEntity.HasModifiedInfo)
		{
			properties.ModifierKey = qdpxEntity.ModifyingUser.ToString("D".NlsNeutral());
			properties.SetModified(qdpxEntity.ModifiedDateTime);
		}
		return properties;
	}

	private void Register(QDPXEntity qdpxEntity, Entity entity)
	{
		if (qdpxEntity.Guid != Guid.Empty)
			Entities[qdpxEntity.Guid] = entity;
	}

	private T EntityFor<T>(Guid id) where T : Entity => Entities.TryGetValue(id, out var entity) ? entity as T : null;

	private void AddDescription(Entity entity, string description)
	{
		if (!string.IsNullOrWhiteSpace(description))
			ImportCodebookAction.AddComment(ProjectSession, CurrentWorkUnit, entity, description);
	}

	#endregion

	#region Codes

	/// <summary>
	/// A code of the codebook becomes a code of the project; nested codes carry their path in the
	/// name, as the codebook import names them.
	/// </summary>
	public void AddCode(CodeModel code)
	{
		var tag = ImportCodebookAction.CreateNewCode(ProjectSession, code, NameValidator, CurrentWorkUnit);
		Entities[code.Id] = tag;
		if (code.NoteRefIds.Any())
			PendingNoteRefs.Add((tag, code.NoteRefIds.ToArray()));
	}

	/// <summary>
	/// The code sets of the codebook become code groups.
	/// </summary>
	public void AddCodeGroups(CodebookModel codebook)
	{
		ImportCodebookAction.AddCodeGroups(ProjectSession, codebook, NameValidator, CurrentWorkUnit);
	}

	#endregion

	#region Sources and quotations

	/// <summary>
	/// The source becomes a document with the medium that was retrieved for it.
	/// </summary>
	public void AddDocument(QDPXSource source)
	{
		var name = string.IsNullOrWhiteSpace(source.Name) ? source.XmlElementName : source.Name;
		var document = new CreateDocumentAction(name, source.Medium, ProjectSession).Execute(CurrentWorkUnit);
		if (document == null)
		{
			Logger.RegisterSourceDroppedByInvalidMedium(source);
			return;
		}

		source.Source = document;
		Register(source, document);
		AddDescription(document, source.Description);
	}

	/// <summary>
	/// The selection becomes a quotation of its source's document at the location its converter
	/// found.
	/// </summary>
	public void AddQuotation(QDPXSelection selection)
	{
		var document = selection.Source?.Document;
		if (document == null)
			return;

		AddQuotationTo(selection, document.DefaultLayer());
	}

	/// <summary>
	/// A selection of a note becomes a quotation of the memo.
	/// </summary>
	public void AddQuotationForMemo(QDPXSelection selection, Memo memo)
	{
		if (memo == null)
			return;

		AddQuotationTo(selection, memo.DefaultLayer());
	}

	private void AddQuotationTo(QDPXSelection selection, Layer layer)
	{
		var location = selection.Location;
		if (location == null)
			return;

		var quotation = new CreateQuotationAction(ProjectSession, layer, location).Execute(CurrentWorkUnit);
		if (quotation == null)
			return;

		selection.Quotation = quotation;
		Register(selection, quotation);
		AddDescription(quotation, selection.Description);
	}

	/// <summary>
	/// Codings of the selection code its quotation with the codes they name.
	/// </summary>
	public void AddCodings(QDPXSelection selection)
	{
		var quotation = selection.Quotation;
		if (quotation == null)
			return;

		var codes = selection.Codings
			.Select(coding => EntityFor<Tag>(coding.CodeId))
			.Where(tag => tag != null)
			.Distinct()
			.Cast<Entity>()
			.ToList();
		if (!codes.Any())
			return;

		new CreateQuotationCodingAction(ProjectSession, new List<Quotation> { quotation }, codes).Execute(CurrentWorkUnit);
	}

	public void AddNoteRefs(QDPXSource source) => AddNoteRefs(source, source.Source);

	public void AddNoteRefs(QDPXSelection selection) => AddNoteRefs(selection, selection.Quotation);

	private void AddNoteRefs(QDPXEntity qdpxEntity, Entity entity)
	{
		if (entity == null || !qdpxEntity.NoteIds.Any())
			return;

		PendingNoteRefs.Add((entity, qdpxEntity.NoteIds.ToArray()));
	}

	/// <summary>
	/// The transcript's sync points link its text document with the multimedia medium.
	/// </summary>
	public void AddAdoc(AuxiliaryADoc adoc)
	{
		var synchroPoints = new List<SynchroPoint>();
		foreach (var syncPoint in adoc.Transcript.SyncPoints)
		{
			if (adoc.ConvertSyncPoint(syncPoint, out var multimediaLocation, out var textLocation))
				synchroPoints.Add(new SynchroPoint(textLocation, multimediaLocation));
		}

		_ = new TranscriptExtension(adoc.TextDocument, adoc.MultimediaMedium, synchroPoints, assignToTextDocument: true);
	}

	/// <summary>
	/// Stores imported content in the temporary library and migrates it into the project as a
	/// medium of the type.
	/// </summary>
	public Medium ImportMedium(MediaContentType mediaContentType, MediaImportComponent importComponent, string fileExtension, bool useLocalLibrary)
	{
		var sourceAccessor = TemporaryLibrary.PrepareMedium(importComponent);
		sourceAccessor.UpdateMedium(null, fileExtension, mediaContentType, null);
		return new MigrateMediumAction(ProjectSession, sourceAccessor, useLocalLibrary).Execute(CurrentWorkUnit)?.Medium;
	}

	#endregion

	#region Notes

	/// <summary>
	/// The note becomes a memo of the project's default type with the medium retrieved for it.
	/// </summary>
	public void AddMemo(QDPXNote note)
	{
		var name = NameValidator.ValidateMemoName(string.IsNullOrWhiteSpace(note.Name) ? note.XmlElementName : note.Name);
		var memo = new Memo(name, CurrentUser, CurrentUser, CurrentProject.DefaultMemoType)
		{
			Medium = note.TextSource.Medium,
		};
		memo.AddLayer(new Layer(null, CurrentUser, CurrentUser));
		CurrentProject.AddMemo(memo);

		note.Memo = memo;
		note.TextSource.Source = memo;
		Register(note, memo);
		AddDescription(memo, note.Description);
	}

	/// <summary>
	/// All memos exist now: the note references read so far become links from the memos.
	/// </summary>
	public void OnNotesSectionProcessed()
	{
		if (!PendingNoteRefs.Any())
			return;

		ExecuteWithoutValidation(wu =>
		{
			foreach (var (entity, noteIds) in PendingNoteRefs)
			{
				var memos = noteIds.Select(EntityFor<Memo>).Where(memo => memo != null).Distinct().Cast<Entity>().ToArray();
				if (memos.Any())
					new LinkAction(ProjectSession, memos, entity).Execute(wu);
			}
		});
		PendingNoteRefs.Clear();
	}

	#endregion

	#region Links, sets and graphs

	/// <summary>
	/// The link joins the entities made for its origin and target.
	/// </summary>
	public void AddLink(QDPXLink link)
	{
		var origin = EntityFor<Entity>(link.OriginGUID);
		var target = EntityFor<Entity>(link.TargetGUID);
		if (origin == null || target == null)
		{
			Logger.RegisterMissingLinkMember(link);
			return;
		}

		new LinkAction(ProjectSession, new[] { origin }, target).Execute(CurrentWorkUnit);
	}

	/// <summary>
	/// A set of sources becomes a document group.
	/// </summary>
	public void AddDocumentGroup(QDPXSet set)
	{
		var documents = set.SourceMemberIds.Select(EntityFor<Document>).Where(d => d != null).Distinct().ToArray();
		var group = new CreateNormalDocumentGroupAction(ProjectSession) { Name = set.Name }.Execute(CurrentWorkUnit);
		if (group == null)
			return;

		if (documents.Any())
			new AddDocumentsToDocumentGroupAction(ProjectSession, group) { Items = documents }.Execute(CurrentWorkUnit);
		Register(set, group);
		AddDescription(group, set.Description);
	}

	/// <summary>
	/// A set of notes becomes a memo group.
	/// </summary>
	public void AddMemoGroup(QDPXSet set)
	{
		var group = ProjectImportHelper.Recreate<MemoGroup>(PropertiesFor(set));
		CurrentProject.AddMemoGroup(group);
		foreach (var memo in set.NoteMemberIds.Select(EntityFor<Memo>).Where(m => m != null).Distinct())
			group.ExplicitEntries.Add(memo);

		Register(set, group);
		AddDescription(group, set.Description);
	}

	/// <summary>
	/// A set whose members are of several kinds becomes a network of its members.
	/// </summary>
	public void CreateAndAddNetworkFor(QDPXSet set)
	{
		var members = set.CodeMemberIds.Concat(set.SourceMemberIds).Concat(set.NoteMemberIds)
			.Select(EntityFor<Entity>)
			.Where(e => e != null)
			.Distinct()
			.ToList();

		var graph = new QDPXGraph(null) { Name = set.Name, Description = set.Description };
		graph.AddVerticesFor(members);
		AddNetworkViews([graph]);
		Logger.RegisterMixedSetSubstitutedByNetwork(set, graph);
	}

	/// <summary>
	/// Each graph becomes a network with a node for each vertex whose entity was imported.
	/// </summary>
	public void AddNetworkViews(IEnumerable<QDPXGraph> graphs)
	{
		foreach (var graph in graphs)
		{
			var networkView = ProjectImportHelper.Recreate<NetworkView>(PropertiesFor(graph));
			CurrentProject.AddNetworkView(networkView);
			graph.Network = networkView;

			var order = 0;
			foreach (var vertex in graph.Vertices)
			{
				var entity = EntityFor<Entity>(vertex.RepresentedGuid);
				if (entity == null)
				{
					Logger.RegisterMissingNetworkViewNode(vertex);
					continue;
				}

				var node = new NetworkViewNode(entity, new ElsaTia.Model.Geometry.Point(vertex.FirstX, vertex.FirstY), order++);
				networkView.Nodes.Add(node);
				vertex.NetworkViewNode = node;
			}

			AddDescription(networkView, graph.Description);
		}
	}

	#endregion

	#region Cases and variables

	public void AddPendingCaseOrVariableGroupAction(Action action)
	{
		PendingCaseOrVariableGroupActions.Add(action);
	}

	/// <summary>
	/// Runs the groupings of cases and variable values that the sections queued.
	/// </summary>
	public void EstablishCaseAndVariableGroups(WorkUnit wu)
	{
		foreach (var action in PendingCaseOrVariableGroupActions)
			action();
		PendingCaseOrVariableGroupActions.Clear();
	}

	/// <summary>
	/// Each case becomes a document group of the documents it names.
	/// </summary>
	public void EstablisGroupsForCases(QDPXProject qdpxProject)
	{
		foreach (var qdpxCase in qdpxProject.Cases)
		{
			var documents = qdpxCase.DocumentIds.Select(EntityFor<Document>).Where(d => d != null).Distinct().ToArray();
			if (!documents.Any())
				continue;

			var group = new CreateNormalDocumentGroupAction(ProjectSession) { Name = qdpxCase.Name }.Execute(CurrentWorkUnit);
			if (group == null)
				continue;

			new AddDocumentsToDocumentGroupAction(ProjectSession, group) { Items = documents }.Execute(CurrentWorkUnit);
			AddDescription(group, qdpxCase.Description);
		}
	}

	/// <summary>
	/// Each variable value of the source puts its document into the group "variable: value".
	/// </summary>
	public void EstablishVariableValueGroupsForDocument(QDPXSource source)
	{
		if (source.Source is not Document document)
			return;

		foreach (var variableValue in source.VariableValues.Where(v => v.Variable != null))
		{
			var groupName = string.Format("{0}: {1}".NlsNeutral(), variableValue.Variable.Name, variableValue.TextualValue);
			if (!VariableValueGroups.TryGetValue(groupName, out var group))
			{
				group = new CreateNormalDocumentGroupAction(ProjectSession) { Name = groupName }.Execute(CurrentWorkUnit);
				if (group == null)
					continue;
				VariableValueGroups[groupName] = group;
			}

			if (!group.AllEntries.Contains(document))
				new AddDocumentsToDocumentGroupAction(ProjectSession, group) { Items = new[] { document } }.Execute(CurrentWorkUnit);
		}
	}

	#endregion

	#region Consolidation

	/// <summary>
	/// Quotations of texts that got neither a name nor a plain text get the text they cover.
	/// </summary>
	public void ConsolidateQuotationNames(WorkUnit wu)
	{
		var sources = new List<ElsaTia.Model.CoreModel.Source>();
		sources.AddRange(CurrentProject.Documents);
		sources.AddRange(CurrentProject.Memos);

		foreach (var source in sources.Where(s => s.Medium?.MediaType == MediaContentType.AText30))
		{
			var quotations = source.Layers.SelectMany(l => l.Quotations)
				.Where(q => string.IsNullOrEmpty(q.Name) && string.IsNullOrEmpty(q.PlainText))
				.ToList();
			if (!quotations.Any())
				continue;

			var contentIterator = new TextContentIterator(ProjectSession.GetTextDocument(source.Medium), false);
			var plainTextRule = new QuotationPlaintextRule(contentIterator);
			foreach (var quotation in quotations.Where(q => contentIterator.Reset(q.Location)))
			{
				plainTextRule.SetNameSource(contentIterator);
				quotation.PlainText = plainTextRule.ConformingName;
				quotation.IsAbbreviated = plainTextRule.IsTruncated;
			}
		}
	}

	/// <summary>
	/// The document and quotation numbers in use become the high-water marks.
	/// </summary>
	public void ConsolidateHighwaterMarks(WorkUnit wu)
	{
		if (CurrentProject.Documents.Any())
			CurrentProject.DocumentHighwaterMark = Math.Max(CurrentProject.DocumentHighwaterMark, CurrentProject.Documents.Max(doc => doc.Number));

		foreach (var document in CurrentProject.Documents)
		{
			var quotations = document.Layers.SelectMany(l => l.Quotations).ToList();
			if (quotations.Any())
				document.QuotationHighwaterMark = Math.Max(document.QuotationHighwaterMark, quotations.Max(q => q.Number));
		}
	}

	/// <summary>
	/// The PDF documents get their document model, which their quotations' locations refer to.
	/// </summary>
	public void ConsolidatePDFLocations(WorkUnit wu)
	{
		foreach (var document in CurrentProject.Documents.Where(d => d.Medium?.MediaType == MediaContentType.PDF))
			new LoadPDFDocumentModelAction(new MediaAccessor(ProjectSession, document.Medium), ProjectSession).Execute(wu);
	}

	/// <summary>
	/// The exchange format carries no stop and go lists, so the project keeps the lists it was
	/// created with.
	/// </summary>
	public void ConsolidateStopLists(WorkUnit wu)
	{
	}

	#endregion

	public void Dispose()
	{
		// The session's own current user is put back once the project is built.
		if (ProjectSession != null && OriginalCurrentUser != null)
			ProjectSession.CurrentUser = OriginalCurrentUser;

		TemporaryLibrary.Dispose();
		GC.SuppressFinalize(this);
	}
}

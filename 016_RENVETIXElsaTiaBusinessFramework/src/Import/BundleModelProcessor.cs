/*
 * Builds a project from the XML model of a project exchange bundle by turning each model element
 * into a QDPX object and passing it to a ProjectBuilder. ProcessProject runs ProcessModel, which
 * reads the project info and then sends each top-level section to its handler in document order;
 * if the work is not canceled, it then consolidates the project. Variable values on cases and
 * sources are bound only to variables already read, so section order matters. Some work is
 * deferred: transcript ADocs are created after all sources of a section, case and variable group
 * work is queued on the builder, and consolidation runs after every section. Cancellation is
 * checked through the optional work client, which also receives the progress and status text.
 */
#region ATLAS.ti Usings

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Graph;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ProjectImport;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Generation;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Export;

#endregion

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import;

// ReSharper disable once ClassTooBig
public class BundleModelProcessor
{
	#region Fields

	/// <summary>
	/// Shared by the codebook and sets handlers: ProcessCodesSection reads codes through it,
	/// ProcessCodeGroup registers code sets on it, and OnSetsSectionProcessed turns its Codebook
	/// into code groups.
	/// </summary>
	private CodebookReader CodebookReader = CodebookReader.ForProjectImport();
	/// <summary>
	/// Last main status passed to SetStatusText, kept so ExtendStatusText can append per-item
	/// counters such as "Processing codes - 3/40".
	/// </summary>
	private string CurrentMainStatus;

	/// <summary>
	/// Run in order inside ConsolidateProject, after high-water marks and before users are
	/// consolidated.
	/// </summary>
	private readonly List<Action> OnConsolidatingProjectActions = [];
	/// <summary>
	/// Recreated at the start of each sources section, filled by ProcessTranscriptSource, and run
	/// after every source of that section has been processed.
	/// </summary>
	private List<Action> PendingSourceActions;

	#endregion

	#region Constructors

	/// <summary>
	/// Only stores its collaborators and sets WorkUnitSize to 100; no reading happens until
	/// ProcessProject is called.
	/// </summary>
	public BundleModelProcessor(ApplicationSession applicationSession, IWorkClient asyncClient, ProjectBundle transferProject, ProjectBuilder builder)
	{
		WorkUnitSize = 100;
		ApplicationSession = applicationSession;
		AsyncClient = asyncClient;
		ProjectBundle = transferProject;
		ProjectBuilder = builder;
	}

	#endregion

	#region Public Properties

	/// <summary>
	///     Gets the <see cref="ApplicationSession" /> instance
	///     supplied by the initial constructor call.
	/// </summary>
	public ApplicationSession ApplicationSession { get; }

	/// <summary>
	///     Gets the <see cref="IWorkClient" /> instance
	///     supplied by the initial constructor call.
	/// </summary>
	public IWorkClient AsyncClient { get; }

	/// <summary>
	///     Gets a value indicating whether processing has been canceled.
	/// </summary>
	public bool Canceled => AsyncClient is not null && AsyncClient.IsCanceled;

	/// <summary>
	///     Sets the number of model objects per unit.<br/>
	///     The default value is <c>100</c>.
	/// </summary>
	public int WorkUnitSize { get; set; }

	/// <summary>
	/// A total of zero or less hides the progress bar, which is how ProcessModel clears it at the
	/// end. Sections pass count * 2 as the total, so section 2 of 5 shows 2 of 10 and all sections
	/// together fill only the first half; finalizing then jumps to 3 of 4.
	/// </summary>
	private void SetProgress(double value, double total, string statusText)
	{
		if (AsyncClient is null)
			return;
		if (total > 0)
		{
			AsyncClient.IsProgressVisible = true;
			AsyncClient.SetProgress(0, total, value);
		}
		else
			AsyncClient.IsProgressVisible = false;
		SetStatusText(statusText);
	}

	/// <summary>
	/// A null or empty text shows UiString.Null, but CurrentMainStatus keeps the raw value, so
	/// later extensions start from an empty prefix.
	/// </summary>
	private void SetStatusText(string statusText)
	{
		if (AsyncClient is null)
			return;
		AsyncClient.StatusText = string.IsNullOrEmpty(statusText) ? UiString.Null : (UiString)statusText;
		CurrentMainStatus = statusText;
	}

	/// <summary>
	/// The delegate is evaluated only when a work client exists, so any counter it increments (such
	/// as ++index in the codes and sources loops) advances only in that case.
	/// </summary>
	private void ExtendStatusText(Func<string> additionalStatusAction)
	{
		if (AsyncClient is null)
			return;
		AsyncClient.StatusText =
			(UiString)string.Format("{0} - {1}".NlsNeutral(), CurrentMainStatus ?? string.Empty, additionalStatusAction());
	}

	#endregion

	#region Project Bundle Processing (Late)

	/// <summary>
	/// Must run before any section handler, because cases and variables are added to the lists of
	/// the QDPXProject created here.
	/// </summary>
	private void ProcessProjectInfo(SSDXElement mainElement)
	{
		QDPXProject = QDPXProject.From(mainElement, ProjectBundle);
	}

	/// <summary>
	/// Called before each known section except Users, and once more after all sections; the
	/// callback lets the builder show the preparing status while it creates the project.
	/// </summary>
	private void EnsureProjectCreated()
	{
		ProjectBuilder.EnsureProjectCreated(QDPXProject,
			() => SetStatusText((string)UiStrings.BundleModelProcessor__Preparing_Project.UiString()));
	}

	/// <summary>
	/// Children not named User are logged and skipped. A user without a GUID attribute throws
	/// InvalidDataException, which ends the whole import. This loop does not check for
	/// cancellation.
	/// </summary>
	private void ProcessUsersSection(SSDXElement sectionElement)
	{
		sectionElement.WithChildElementsDoWhile(userElement =>
		{
			if (!userElement.Name.Equals("User".NlsNeutral()))
			{
				Log.Warn(string.Format("unexpected node ({0}) in {1}", userElement.Name,
					sectionElement.Name));
				return true;
			}
			var userName = userElement.GetStringAttributeNamed("name".NlsNeutral());
			var userGuid = userElement.GetGuidAttribute();
			if (userGuid is null)
				throw new InvalidDataException();
			ProjectBuilder.RegisterUser(userName, userGuid.Value);
			return true;
		});
	}

	/// <summary>
	/// Cases are only collected into QDPXProject.Cases here. Turning them into groups is queued on
	/// the builder rather than done immediately, and the queuing happens even if the loop stopped
	/// on cancellation.
	/// </summary>
	private void ProcessCasesSection(SSDXElement sectionElement)
	{
		sectionElement.WithChildElementsDoWhile(caseElement =>
		{
			if (caseElement.Name.Equals(QDPXCase.XMLElementName))
				ProcessCase(caseElement);
			else
				Log.Warn(string.Format("unexpected node ({0}) in {1}".NlsNeutral(), caseElement.Name,
					sectionElement.Name));
			return !Canceled;
		});
		ProjectBuilder.AddPendingCaseOrVariableGroupAction(() => ProjectBuilder.EstablisGroupsForCases(QDPXProject));
	}

	/// <summary>
	///     <b>Panama case</b> is a <see cref="QDPXCase" /> instance, which has been read from reading an XML exchange.<br />
	///     These <i>Panama cases</i> shall be converted to <see cref="Variable" />
	///     instances by their <see cref="ModelExtensionHost">extension host</see>
	///     ability to add and change <see cref="Variable">Variables</see> via the generic
	///     <see cref="Variable.AddVariableValueAndConvertToOrdinaryVariable">AddVariableValueAndConvertToOrdinaryVariable</see>
	///     method.
	/// </summary>
	/// <param name="caseElement">The XML element representing a <i>Panama case</i></param>
	private void ProcessCase(SSDXElement caseElement)
	{
		// Every Panama case shall be handled as a variable + variable value.

		var newPanamaCase = QDPXCase.From(caseElement, ProjectBundle);

		// Binds each value to a variable that has already been read, so a Variables section that
		// comes later leaves these values unbound.
		ValidateVariableValues(newPanamaCase.VariableValues);

		QDPXProject.Cases.Add(newPanamaCase);
	}

	/// <summary>
	/// Each Codes child becomes a separate ProcessCodesSection pass that reuses the same
	/// CodebookReader; other children are logged and skipped, and cancellation is not checked.
	/// </summary>
	private void ProcessCodeBookSection(SSDXElement sectionElement)
	{
		sectionElement.WithChildElementsDoWhile(codesElement =>
		{
			if (!codesElement.Name.Equals("Codes".NlsNeutral()))
			{
				Log.Warn(string.Format("unexpected node ({0}) in {1}".NlsNeutral(), codesElement.Name,
					sectionElement.Name));
				return true;
			}
			ProcessCodesSection(codesElement);
			return true;
		});
	}

	/// <summary>
	/// The reader first parses the whole codes element. Then, inside one builder work unit, every
	/// code of the resulting codebook is added in traversal order, and the status shows the
	/// position against Codes.Count.
	/// </summary>
	private void ProcessCodesSection(SSDXElement codesElement)
	{
		CodebookReader.InitiateReadCodes(codesElement);
		ProjectBuilder.Execute(wu =>
		{
			var count = CodebookReader.Codebook.Codes.Count;
			var index = 0;
			CodebookReader.Codebook.WithAllCodesDoWhile(code =>
			{
				ExtendStatusText(() => "{0}/{1}".NlsNeutral().FormatUsing(++index, count));
				ProjectBuilder.AddCode(code);
				return true;
			});
		}, false);
	}

	/// <summary>
	/// Runs once, after all sections and only when the import was not canceled, inside a single
	/// work unit. Case and variable groups are established first, then quotation names and
	/// high-water marks, then any registered actions, then users, PDF locations, password hash and
	/// stop lists.
	/// </summary>
	private void ConsolidateProject(WorkUnit wu)
	{
		SetStatusText((string)UiStrings.BundleModelProcessor__Consolidating_Project.UiString());

		ProjectBuilder.EstablishCaseAndVariableGroups(wu);
		ProjectBuilder.ConsolidateQuotationNames(wu);
		ProjectBuilder.ConsolidateHighwaterMarks(wu);
		foreach (var action in OnConsolidatingProjectActions)
			action();
		ProjectBuilder.ConsolidateUsers(wu);
		ProjectBuilder.ConsolidatePDFLocations(wu);
		ProjectBuilder.ConsolidatePasswordhash(wu);
		ProjectBuilder.ConsolidateStopLists(wu);
	}

	/// <summary>
	/// Graphs are collected first and then added in one call within the same work unit. If the loop
	/// stops on cancellation, the graphs collected so far are still added.
	/// </summary>
	private void ProcessGraphsSection(SSDXElement sectionElement)
	{
		ProjectBuilder.Execute(wu =>
		{
			var graphs = new List<QDPXGraph>();
			sectionElement.WithChildElementsDoWhile((graphElement, index, count) =>
			{
				ExtendStatusText(() => "{0}/{1}".NlsNeutral().FormatUsing(index, count));
				if (graphElement.Name.Equals(QDPXGraph.XMLElementName))
					graphs.Add(QDPXGraph.From(graphElement, ProjectBundle));
				else
					Log.Warn(string.Format("unexpected node ({0}) in {1}".NlsNeutral(), graphElement.Name,
						sectionElement.Name));
				return !Canceled;
			});
			ProcessGraphs(graphs);
		}, false);
	}

	private void ProcessGraphs(IEnumerable<QDPXGraph> graphs)
	{
		ProjectBuilder.AddNetworkViews(graphs);
	}

	/// <summary>
	/// Each link is converted and added as soon as it is read; all links share one work unit.
	/// </summary>
	private void ProcessLinksSection(SSDXElement sectionElement)
	{
		ProjectBuilder.Execute(_ =>
		{
			sectionElement.WithChildElementsDoWhile((linkElement, index, count) =>
			{
				ExtendStatusText(() => "{0}/{1}".NlsNeutral().FormatUsing(index, count));
				if (linkElement.Name.Equals(QDPXLink.XMLElementName))
					ProcessLink(linkElement);
				else
					Log.Warn(string.Format("unexpected node ({0}) in {1}".NlsNeutral(), linkElement.Name,
						sectionElement.Name));
				return !Canceled;
			});
		}, false);
	}

	private void ProcessLink(SSDXElement linkElement)
	{
		var newLink = QDPXLink.From(linkElement, ProjectBundle);
		ProjectBuilder.AddLink(newLink);
	}

	/// <summary>
	///     Processes the receiving instance's underlying <see cref="ProjectExchange.ProjectBundle" />
	///     instance handling the user generated contense of the bundle's <see cref="XmlModel" />.
	///     Returns <c>null</c> if processing has been canceled.
	/// </summary>
	/// <seealso cref="ProjectExchange.ProjectBundle.XmlModel" />
	public RENVETIX.ElsaTia.Model.CoreModel.Project ProcessProject()
	{
		// The handler receives the session getter, the main body and a delegate that drops the
		// session. The body returns false when canceled so that consolidation is skipped. Its
		// result is stored on the builder for later inspection.
		ProjectBuilder.LastProjectImportExceptionHandlerResult = ProjectImportExceptionHandler
				.TerminateProjectSessionOnExceptionDuring(ApplicationSession, () => ProjectBuilder.ProjectSession,
					() =>
					{
						ProcessModel();
						if (Canceled is false)
							ProjectBuilder.Execute(ConsolidateProject, false);
						return !Canceled;
					},
					() =>
					{
						ProjectBuilder.DropProjectSession();
					}
				)
			;
		// Cancellation discards the whole partially built project session and returns null instead
		// of a half-imported project.
		if (Canceled)
		{
			ProjectBuilder.DropProjectSession();

			return null;
		}
		return ProjectBuilder.CurrentProject;
	}

	/// <summary>
	/// Sections are handled in the order they appear in the bundle, not in a fixed order. Unknown
	/// section names are only logged. Each handler reports progress as index out of count * 2.
	/// </summary>
	private void ProcessModel()
	{
		// The cancel command is enabled only when the client supports cancellation at all.
		if (AsyncClient is not null &&
		    AsyncClient.IsCancelable)
			AsyncClient.IsCancelEnabled = true;
		ProjectBundle.WithXmlModelRootElementDo(rootElement =>
		{
			// The project info is read in a unit without validation, before any section, so that
			// QDPXProject exists for the case and variable handlers.
			ProjectBuilder.ExecuteWithoutValidation(wu => { ProcessProjectInfo(rootElement); });
			rootElement.WithChildElementsDoWhile((sectionElement, index, count) =>
			{
				switch (sectionElement.Name)
				{
					case "Users":
						SetProgress(index, count * 2, (string)UiStrings.Global__Processing_Users.UiString());
						ProcessUsersSection(sectionElement);
						break;
					case "CodeBook":
						EnsureProjectCreated();
						SetProgress(index, count * 2, (string)UiStrings.Global__Processing_Codes.UiString());
						ProcessCodeBookSection(sectionElement);
						break;
					case "Variables":
						EnsureProjectCreated();
						SetProgress(index, count * 2, (string)UiStrings.BundleModelProcessor__Processing_Variables.UiString());
						ProcessVariablesSection(sectionElement);
						break;
					case "Cases":
						EnsureProjectCreated();
						SetProgress(index, count * 2, (string)UiStrings.BundleModelProcessor__Processing_Cases.UiString());
						ProcessCasesSection(sectionElement);
						break;
					case "Sources":
						EnsureProjectCreated();
						SetProgress(index, count * 2, (string)UiStrings.BundleModelProcessor__Processing_Sources.UiString());
						ProcessSourcesSection(sectionElement);
						break;
					case "Notes":
						EnsureProjectCreated();
						SetProgress(index, count * 2, (string)UiStrings.BundleModelProcessor__Processing_Notes.UiString());
						ProcessNotesSection(sectionElement);
						break;
					case "Links":
						EnsureProjectCreated();
						SetProgress(index, count * 2, (string)UiStrings.Global__Processing_Links.UiString());
						ProcessLinksSection(sectionElement);
						break;
					case "Sets":
						EnsureProjectCreated();
						SetProgress(index, count * 2, (string)UiStrings.BundleModelProcessor__Processing_Sets.UiString());
						ProcessSetsSection(sectionElement);
						break;
					case "Graphs":
						EnsureProjectCreated();
						SetProgress(index, count * 2, (string)UiStrings.BundleModelProcessor__Processing_Graphs.UiString());
						ProcessGraphsSection(sectionElement);
						break;
					default:
						SetProgress(index, count * 2, (string)UiStrings.Global__Processing_Data.UiString());
						NLogLogger.Warn(string.Format("unhandled model section: {0}", sectionElement.Name));
						break;
				}
				return !Canceled;
			});
			// Makes sure a project exists even when the bundle contains only a Users section, only
			// unknown sections, or no sections at all.
			if (Canceled is false)
				EnsureProjectCreated();
			if (Canceled is false)
				SetProgress(3, 4, (string)UiStrings.Global__Finalizing_Project.UiString());
		});
		// Hides the progress bar in every case, including after cancellation.
		SetProgress(0, -1, (string)UiString.Null);
	}

	/// <summary>
	/// Each note gets its own work unit without validation. The builder is told the section is done
	/// even if the loop stopped on cancellation.
	/// </summary>
	private void ProcessNotesSection(SSDXElement sectionElement)
	{
		sectionElement.WithChildElementsDoWhile((noteElement, index, count) =>
		{
			ExtendStatusText(() => "{0}/{1}".NlsNeutral().FormatUsing(index, count));
			ProjectBuilder.ExecuteWithoutValidation(_ =>
			{
				if (noteElement.Name.Equals("Note".NlsNeutral()))
					ProcessNote(noteElement);
				else
					Log.Warn(string.Format("unexpected node ({0}) in {1}".NlsNeutral(), noteElement.Name,
						sectionElement.Name));
			});
			return !Canceled;
		});
		OnNotesSectionProcessed();
	}

	/// <summary>
	/// The medium is retrieved first, and a note without one is dropped with a warning. Only after
	/// its text source passes validation is the memo added, followed by its quotations.
	/// </summary>
	private void ProcessNote(SSDXElement noteElement)
	{
		var newNote = QDPXNote.From(noteElement, ProjectBundle);
		ProjectBuilder.MediaContentConverter.RetrieveAndApplyMediumForNote(newNote);
		if (newNote.Medium is null)
		{
			Log.Warn("Source Media invalid".NlsNeutral());
			return;
		}
		if (ValidateNoteSource(newNote) is false)
			return;
		ProjectBuilder.AddMemo(newNote);
		EstablishQuotationsForNote(newNote);
	}

	/// <summary>
	/// A note without a text source is accepted as is. A source without plain text is rejected only
	/// when it has selections, and the drop is logged; otherwise its plain-text selections are
	/// converted to quotations.
	/// </summary>
	private bool ValidateNoteSource(QDPXNote note)
	{
		var source = note.TextSource;
		if (source is null)
			return true;
		if (source.HasPlainText is false)
		{
			if (source.Selections.Any())
			{
				Logger.RegisterTextSourceDroppedByMissingPlainText(source);
				return false;
			}
			return true;
		}
		source.SelectionToQuotationConverter.PerformConvertions<QDPXPlainTextSelection>();
		return true;
	}

	/// <summary>
	/// ProcessNote calls this only after AddMemo. Each selection becomes a quotation attached to
	/// note.Memo and gets its codings and note references.
	/// </summary>
	private void EstablishQuotationsForNote(QDPXNote note)
	{
		var source = note.TextSource;
		if (source is null)
			return;
		source.WithAllSelectionsDo(selection =>
		{
			ProjectBuilder.AddQuotationForMemo(selection, note.Memo);
			ProcessAttachedLinks(selection);
		});
	}

	private void OnNotesSectionProcessed()
	{
		ProjectBuilder.OnNotesSectionProcessed();
	}

	/// <summary>
	/// All sets share one work unit. Code groups are added afterwards through
	/// OnSetsSectionProcessed, which also runs after cancellation.
	/// </summary>
	private void ProcessSetsSection(SSDXElement sectionElement)
	{
		ProjectBuilder.Execute(_ =>
		{
			sectionElement.WithChildElementsDoWhile((setElement, index, count) =>
			{
				ExtendStatusText(() => "{0}/{1}".NlsNeutral().FormatUsing(index, count));
				if (setElement.Name.Equals(QDPXSet.XMLElementName))
					ProcessSet(setElement);
				else
					Log.Warn(string.Format("unexpected node ({0}) in {1}".NlsNeutral(), setElement.Name,
						sectionElement.Name));
				return !Canceled;
			});
			OnSetsSectionProcessed();
		}, false);
	}

	/// <summary>
	/// Skipped when no codebook has been read, for example when the bundle has no CodeBook section;
	/// the code sets registered by ProcessCodeGroup are added as groups here.
	/// </summary>
	private void OnSetsSectionProcessed()
	{
		if (CodebookReader.Codebook is null)
			return;
		ProjectBuilder.Execute(_ => ProjectBuilder.AddCodeGroups(CodebookReader.Codebook), false);
	}

	/// <summary>
	/// Sorts a set by the kinds of members it has. A set with no members is logged and dropped.
	/// Only codes gives a code group, only sources a document group, and only notes a memo group.
	/// Any mix of two or three kinds becomes a network.
	/// </summary>
	private void ProcessSet(SSDXElement setElement)
	{
		var newSet = QDPXSet.From(setElement, ProjectBundle);
		var hasCodeMembers = newSet.CodeMemberIds.Any();
		var hasSourceMembers = newSet.SourceMemberIds.Any();
		var hasNoteMembers = newSet.NoteMemberIds.Any();
		if (hasCodeMembers is false && hasSourceMembers is false && hasNoteMembers is false)
		{
			Logger.RegisterEmptyGroupNotImported(newSet);
			return;
		}
		if (hasCodeMembers && !hasSourceMembers && !hasNoteMembers)
		{
			ProcessCodeGroup(newSet, setElement);
			return;
		}
		if (!hasCodeMembers && hasSourceMembers && !hasNoteMembers)
		{
			ProcessDocumentGroup(newSet);
			return;
		}
		if (!hasCodeMembers && !hasSourceMembers && hasNoteMembers)
		{
			ProcessMemoGroup(newSet);
			return;
		}
		//1. Codes + Sources => Custom Network
		//2. Codes + Notes => Custom Network
		//3. Codes + Sources + Notes => Custom Network
		//4. Sources + Notes => Custom Network

		ProcessMixedSet(newSet);
	}

	/// <summary>
	/// The code set is only registered with the reader; the group itself is created later in
	/// OnSetsSectionProcessed.
	/// </summary>
	private void ProcessCodeGroup(QDPXSet set, SSDXElement setElement)
	{
		CodebookReader.InitiateReadCodeSet(set.Guid, set.Name, set.Description, set.CodeMemberIds);
	}

	private void ProcessDocumentGroup(QDPXSet set)
	{
		ProjectBuilder.AddDocumentGroup(set);
	}

	private void ProcessMemoGroup(QDPXSet set)
	{
		ProjectBuilder.AddMemoGroup(set);
	}

	private void ProcessMixedSet(QDPXSet set)
	{
		ProjectBuilder.CreateAndAddNetworkFor(set);
	}

	/// <summary>
	/// Works in two passes. First every source element is read and its variable values are bound.
	/// Then transcripts are inserted into the list, every source is processed, and finally the
	/// deferred ADoc actions run. Sources read before a cancellation still go through the second
	/// pass.
	/// </summary>
	private void ProcessSourcesSection(SSDXElement sourcesElement)
	{
		PendingSourceActions = [];
		var newSources = new List<QDPXSource>();
		sourcesElement.WithChildElementsDoWhile(sourceElement =>
		{
			QDPXSource newSource = null;
			if (sourceElement.Name.Equals(QDPXTextSource.XMLElementName))
				newSource = RetrieveTextSource(sourceElement);
			else if (sourceElement.Name.Equals(QDPXPictureSource.XMLElementName))
				newSource = RetrievePictureSource(sourceElement);
			else if (sourceElement.Name.Equals(QDPXPDFSource.XMLElementName))
				newSource = RetrievePDFSource(sourceElement);
			else if (sourceElement.Name.Equals(QDPXAudioSource.XMLElementName))
				newSource = RetrieveAudioSource(sourceElement);
			else if (sourceElement.Name.Equals(QDPXVideoSource.XMLElementName))
				newSource = RetrieveVideoSource(sourceElement);
			else
				Log.Warn("unexpected node (" + sourceElement.Name + ") in " + sourcesElement.Name);
			if (newSource is not null)
			{
				ValidateVariableValues(newSource.VariableValues);
				newSources.Add(newSource);
			}
			return !Canceled;
		});
		// Must run before ProcessSources, because transcripts exist only inside their multimedia
		// sources until they are inserted here.
		RestructureSources(ref newSources);
		ProcessSources(newSources);
		foreach (var action in PendingSourceActions)
			action();
	}

	/// <summary>
	/// Iterates a snapshot, because inserting transcripts into the live list during enumeration
	/// would throw.
	/// </summary>
	private void RestructureSources(ref List<QDPXSource> sources)
	{
		foreach (var source in sources.ToArray())
		{
			RestructureSourcesFor(source, ref sources);
		}
	}

	/// <summary>
	/// Only multimedia sources that have transcripts contribute anything; all other sources are
	/// left where they are.
	/// </summary>
	private void RestructureSourcesFor(QDPXSource source, ref List<QDPXSource> sources)
	{
		if (source is not QDPXMultimediaSource ms || !ms.Transcripts.Any())
			return;
		foreach (var transcript in ms.Transcripts)
		{
			RestructureSourcesFor(transcript, ref sources);
		}
	}

	/// <summary>
	/// A text source counts as a placeholder only when it is the single match by name and content;
	/// none or several matches leave no placeholder. The transcript is inserted right after the
	/// placeholder, or else after its multimedia source. For example, [V, T, B] with a transcript
	/// of V matching T becomes [V, T, transcript, B]. If the target is not in the list, IndexOf
	/// returns -1 and the transcript goes to index 0.
	/// </summary>
	private void RestructureSourcesFor(QDPXTranscriptSource transcript, ref List<QDPXSource> sources)
	{
		var placeholder = sources
			.OfType<QDPXTextSource>()
			.Where(textSource => MayBeTextSourcePlaceholderFor(transcript, textSource))
			.ToArray();

		QDPXTextSource adocPlaceholder = null;
		if (placeholder is [var singlePlaceholder])
			adocPlaceholder = singlePlaceholder;
		transcript.ADoc.PlaceholderTextSource = adocPlaceholder;
		var mediumSource = adocPlaceholder ?? transcript.MultimediaSource as QDPXSource;
		var mediumSourceIndex = sources.IndexOf(mediumSource);
		sources.Insert(mediumSourceIndex + 1, transcript);
	}

	/// <summary>
	/// The names are compared with an ordinal, case-sensitive string equality before the content
	/// check.
	/// </summary>
	private static bool MayBeTextSourcePlaceholderFor(QDPXGenericTextSource originalSource, QDPXTextSource textSource)
	{
		if (originalSource.Name != textSource.Name)
			return false;
		if (!originalSource.ReferencesSameContentAs(textSource))
			return false;
		return true;
	}

	/// <summary>
	/// Before each source, a full garbage collection runs and pending finalizers are awaited.
	/// Sources that fail the plain-text check are skipped without advancing the counter. The
	/// type-specific processors are tried in order until one claims the source, inside that
	/// source's own unit without validation. Cancellation is checked after each source.
	/// </summary>
	private void ProcessSources(IReadOnlyCollection<QDPXSource> sources)
	{
		var count = sources.Count;
		var index = 0;
		foreach (var source in sources)
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
			if (!CheckIfSourceIsProcessibleAndLogWarning(source))
				continue;
			ProjectBuilder.ExecuteWithoutValidation(_ =>
			{
				ExtendStatusText(() => "{0}/{1}".NlsNeutral().FormatUsing(++index, count));
				if (ProcessTextSource(source) is false
				    && ProcessPictureSource(source) is false
				    && ProcessPDFSource(source) is false
				    && ProcessVideoSource(source) is false
				    && ProcessTranscriptSource(source) is false
				    && ProcessAudioSource(source) is false)
					return;
			});
			if (Canceled)
				return;
		}
	}

	/// <summary>
	/// Sources that are not generic text sources always pass; generic text sources go through the
	/// plain-text check.
	/// </summary>
	private bool CheckIfSourceIsProcessibleAndLogWarning(QDPXSource source) =>
		source is not QDPXGenericTextSource genericTextSource || CheckIfTextSourceIsProcessibleAndLogWarning(genericTextSource);

	/// <summary>
	/// A text source without plain text is kept only when it has no selections; otherwise the drop
	/// is logged and it is skipped.
	/// </summary>
	private bool CheckIfTextSourceIsProcessibleAndLogWarning(QDPXGenericTextSource genericTextSource)
	{
		if (genericTextSource.HasPlainText || !genericTextSource.Selections.Any())
			return true;
		Logger.RegisterTextSourceDroppedByMissingPlainText(genericTextSource);
		return false;
	}

	/// <summary>
	/// Each selection becomes a quotation with its codings and note references, and then the note
	/// references of the source itself are added.
	/// </summary>
	private void EstablishQuotationsAndAttachedLinks(QDPXSource source)
	{
		source.WithAllSelectionsDo(selection =>
		{
			ProjectBuilder.AddQuotation(selection);
			ProcessAttachedLinks(selection);
		});
		ProcessAttachedLinks(source);
	}

	/// <summary>
	/// Queued only when the document carries variable values; the queued action runs on the builder
	/// together with the case group work.
	/// </summary>
	private void EstablishVariableValueGroupsForDocument(QDPXSource unspecificSource)
	{
		if (unspecificSource.VariableValues.Any() is false)
			return;
		ProjectBuilder.AddPendingCaseOrVariableGroupAction(() => ProjectBuilder.EstablishVariableValueGroupsForDocument(unspecificSource));
	}

	/// <summary>
	/// Returns false only when the source is not a T1; once the type matches it returns true even
	/// if no document was created.
	/// </summary>
	private bool ProcessSource<T1, T2>(QDPXSource unspecificSource, Action retrieveMediumAction, Action retrieveAlternativeMediumAction = null) where T1 : QDPXSource where T2 : QDPXSelection
	{
		if (unspecificSource is not T1)
			return false;
		ProcessVerifiedSource<T2>(unspecificSource, retrieveMediumAction, retrieveAlternativeMediumAction);
		return true;
	}

	/// <summary>
	/// When an alternative medium exists, the first attempt is strict: a missing medium or any
	/// selection without a location fails it silently, and the alternative is then tried leniently.
	/// Without an alternative, a single lenient attempt is made. For example, a text source whose
	/// primary medium leaves a selection unlocated is retried with the plain-text medium.
	/// </summary>
	private bool ProcessVerifiedSource<T2>(QDPXSource unspecificSource, Action retrieveMediumAction, Action retrieveAlternativeMediumAction = null) where T2 : QDPXSelection
	{
		if (!ValidateSource<T2>(unspecificSource, retrieveMediumAction, createDocumentAnyway: retrieveAlternativeMediumAction == null))
			// For this call the value of createDocumentAnyway must be true since this should be the second try.
			ValidateSource<T2>(unspecificSource, retrieveAlternativeMediumAction, createDocumentAnyway: true);
		return true;
	}

	private bool ValidateSource<T2>(QDPXSource unspecificSource, Action retrieveMediumAction, bool createDocumentAnyway = false)
		where T2 : QDPXSelection
	{
		// A null retrieval action counts as an unavailable medium; otherwise availability means
		// the source has a non-null Medium after retrieval.
		bool RetrieveMediumAndCheckIfAvailable()
		{
			if (retrieveMediumAction is not null)
			{
				retrieveMediumAction();
				return CheckMediumAvailable(unspecificSource);
			}
			return false;
		}

		if (!RetrieveMediumAndCheckIfAvailable())
		{
			// Only the lenient, final attempt reports the drop, so a strict first try that falls
			// back to the alternative is not logged.
			if (createDocumentAnyway)
				LogMediumUnavailable(unspecificSource);
			return false;
		}
		unspecificSource.SelectionToQuotationConverter.PerformConvertions<T2>();
		// Selections are converted before the location check, because unavailable means a
		// selection whose Location is still null after conversion.
		var unavailableSelections = CheckSelectionsAvailable(unspecificSource);
		if (unavailableSelections.Any())
		{
			if (!createDocumentAnyway)
				return false;
			LogUnavailableSelections(unspecificSource, unavailableSelections);
		}
		// We want to do as much as possible!
		ProjectBuilder.AddDocument(unspecificSource);
		// Runs after AddDocument, so quotations and variable groups are created for a document
		// that already exists.
		EstablishQuotationsAndAttachedLinks(unspecificSource);
		EstablishVariableValueGroupsForDocument(unspecificSource);
		return true;
	}

	private bool CheckMediumAvailable(QDPXSource source)
	{
		return source.Medium is not null;
	}

	private void LogMediumUnavailable(QDPXSource source)
	{
		Log.Warn("Source Media invalid".NlsNeutral());
		Logger.RegisterSourceDroppedByInvalidMedium(source);
	}

	/// <summary>
	/// Returns an empty array when the source has no selections; otherwise it returns every
	/// selection whose Location is null.
	/// </summary>
	private QDPXSelection[] CheckSelectionsAvailable(QDPXSource unspecificSource)
	{
		return unspecificSource.Selections.Count() is 0
			? []
			: unspecificSource.Selections.Where(sel => sel.Location is null).ToArray();
	}

	private void LogUnavailableSelections(QDPXSource unspecificSource, QDPXSelection[] selections)
	{
		if (selections.Any())
			Logger.RegisterSelectionsDroppedByInvalidLocations(unspecificSource, selections);
	}
	#region TextSource processing

	private QDPXTextSource RetrieveTextSource(SSDXElement sourceElement)
	{
		return QDPXTextSource.From(sourceElement, ProjectBundle);
	}

	/// <summary>
	/// The cast may be null for other source types, but both lambdas run only after ProcessSource
	/// has confirmed a QDPXTextSource. The plain-text document medium is the fallback for a strict
	/// failure.
	/// </summary>
	private bool ProcessTextSource(QDPXSource unspecificSource)
	{
		var genericTextSource = unspecificSource as QDPXGenericTextSource;
		return ProcessSource<QDPXTextSource, QDPXPlainTextSelection>(unspecificSource,
			() => ProjectBuilder.MediaContentConverter.RetrieveAndApplyMediumFor(genericTextSource, true),
			() => ProjectBuilder.MediaContentConverter.RetrieveAndApplyPlainTextDocumentMediumFor(genericTextSource));
	}

	#endregion TextSource processing

	#region TranscriptSource processing

	/// <summary>
	/// The earlier type check means ProcessSource cannot reject the source, so the ADoc action is
	/// queued whether or not the transcript got its own document.
	/// </summary>
	private bool ProcessTranscriptSource(QDPXSource unspecificSource)
	{
		if (unspecificSource is not QDPXTranscriptSource transcriptSource)
			return false;

		// Create ADoc for MultimediaSource in PendingSourceActions
		if (transcriptSource.CreateOwnDocument &&
		    ProcessSource<QDPXTranscriptSource, QDPXTranscriptSelection>(
				transcriptSource,
				() => ProjectBuilder.MediaContentConverter.RetrieveAndApplyMediumFor(transcriptSource, true)) is false)
			return false;
		// Deferred until every source of the section is processed, so the multimedia source and
		// any placeholder have already been handled.
		PendingSourceActions.Add(() => CreateAdocFor(transcriptSource.ADoc));
		return true;
	}

	/// <summary>
	/// Does nothing when the transcript media are not present; otherwise the ADoc is added in its
	/// own work unit.
	/// </summary>
	private void CreateAdocFor(AuxiliaryADoc adoc)
	{
		if (adoc.TranscriptMediaArePresent is false)
			return;
		ProjectBuilder.Execute(_ => ProjectBuilder.AddAdoc(adoc), false);
	}
	#endregion TranscriptSource processing

	#region PictureSource processing

	private QDPXPictureSource RetrievePictureSource(SSDXElement sourceElement)
	{
		return QDPXPictureSource.From(sourceElement, ProjectBundle);
	}

	/// <summary>
	/// Has no alternative medium, so the single attempt is lenient: a document is created when a
	/// medium exists, and unlocated selections are only logged. The PDF, audio and video processors
	/// below follow the same scheme.
	/// </summary>
	private bool ProcessPictureSource(QDPXSource unspecificSource)
	{
		return ProcessSource<QDPXPictureSource, QDPXPictureSelection>(unspecificSource,
			() => ProjectBuilder.MediaContentConverter.RetrieveAndApplyMediumFor(unspecificSource as QDPXPictureSource, true));
	}

	#endregion PictureSource processing

	#region PDFSource processing

	private QDPXPDFSource RetrievePDFSource(SSDXElement sourceElement)
	{
		return QDPXPDFSource.From(sourceElement, ProjectBundle);
	}

	private bool ProcessPDFSource(QDPXSource unspecificSource)
	{
		return ProcessSource<QDPXPDFSource, QDPXPDFSelection>(unspecificSource,
			() => ProjectBuilder.MediaContentConverter.RetrieveAndApplyMediumFor(unspecificSource as QDPXPDFSource, true));
	}

	#endregion PDFSource processing

	#region AudioSource processing

	private QDPXAudioSource RetrieveAudioSource(SSDXElement sourceElement)
	{
		return QDPXAudioSource.From(sourceElement, ProjectBundle);
	}

	private bool ProcessAudioSource(QDPXSource unspecificSource)
	{
		return ProcessSource<QDPXAudioSource, QDPXAudioSelection>(unspecificSource,
			() => ProjectBuilder.MediaContentConverter.RetrieveAndApplyMediumFor(unspecificSource as QDPXAudioSource, true));
	}

	#endregion AudioSource processing

	#region VideoSource processing

	private QDPXVideoSource RetrieveVideoSource(SSDXElement sourceElement)
	{
		return QDPXVideoSource.From(sourceElement, ProjectBundle);
	}

	private bool ProcessVideoSource(QDPXSource unspecificSource)
	{
		return ProcessSource<QDPXVideoSource, QDPXVideoSelection>(unspecificSource,
			() => ProjectBuilder.MediaContentConverter.RetrieveAndApplyMediumFor(unspecificSource as QDPXVideoSource, true));
	}

	#endregion VideoSource processing

	/// <summary>
	/// At source level only note references are attached; codings are attached per selection in the
	/// overload below.
	/// </summary>
	private void ProcessAttachedLinks(QDPXSource source)
	{
		ProjectBuilder.AddNoteRefs(source);
	}


	private void ProcessAttachedLinks(QDPXSelection selection)
	{
		ProjectBuilder.AddCodings(selection);
		ProjectBuilder.AddNoteRefs(selection);
	}
	#region VariablesValues

	/// <summary>
	/// Each variable is added to QDPXProject.Variables, so only cases and sources read later can
	/// bind their values to it.
	/// </summary>
	private void ProcessVariablesSection(SSDXElement sectionElement)
	{
		sectionElement.WithChildElementsDoWhile(variableElement =>
		{
			if (variableElement.Name.Equals(QDPXVariable.XMLElementName))
				ProcessVariable(variableElement);
			else
				Log.Warn(string.Format("unexpected node ({0}) in {1}".NlsNeutral(), variableElement.Name,
					sectionElement.Name));

			return !Canceled;
		});
	}

	private void ProcessVariable(SSDXElement variableElement)
	{
		var variable = QDPXVariable.From(variableElement, ProjectBundle);

		QDPXProject.Variables.Add(variable);
	}

	private void ValidateVariableValues(IEnumerable<QDPXVariableValue> variableValues)
	{
		foreach (var variableValue in variableValues)
		{
			ValidateVariableValue(variableValue);
		}
	}

	/// <summary>
	/// A value stays unbound when no variable with its id has been read yet, or when the variable's
	/// type differs from the expected type; neither case is logged.
	/// </summary>
	private void ValidateVariableValue(QDPXVariableValue variableValue)
	{
		var foundVariable = QDPXProject.Variables.FirstOrDefault(v => v.Guid == variableValue.VariableId);
		if (foundVariable is null)
			return;
		if (variableValue.ExpectedVariableType != foundVariable.VariableType)
			return;
		variableValue.Variable = foundVariable;
	}

	#endregion VariablesValues
	/// <summary>
	///     Gets the <see cref="Logging.Logger" /> instance of the underlying <see cref="ProjectBuilder" />.
	/// </summary>
	public Logger Logger => ProjectBuilder.Logger;
	#endregion

	#region Class-Level Fields

	/// <summary>
	/// Static logger used for most warnings in this class; the instance logger below is used only
	/// for unhandled model sections.
	/// </summary>
	internal static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
	private readonly NLog.Logger NLogLogger = NLog.LogManager.GetCurrentClassLogger();

	#endregion

	#region Public Methods

	/// <summary>
	/// Null until ProcessProjectInfo runs at the start of ProcessModel; cases and variables are
	/// collected into its lists.
	/// </summary>
	public QDPXProject QDPXProject { get; private set; }

	public ProjectBundle ProjectBundle { get; }

	public ProjectBuilder ProjectBuilder { get; }

	#endregion
}

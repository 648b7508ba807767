/*
 * Runs the object-explorer and document-viewer commands for one project session. The constructor
 * stores a ProjectUiSession and an IUiService, and every command uses them. Most commands pass
 * their input on to a shared service: network views, comments, adding documents, transcripts or
 * new groups. The coding commands all follow one path. They build CreateCodingParameters from
 * quotations or a viewer selection, choose tag names, and get an action from
 * CreateCodingAction.CodingAction. The action then runs inside UiService.ExecuteWork, which is
 * given the undo, caption and completion strings. In vivo coding names its tag from the coded
 * text. Quick coding reuses the session's last-used tags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    /// <summary>
    /// Has no state of its own beyond the session and UI service it is given, so one instance can
    /// serve repeated command calls.
    /// </summary>
    public class CommonCommandsImplementation
    {
        /// <summary>
        /// Source of the project, its tags and the last-used tags; every service call gets this
        /// session.
        /// </summary>
        private readonly ProjectUiSession       Session;
        private readonly IUiService             UiService;
        public CommonCommandsImplementation(
            ProjectUiSession                        session,
            IUiService                              service)
        {
            Session                 = session;
            UiService               = service;
        }
        public void OpenNetworkView(List<Entity> entities)
        {
            // An empty selection opens nothing instead of an empty ad hoc network.
            if (entities.Count > 0)
            {
                DefaultOpenNetworkViewService.OpenAdHocNetwork(Session, entities, UiService);
            }
        }
        public void EditComment(Entity entity, Model.Settings.ProjectSetting<Model.Settings.SimpleValueDictionary> lastWindowPositionSettings)
        {
            // Returns quietly when there is no entity or the instance was built without a session
            // or UI service, so the comment control is never opened half-configured.
            if (entity == null || Session == null || UiService == null)
            {
                return;
            }
            CommentaryControl.EditComment(entity, initialVisible: true, initialExpanded: true, Session, UiService, null, lastWindowPositionSettings);
        }
        public void ConvertToDocument( List<Entity> entities )
        {
            // Memos are gathered from direct selections and from selected memo groups; other
            // entity types are ignored.
            List <Memo> memos = new List<Memo>();
            foreach ( Entity entity in entities )
            {
                if (entity is Memo memo)
                {
                    memos.Add( memo );
                    continue;
                }
                if ( entity is MemoGroup group )
                {
                    // A group adds all of its query elements. A memo selected both directly and
                    // through its group appears twice, because the list is not deduplicated.
                    IEnumerable<Memo> memo_           = group.AllQueryElements;
                    memos.AddRange( memo_ );
                }
            }
            // Documents are added only when at least one memo was collected.
            if ( memos.Any() )
            {
                Helper.AddDocuments( Session, UiService, memos );
            }

        }

        public void OpenAssociatedDocuments(Document multiMedia, Document transcript)
        {
            // The media document and its transcript are passed together so the transcript service
            // can open them as a pair.
            var parameters = new DefaultOpenTranscriptService.Parameters(multiMedia, transcript);
            DefaultOpenTranscriptService.Execute(Session, parameters);
        }
        public void CreateEmptyGroup(EntityType type)
        {
            // Only documents, memos, tags and network views get a group; any other entity type
            // falls through and nothing is created.
            switch (type)
            {
                case EntityType.Document:
                    {
                        // The new group starts with an empty member list.
                        NewGroupService<DocumentGroup, Document>
                            .Execute(
                                Session,
                                new NewGroupService<DocumentGroup, Document>.Parameters<Document>(new List<Document>(), UiService));

                        break;
                    }
                case EntityType.Memo:
                    {
                        NewGroupService<MemoGroup, Memo>
                            .Execute(
                                Session,
                                new NewGroupService<MemoGroup, Memo>.Parameters<Memo>(new List<Memo>(), UiService));
                        break;
                    }
                case EntityType.Tag:
                    {
                        NewGroupService<TagGroup, Tag>
                            .Execute(
                                Session,
                                new NewGroupService<TagGroup, Tag>.Parameters<Tag>(new List<Tag>(), UiService));
                        break;
                    }
                case EntityType.NetworkView:
                    {
                        NewGroupService<NetworkViewGroup, NetworkView>
                            .Execute(
                                Session,
                                new NewGroupService<NetworkViewGroup, NetworkView>.Parameters<NetworkView>(new List<NetworkView>(), UiService));
                        break;
                    }
            }
        }
        public void AddCoding(LocationBasedAnnotationGroup group, DocumentViewerHost host)
        {
            ICommand codingCommand = host.DocumentBusinessLogic.CodingCommand;
            // If the viewer's business logic exposes no coding command, the call does nothing.
            codingCommand?.Execute(group);
        }
        public void CodeInVivo(QuotationAnnotationGroup quotationGroup, DocumentViewerHost host)
        {
            Quotation quotation = quotationGroup.Quotation;
            // A quotation annotation group without a quotation cannot be coded, so the command
            // ends before any work is started.
            if (quotation == null)
            {
                return;
            }
            // The text for the tag name is taken from the viewer's promise for the quotation's
            // location.
            ITextIteratorPromise iteratorPromisse = host.DocumentBusinessLogic.GetTextualContentIteratorPromise(quotation.Location);
            CreateCodingParameters parameters = new CreateCodingParameters(quotation, iteratorPromisse);
            var inVivotags = DetermineInvivoTagNames(parameters, host.Document);
            var action = CreateCodingAction.CodingAction(Session, parameters, inVivotags);
            // Coding runs as a work unit with undo, caption and saving texts; the callback always
            // reports Ok once the action has run.
            UiService.ExecuteWork(
                    false,
                    ApplicationModules.I18N.I18N.UiStrings.ObjectExplorerCommands__CodeInVivo.UiString(),
                    ApplicationModules.I18N.I18N.UiStrings.ObjectExplorerCommands__CodeInVivo.UiString(),
                    ApplicationModules.I18N.I18N.UiStrings.CommonCommandsImplementation__CodeInVivo__Execute_savingChangesText.UiString(),
                    workUnit =>
                   {
                       action.Execute(workUnit);
                       return WorkUnit.WorkOutcome.Ok;
                   });
        }

        public void CodeInVivo(List<Quotation> quotations)
        {
            // An empty list starts no work unit.
            if (!quotations.Any())
            {
                return;
            }

            UiService.ExecuteWork(
                false,
                ApplicationModules.I18N.I18N.UiStrings.ObjectExplorerCommands__CodeInVivo.UiString(),
                ApplicationModules.I18N.I18N.UiStrings.ObjectExplorerCommands__CodeInVivo.UiString(),
                ApplicationModules.I18N.I18N.UiStrings.CommonCommandsImplementation__CodeInVivo__Execute_savingChangesText2.UiString(),
                workUnit =>
                {
                    // All quotations are coded inside one work unit. Each quotation gets its own
                    // in vivo tag name from its own text.
                    foreach (var quotation in quotations)
                    {
                        CodeInVivo(quotation, workUnit);
                    }
                    return WorkUnit.WorkOutcome.Ok;
                });
            
        }

        private void CodeInVivo(Quotation quotation, WorkUnit wu)
        {
            var document = quotation.Document;
            // Quotations with no document are skipped, which leaves the rest of the batch running.
            if (document == null)
            {
                return;
            }

            var medium = document.Medium;
            // The iterator reads the document's medium limited to the quotation's location, so the
            // tag name is drawn only from the quoted text. Its Result is taken before coding
            // continues.
            var textualContentIterator = RENVETIX.ElsaTia.Model.Services.Documents.TextualContentIteratorService.Execute(Session, new TextualContentIteratorService.Parameters()
            {
                Medium = medium,
                LimitingLocation = quotation.Location
            }).Result;
            
            CreateCodingParameters parameters = new CreateCodingParameters(quotation, textualContentIterator);
            var inVivotags = DetermineInvivoTagNames(parameters, document);
            var action = CreateCodingAction.CodingAction(Session, parameters, inVivotags);
            action.Execute(wu);
        }

        public void CodeInVivo(SelectionAnnotationGroup selectionGroup, DocumentViewerHost host)
        {
            // A selection is not yet a quotation, so the parameters get the active layer and a
            // promise of the location. The coding action can then create the quotation there.
            Layer layer = host.Document.ActiveLayer();
            ILocationPromise     locationPromise = host.DocumentBusinessLogic.GetLocationPromise(selectionGroup.Location);
            ITextIteratorPromise iteratorPromisse = host.DocumentBusinessLogic.GetTextualContentIteratorPromise(selectionGroup.Location);
            CreateCodingParameters parameters = new CreateCodingParameters(layer, locationPromise, iteratorPromisse);
            var inVivotags = DetermineInvivoTagNames(parameters, host.Document);
            var action = CreateCodingAction.CodingAction(Session, parameters, inVivotags);
            // Runs through ExecutCoding rather than ExecuteWork directly, so the new quotation can
            // be selected in the viewer afterwards.
            ExecutCoding(
                action, 
                host, 
                ApplicationModules.I18N.I18N.UiStrings.ObjectExplorerCommands__CodeInVivo.UiString(), 
                ApplicationModules.I18N.I18N.UiStrings.ObjectExplorerCommands__CodeInVivo.UiString(),
                ApplicationModules.I18N.I18N.UiStrings.CommonCommandsImplementation__CodeInVivo.UiString());
        }
        public void QuickCoding(List<Quotation> quotations)
        {
            if (!quotations.Any())
            {
                return;
            }
            var lastTags = Session.LastUsedTags;
            // Quick coding applies the session's last-used tags. When none exist, the command ends
            // silently without coding.
            if (lastTags == null || lastTags.Count() == 0)
            {
                return;
            }
            // No text iterator is needed here because existing tag names are reused rather than
            // derived from the text.
            var parameters = new CreateCodingParameters(quotations, TextIteratorPromise.NullIterator);
            var action = CreateCodingAction.CodingAction(Session, parameters, lastTags.ToList());

            UiService.ExecuteWork(
                false,
                ApplicationModules.I18N.I18N.UiStrings.ObjectExplorerCommands__QuickCoding.UiString(),
                ApplicationModules.I18N.I18N.UiStrings.ObjectExplorerCommands__QuickCoding.UiString(),
                ApplicationModules.I18N.I18N.UiStrings.CommonCommandsImplementation__QuickCoding__Execute_savingChangesText.UiString(),
                workUnit =>
                {
                    action.Execute(workUnit);
                    return WorkUnit.WorkOutcome.Ok;
                });
        }
        public void QuickCoding(SelectionAnnotationGroup selectionGroup, DocumentViewerHost host)
        {
            Layer layer = host.Document.ActiveLayer();
            Model.QuotationLocation.ILocation location = selectionGroup.Location;
            ILocationPromise locationPromise = host.DocumentBusinessLogic.GetLocationPromise(selectionGroup.Location);
            ITextIteratorPromise iteratorPromisse = host.DocumentBusinessLogic.GetTextualContentIteratorPromise(selectionGroup.Location);
            CreateCodingParameters parameters = new CreateCodingParameters(layer, locationPromise, iteratorPromisse);
            var lastTags = Session.LastUsedTags;
            // The location and iterator promises are built before this check. If there are no
            // last-used tags, they are dropped unused and nothing is coded.
            if (lastTags == null || lastTags.Count() == 0)
            {
                return;
            }
            var action = CreateCodingAction.CodingAction(Session, parameters, lastTags.ToList());
            ExecutCoding(
                action,
                host,
                ApplicationModules.I18N.I18N.UiStrings.QuotationsManagerViewModel__QuickCodingCommand_Execute.UiString(),
                ApplicationModules.I18N.I18N.UiStrings.QuotationsManagerViewModel__QuickCodingCommand_Execute.UiString(),
                ApplicationModules.I18N.I18N.UiStrings.CommonCommandsImplementation__QuickCoding.UiString());
        }

        private void ExecutCoding(
            CodingAction              action, 
            DocumentViewerHost        host, 
            UiString                  undoUiString,
            UiString                  captionUiString,
            UiString                  doneUiString )
        {
            // The result is captured by the work callback and read only after ExecuteWork returns.
            // If the callback never assigned it, it stays null and no selection change happens.
            QuotationCodingResult result = null;
            UiService.ExecuteWork(
                false,
                undoUiString,
                captionUiString,
                doneUiString,
                wu =>
                {
                    result = action.Execute(wu);
                    return WorkUnit.WorkOutcome.Ok;
                });
            // Only a result that yields a single quotation is selected in the viewer's annotation
            // manager.
            var codintResult = result?.GetSingleQuotation();
            if ( codintResult != null )
            {
                host.AnnotationManager.SelectQuotation( codintResult );
            }
        }

        private List<string> DetermineInvivoTagNames(CreateCodingParameters parameters, Document document)
        {
            // The rule reads the project's tags through a delegate, so it sees the tag set at the
            // time the name is computed. Its maximum name length comes from the coding parameters.
            var tagNamingRule = new TagNamingRule(()=> Session.Project.Tags)
            {
                MaxLength = parameters.InVivoCodeNameLength
            };
            // The preliminary text iterator supplies the raw text that the rule turns into a
            // conforming name.
            tagNamingRule.SetNameSource(parameters.IteratorPromise.GetPreliminaryTextIterator());

            string tagName = tagNamingRule.ConformingName;
            // When the text yields no usable name, for example for a quotation with no text, the
            // document's name is used instead. A quotation in a document named "Interview 1" would
            // then be coded with "Interview 1".
            if (String.IsNullOrEmpty(tagName))
            {
                tagName = document.Name;
            }

            // The result always holds exactly one tag name, as CodingAction expects a list of
            // names.
            return new List<string> { tagName };
        }
    }
}

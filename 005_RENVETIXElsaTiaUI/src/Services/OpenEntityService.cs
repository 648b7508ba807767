/*
 * Routes a request to open one entity to the service that handles its kind. Memos go to the memo
 * editor, quotations to their default action and sources to the document viewer. Tags go to a
 * floating quotation reader, network views to their default opener, and groups and folders to the
 * manager that matches what they contain. InternalQueryMerit decides whether the service applies,
 * CheckParameters rejects a missing entity, and InternalExecute makes a single dispatch on
 * EntityType using the session given to the constructor.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.Services.TextEditing;

namespace RENVETIX.ElsaTia.UI.Services
{
    public class OpenEntityService : ServiceBase<OpenEntityService.Parameters>
    {
        /// <summary>
        /// Carries the single entity to open; a null Entity is rejected by CheckParameters with an
        /// ArgumentNullException.
        /// </summary>
        public record Parameters(Entity Entity);

        /// <summary>
        /// Passed unchanged to every delegated service, and checked for a Closed or Closing state
        /// when merit is queried.
        /// </summary>
        public ProjectSession Session { get; }

        public OpenEntityService(ProjectSession session)
        {
            Session = session;
        }

        protected override void CheckParameters(Parameters parameters)
        {
            if (parameters.Entity == null)
            {
                throw new ArgumentNullException(nameof(parameters.Entity), @"Cannot run open entity service without entity".NlsNeutral());
            }
        }

        /// <summary>
        /// Returns Uncapable when there is no entity or session, or when the session is Closed or
        /// Closing. Otherwise it returns Normal for exactly the seven entity types that
        /// InternalExecute has a branch for, and Uncapable for any other type.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            if (parameters.Entity == null || Session == null ||
                Session.State == SessionState.Closed || Session.State == SessionState.Closing)
            {
                return ServiceMerit.Uncapable;
            }

            return parameters.Entity.EntityType switch
            {
                EntityType.Memo => ServiceMerit.Normal,
                EntityType.Source => ServiceMerit.Normal,
                EntityType.Quotation => ServiceMerit.Normal,
                EntityType.Folder => ServiceMerit.Normal,
                EntityType.Tag => ServiceMerit.Normal,
                EntityType.NetworkView => ServiceMerit.Normal,
                EntityType.Group => ServiceMerit.Normal,
                _ => ServiceMerit.Uncapable
            };
        }

        protected override void InternalExecute(Parameters parameters)
        {
            switch (parameters.Entity.EntityType)
            {
                case EntityType.Memo:
                    // The flags are combined so one call covers a memo that is already open and
                    // one that is not, activating the result either way.
                    EditMemoService.Execute(Session, new EditMemoService.Parameters
                    {
                        Memo = parameters.Entity as Memo,
                        OpenMode = EditTextService.OpenMode.ReturnExisting | EditTextService.OpenMode.OpenNew | EditTextService.OpenMode.Activate
                    });
                    break;
                case EntityType.Quotation:
                    // Marked as mouse initiated and allowed to move focus to the document viewer,
                    // however the open was actually requested.
                    DefaultQuotationActionService.Execute(Session, new DefaultQuotationActionService.Parameters
                    {
                        Quotation = parameters.Entity as Quotation,
                        AllowDocumentViewerToTakeFocus = true,
                        WasMouseInitiated = true
                    });
                    break;
                case EntityType.Source:
                    OpenDocumentService.Execute(Session, new OpenDocumentService.Parameters
                    {
                        Source = parameters.Entity as Source,
                        OpenMode = OpenDocumentService.OpenMode.OpenNewOrReturnExistingAndActivate,
                    });
                    break;
                case EntityType.Group:
                    // Picks the groups manager by the kind of entry the group holds and passes the
                    // group itself as the one entity to show. An entry type other than these four
                    // makes no call.
                    if (parameters.Entity is Group group)
                    {
                        switch (group.EntryType)
                        {
                            case EntityType.Source:
                                OpenDocumentGroupsManagerService.Execute(Session,
                                    new OpenManagerService.Parameters(parameters.Entity));
                                break;
                            case EntityType.Memo:
                                OpenMemoGroupsManagerService.Execute(Session,
                                    new OpenManagerService.Parameters(parameters.Entity));
                                break;
                            case EntityType.Tag:
                                OpenTagGroupsManagerService.Execute(Session,
                                    new OpenManagerService.Parameters(parameters.Entity));
                                break;
                            case EntityType.NetworkView:
                                OpenNetworkViewGroupsManagerService.Execute(Session,
                                    new OpenManagerService.Parameters(parameters.Entity));
                                break;
                        }
                    }
                    break;
                case EntityType.Tag:
                    // Tags open in a floating quotation reader rather than in a manager.
                    OpenQuotationReaderService.Execute(Session, new OpenQuotationReaderService.Parameters
                    {
                        Entity = parameters.Entity as Tag,
                        Floating = true
                    });
                    break;
                case EntityType.NetworkView:
                    DefaultOpenNetworkViewService.Execute(Session,
                        new DefaultOpenNetworkViewService.Parameters(parameters.Entity as NetworkView));
                    break;
                case EntityType.Folder:
                    // Same routing as for groups, but keyed on the folder's ContentType and sent
                    // to the plain managers. The folder becomes the only element of
                    // OpenManagerService.Parameters.Entities.
                    if (parameters.Entity is Folder folder)
                    {
                        switch (folder.ContentType)
                        {
                            case EntityType.Source:
                                OpenDocumentsManagerService.Execute(Session,
                                    new OpenManagerService.Parameters(folder));
                                break;
                            case EntityType.Memo:
                                OpenMemosManagerService.Execute(Session,
                                    new OpenManagerService.Parameters(folder));
                                break;
                            case EntityType.Tag:
                                OpenTagsManagerService.Execute(Session,
                                    new OpenManagerService.Parameters(folder));
                                break;
                            case EntityType.NetworkView:
                                OpenNetworkViewsManagerService.Execute(Session,
                                    new OpenManagerService.Parameters(folder));
                                break;
                        }
                    }
                    break;
            }

        }
    }
}

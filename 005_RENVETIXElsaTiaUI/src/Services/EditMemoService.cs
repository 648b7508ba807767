/*
 * Opens a memo for editing by delegating to OpenDocumentService, and provides static callbacks
 * that text editing uses for deep links, quotation insertion and saving. Parameters holds
 * placement and parent-item options, together with helpers that resolve the floating state and the
 * primary region. InternalExecute forwards only the memo, the UiService and OpenInEditMode. Saving
 * goes through a SaveHelper whose method runs a ModifyMemoAction inside a UI work unit.
 */
using System;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services.DeepLinks;
using RENVETIX.ElsaTia.UI.Services.TextEditing;
using RENVETIX.ElsaTia.UI.Ribbons;

namespace RENVETIX.ElsaTia.UI.Services
{
    public class EditMemoService : ServiceBase<EditMemoService.Parameters>
    {
        public class Parameters
        {
            public Memo Memo;
            public IUiService UiService;
            public bool WasMouseInitiated;

            /// <summary>
            /// Primary item that we are trying to set as a parent for quotation relations. It will not be used as a parent if:
            /// - AuxiliaryRegion is not null since AuxiliaryItem has a preference over PrimaryItem (see EditTextService and MemoPane)
            /// </summary>
            public PrimaryItem ParentPrimaryItem;
            /// <summary>
            /// Primary item that we are trying to set as a parent for quotation relations. PrimaryRegion will be used for ForcedPrimaryRegion property in the AuxiliaryItem
            /// </summary>
            public AuxiliaryItem ParentAuxiliaryItem;

            public FloatingPosition? FloatingPosition;
            public bool? Floating;
            public bool OpenReadOnly;
            public bool OpenFloatingWithCollapsedRibbon;
            public EditTextService.OpenMode OpenMode;

            public bool OpenInEditMode;

            /// <summary>
            /// Defaults to the shared LastWindowPosition setting unless a caller supplies another
            /// one.
            /// </summary>
            public ProjectSetting<SimpleValueDictionary> LastWindowPositionSettings { get; set; } = LastWindowPosition;
            public ICommand ActionButtonCommand { get; set; }
            public UiString ActionButtonHeading { get; set; }

            /// <summary>
            /// Precedence: an explicit Floating value wins, then the primary parent's floating
            /// state, then the auxiliary parent's, and otherwise false. For example, with Floating
            /// null and a floating ParentPrimaryItem the result is true, whatever
            /// ParentAuxiliaryItem says.
            /// </summary>
            internal bool GetShouldFloat()
            {
                if (Floating.HasValue)
                {
                    return Floating.Value;
                }

                if (ParentPrimaryItem != null)
                {
                    return ParentPrimaryItem.IsFloating;
                }

                if (ParentAuxiliaryItem != null)
                {
                    return ParentAuxiliaryItem.IsFloating;
                }
                
                return false;
            }

            /// <summary>
            /// Only a primary parent yields a region; with just an auxiliary parent the result is
            /// null.
            /// </summary>
            internal IPrimaryRegion GetPrimaryRegion()
            {
                if (ParentPrimaryItem != null)
                {
                    return ParentPrimaryItem.Region;
                }

                return null;
            }
        }

        public ProjectUiSession               Session            { get; }
        /// <summary>
        /// A single static setting, identified by a fixed GUID, is shared by every Parameters
        /// instance as its default window-position store.
        /// </summary>
        public static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{CC2D2846-8967-47C0-83BF-0966C1721287}")));

        public EditMemoService(ProjectUiSession               session)
        {
            Contract.RequiresNotNull(session,            nameof(session));

            Session            = session;
        }

        /// <summary>
        /// Memo is required, because both InternalQueryMerit and InternalExecute read it.
        /// </summary>
        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters,                nameof(parameters));
            Contract.RequiresNotNull(parameters.Memo,                nameof(parameters.Memo));
        }

        #region Execution

        public static ServiceResult<EditMemoService> Execute(ProjectSession session, Parameters parameters)
        {
            Contract.RequiresNotNull(session,                nameof(session));

            return session.ExecuteService<EditMemoService, Parameters>(parameters);
        }

        #endregion

        #region Overrides of ServiceBase<EditMemoService,EditMemoService.Parameters>

        /// <summary>
        /// A memo without a medium makes the service Uncapable.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            if (parameters.Memo.Medium == null) return ServiceMerit.Uncapable;
            return ServiceMerit.Normal;
        }

        /// <summary>
        /// The floating, parent-item, read-only and action-button options are not passed on here.
        /// The memo is opened, or an existing view of it is returned and activated, through
        /// OpenDocumentService.
        /// </summary>
        protected override void InternalExecute(Parameters parameters)
        {
            // OpenDocumentService currently takes care of Document and MediaItem but MemoService doesn't
            OpenDocumentService.Execute(Session, new OpenDocumentService.Parameters()
            {
                Source                         = parameters.Memo,
                UiService                      = parameters.UiService,
                OpenMode                       = OpenDocumentService.OpenMode.OpenNewOrReturnExistingAndActivate,
                OpenInEditMode                 = parameters.OpenInEditMode
            });
        }

        #endregion

        /// <summary>
        /// A URL that DeepReference cannot parse is ignored without feedback. A parsed one goes to
        /// the default deep-link action, marked as not mouse-initiated.
        /// </summary>
        public static void OnOpenQuotationLinkHelper(EditTextService.OpenQuotationLinkParameters parameters)
        {
            if (DeepReference.TryCreate(parameters.URL, out var reference))
            {
                DefaultDeepLinkActionService.Execute(parameters.Session, new DefaultDeepLinkActionService.Parameters()
                {
                    Reference      = reference,
                    UiService      = parameters.UiService,
                    WasMouseInitiated = false
                });
            }
        }

        /// <summary>
        /// Only the UiService is passed on, and the string returned by InsertQuotationService is
        /// handed back to the caller unchanged.
        /// </summary>
        public static string OnInsertQuotation(EditTextService.InsertQuotationParameters parameters)
        {
            InsertQuotationService.Parameters csParameters = new InsertQuotationService.Parameters()
            {
                UiService                      = parameters.UiService
            };
            return  parameters.Session.GetService<InsertQuotationService, InsertQuotationService.Parameters>(csParameters).Execute(csParameters);
        }

        /// <summary>
        /// Content that isn't memo content throws ArgumentException, and an unchanged editor gets
        /// DoNotSave. Otherwise the caller receives a save callback bound to this session and
        /// UiService, to be invoked later with the content.
        /// </summary>
        public static EditTextService.RequestSaveResponse OnRequestSaveHelper(EditTextService.RequestSaveParameters saveParameters)
        {
            if (!(saveParameters.Editor.Content is TextEditorMemoContent textEditorContent))
            {
                throw new System.ArgumentException("Wrong Content");
            }
            if (!saveParameters.IsDirty)
            {
                return EditTextService.RequestSaveResponse.DoNotSave;
            }

            SaveHelper saveHelper = new SaveHelper(saveParameters.Session, saveParameters.UiService);
            return EditTextService.RequestSaveResponse.Save(saveHelper.SaveFunction);
        }

        /// <summary>
        /// Captures the session and UiService so that the save callback can still run after
        /// OnRequestSaveHelper has returned.
        /// </summary>
        private class SaveHelper
        {
            readonly IUiService               UiService;
            readonly ProjectSession           Session;

            public SaveHelper(ProjectSession session, IUiService uiService)
            {
                Session            = session;
                UiService          = uiService;
            }

            /// <summary>
            /// The content passed to the callback is checked again and throws ArgumentException if
            /// it isn't memo content. The action then runs inside a UI work unit, where a true
            /// result counts as Ok and false as Skipped.
            /// </summary>
            public void SaveFunction(TextEditorContent content, ITextContents textContents, bool isDirty)
            {
                TextEditorMemoContent textEditorContent = content as TextEditorMemoContent;
                if (textEditorContent == null)
                {
                    throw new System.ArgumentException("Wrong Content");
                }
                ModifyMemoAction action = new ModifyMemoAction(Session, textEditorContent.Memo, textContents);

                UiService.ExecuteWork(true, UiStrings.Global__Save_Memo.UiString(), UiString.Null, (wu) => action.Execute(wu) ? WorkUnit.WorkOutcome.Ok : WorkUnit.WorkOutcome.Skipped);
            }


        }
    }
}

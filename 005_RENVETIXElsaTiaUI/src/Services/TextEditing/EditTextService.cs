using System;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.Model.Text;

namespace RENVETIX.ElsaTia.UI.Services.TextEditing
{
    /// <summary>
    /// Opens a text content in a text editor tool window.
    /// </summary>
    public abstract class EditTextService : ServiceBase<EditTextService.Parameters, EditTextService.ITextMediumEditor>
    {
        /// <summary>
        /// Parameters for the <see cref="EditTextService"/>
        /// </summary>
        public struct Parameters
        {
            /// <summary>
            /// The content to edit.
            /// </summary>
            public TextEditorContent Content;

            /// <summary>
            /// Controls if an existing window for the <see cref="Content"/> should be reused or if
            /// it should be opened in a new window.
            /// If <see cref="EditTextService.OpenMode.Default"/>, the default opening windows logic will be applied.
            /// </summary>
            public EditTextService.OpenMode OpenMode;

            /// <summary>
            /// If not <c>null</c>, the text editor will be opened in the specified <see cref="IPrimaryRegion"/>.
            /// If this value is <c>null</c>,
            /// the active region will be used.
            /// </summary>
            public IPrimaryRegion PreferredRegion;

            /// <summary>
            /// The caption to display.
            /// </summary>
            public UiString Caption;

            /// <summary>
            /// Binds the window title to a binding expression. Use this property instead of Caption if you don't want
            /// the window title to be determined only once but rather bind it to evaluate whenever it is queried.
            /// </summary>
            public Binding CaptionBinding;

            /// <summary>
            /// <see cref="WindowOpenOption"/>
            /// </summary>
            public WindowOpenOption WinOpenOption;

            /// <summary>
            /// Property tells whether the window opens in floating or docked state. Default is <c>false</c> meaning docked.
            /// </summary>
            public bool? Floating;

            /// <summary>
            /// Controls the floating position of the editor window if <see cref="Floating"/> is <c>true</c>.
            /// </summary>
            public FloatingPosition? FloatingPosition;

            /// <summary>
            /// Path to 16x16 pixels icon for the text editor.
            /// </summary>
            public string IconPath;

            /// <summary>
            /// If this member is not <c>null</c> the text editor will try to restore the last window position for this
            /// setting when it is deserialized.
            /// </summary>
            public ProjectSetting<SimpleValueDictionary> LastWindowPositionSettings { get; set; }

            /// <summary>
            /// Additional button that appears near the window title. 
            /// If this property is not null, <see cref="ActionButtonHeading"/> must also be not null.
            /// </summary>
            public ICommand ActionButtonCommand { get; set; }

            /// <summary>
            /// Heading that is shown near window title in case an additional action command is associated with this
            /// window. 
            /// If this property is not null, <see cref="ActionButtonCommand"/> must also be not null.
            /// </summary>
            public UiString ActionButtonHeading { get; set; }

            /// <summary>
            /// Tells the editor whether to have its Ribbon initially collapsed when it is floating. This value
            /// has no effect if <see cref="Floating"/> is <c>false</c>.
            /// </summary>
            public bool OpenFloatingWithCollapsedRibbon;

            /// <summary>
            /// Tells the editor to open in read only mode.
            /// </summary>
            public bool OpenReadOnly;

            /// <summary>
            /// Border brush of the Ribbon contextual tab group.
            /// </summary>
            public Brush RibbonContextualTabGroupBorderBrush { get; set; }

            /// <summary>
            /// Background brush of the Ribbon contextual tab group.
            /// </summary>
            public Brush RibbonContextualTabGroupBackground { get; set; }

            /// <summary>
            /// Foreground brush used for the Ribbon contextual tab group's heading.
            /// </summary>
            public Brush RibbonContextualTabGroupForeground { get; set; }

            /// <summary>
            /// The heading to be shown in the Ribbon contextual tab group's header.
            /// </summary>
            public UiString RibbonContextualTabGroupHeading { get; set; }

            /// <summary>
            /// The background to use for the text editor's ribbon bar and body.
            /// </summary>
            public Brush Background { get; set; }

            /// <summary>
            /// The delegate to invoke when the text editor requests to be saved.
            /// </summary>
            public RequestSaveDelegate OnRequestSave;

            /// <summary>
            /// Indicates whether the text contains paragraph numbers.
            /// </summary>
            public bool HasParagraphNumbers;

            /// <summary>
            /// Indicates whether the text may contain quotations and can perform the commands InsertQUotationAs*.
            /// </summary>
            public bool HasInsertQuotation;

            /// <summary>
            /// The delegate to invoke when a quotation link needs to be opened.
            /// </summary>
            public OpenQuotationLinkDelegate OnOpenQuotationLink;

            /// <summary>
            /// Binds the <see cref="Caption"/> to a binding expression. Use this method instead of Caption if you do not want
            /// the window title to be determined only once but rather bind to it to evaluate whenever it is queried.
            /// </summary>
            public void BindCaption(object source, string path, IValueConverter converter = null)
            {
                // OneWay means the caption follows the source but is never written back.
                // OpenNewEditor uses this binding instead of Caption whenever it is set.
                this.CaptionBinding = new Binding(path)
                {
                    Converter = converter,
                    Mode = BindingMode.OneWay,
                    Source = source
                };
            }
        }

        /// <summary>
        /// Parameters when the <see cref="Parameters.OnRequestSave"/> function is called.
        /// </summary>
        public struct RequestSaveParameters
        {
            /// <summary>
            /// The <see cref="ITextMediumEditor"/> the functions is called for.
            /// </summary>
            public ITextMediumEditor Editor
            {
                get;
            }

            /// <summary>
            /// The session where the <see cref="Editor"/> is hosted.
            /// </summary>
            public ProjectUiSession Session
            {
                get;
            }

            /// <summary>
            /// The <see cref="IUiService"/>.
            /// </summary>
            public IUiService UiService
            {
                get;
            }

            /// <summary>
            /// Indicates whether the <see cref="Editor"/> has been changed.
            /// </summary>
            public bool IsDirty
            {
                get;
            }

            /// <summary>
            /// Indicates whether the <see cref="Editor"/> is closing.
            /// </summary>
            public bool IsClosing
            {
                get;
            }

            /// <summary>
            /// Indicates whether the <see cref="RequestSaveResponse.CancelSave"/> may be set to <c>true</c>.
            /// </summary>
            public bool CanCancel
            {
                get;
            }

            /// <summary>
            /// Creates an instance of this class.
            /// </summary>
            /// <param name="editor">The editor</param>
            /// <param name="session">The session</param>
            /// <param name="uiService">The UI service</param>
            /// <param name="isDirty">Indicates whether the source has been changed.</param>
            /// <param name="isClosing">Indicates whether the editor is closing.</param>
            /// <param name="canCancel">Indicates whether the <see cref="RequestSaveResponse.CancelSave"/> may be set to <c>true</c>.</param>
            public RequestSaveParameters(ITextMediumEditor editor, ProjectUiSession session, IUiService uiService, bool isDirty, bool isClosing, bool canCancel)
            {
                // Clearing the struct first makes every auto-property writable before assignment
                // in the constructor.
                this = new RequestSaveParameters();
                this.Editor = editor;
                this.Session = session;
                this.UiService = uiService;
                this.IsDirty = isDirty;
                this.IsClosing = isClosing;
                this.CanCancel = canCancel;
            }
        }

        /// <summary>
        /// Response when the <see cref="Parameters.OnRequestSave"/> function is called.
        /// </summary>
        public struct RequestSaveResponse
        {
            /// <summary>
            /// The delegate to use for writing the new contents to the medium.
            /// May not be <c>null</c>.
            /// </summary>
            public SaveContentsDelegate SaveFunction;

            /// <summary>
            /// Indicates whether the saving process should be cancelled.
            /// </summary>
            public bool CancelSave;

            /// <summary>
            /// Action that should be taken to not cancel the save operation.
            /// </summary>
            public static RequestSaveResponse Save(SaveContentsDelegate saveFunction)
            {
                Contract.RequiresNotNull(saveFunction, nameof(saveFunction));
                // A non-null save function paired with CancelSave false means the contents will be
                // written.
                return new RequestSaveResponse(false, saveFunction);
            }

            /// <summary>
            /// Action that should be taken to cancel the save operation.
            /// </summary>
            public static readonly RequestSaveResponse Cancel = new RequestSaveResponse(true, null);

            /// <summary>
            /// Action that should be taken to not write the contents without cancelling the save operation.
            /// </summary>
            public static readonly RequestSaveResponse DoNotSave = new RequestSaveResponse(false, null);

            /// <summary>
            /// Creates an instance of this class.
            /// </summary>
            /// <param name="cancelSave">Cancel save.</param>
            /// <param name="saveFunction">Save function. May be <c>null</c>.</param>
            public RequestSaveResponse(bool cancelSave, SaveContentsDelegate saveFunction)
            {
                // Resets all fields to their defaults before assignment; same pattern as the other
                // struct constructors.
                this = new RequestSaveResponse();
                this.CancelSave = cancelSave;
                this.SaveFunction = saveFunction;
            }
        }

        /// <summary>
        /// Parameters when the <see cref="Parameters.OnOpenQuotationLink"/> function is called.
        /// </summary>
        public struct OpenQuotationLinkParameters
        {
            /// <summary>
            /// The <see cref="ProjectUiSession"/>.
            /// </summary>
            public ProjectUiSession Session
            {
                get;
            }

            /// <summary>
            /// The <see cref="IUiService"/>.
            /// </summary>
            public IUiService UiService
            {
                get;
            }

            /// <summary>
            /// Gets or sets the url of the quotation link to open.
            /// </summary>
            public string URL
            {
                get;
                set;
            }

            /// <summary>
            /// Creates an instance of this class.
            /// </summary>
            /// <param name="session">The session.</param>
            /// <param name="uiService">The UI service.</param>
            /// <param name="url">The URL of the quotation link to open.</param>
            public OpenQuotationLinkParameters(ProjectUiSession session, IUiService uiService, string url)
            {
                // URL keeps a setter so a handler can change the link after construction.
                this = new OpenQuotationLinkParameters();
                this.Session = session;
                this.UiService = uiService;
                this.URL = url;
            }
        }

        /// <summary>
        /// Parameters for inserting a quotation.
        /// </summary>
        public struct InsertQuotationParameters
        {
            /// <summary>
            /// The <see cref="ProjectUiSession"/>.
            /// </summary>
            public ProjectUiSession Session
            {
                get;
            }

            /// <summary>
            /// The <see cref="IUiService"/>.
            /// </summary>
            public IUiService UiService
            {
                get;
            }

            /// <summary>
            /// Creates an instance of this class.
            /// </summary>
            /// <param name="session">The session.</param>
            /// <param name="uiService">The UI service.</param>
            public InsertQuotationParameters(ProjectUiSession session, IUiService uiService)
            {
                this = new InsertQuotationParameters();
                this.Session = session;
                this.UiService = uiService;
            }
        }

        /// <summary>
        /// Interece that represent a text editor that can display text from ATLAS.ti
        /// </summary>
        public interface ITextMediumEditor
        {
            /// <summary>
            /// The current contents of the text editor.
            /// </summary>
            TextEditorContent Content
            {
                get;
            }

            /// <summary>
            /// Indicates whether the text editor is actually editing a text or just displays some readonly text.
            /// </summary>
            bool IsInEditMode
            {
                get;
            }
        }

        /// <summary>
        /// Indicates options for opening a text editor.
        /// </summary>
        [Flags]
        public enum OpenMode
        {
            /// <summary>
            /// Dummy value.
            /// </summary>
            Default = 0,

            /// <summary>
            /// Indicates whether to return an already opened text editor window, if available.
            /// </summary>
            ReturnExisting = 1,

            /// <summary>
            /// Indicates whether to open a new text editor window in any case.
            /// </summary>
            OpenNew = 2,

            /// <summary>
            /// Indicates whether new text editor window should be opened and that an already open one should be returned.
            /// Semantically this is the same as "<see cref="ReturnExisting"/> | <see cref="OpenNew"/>" but easier to comprehend.
            /// </summary>
            OpenNewOrReturnExisting = ReturnExisting | OpenNew,

            /// <summary>
            /// Indicates whether to activate the returned text editor window.
            /// </summary>
            Activate = 4,

            /// <summary>
            /// Indicates whether when opening an already open text editor the window shall only be returned if it is editable.
            /// If an already opened window is readonly a new one will be opened.
            /// </summary>
            IgnoreExistingIfReadOnly = 8,

            /// <summary>
            /// Shows the editor under a contextual tab group of the ribbon (see RibbonContextualTabGroupHeading).
            /// </summary>
            ContextualTabGroup = 16,

            /// <summary>
            /// The flag names the memo editors give: Editing returns an existing editor, Creating opens a new one
            /// and Copying activates it.
            /// </summary>
            Editing = ReturnExisting,
            Creating = OpenNew,
            Copying = Activate,

            /// <summary>
            /// Opens an item for editing: returns an open editor or opens a new one, and activates it.
            /// </summary>
            Edit = ReturnExisting | OpenNew | Activate,
            OpenInEditModus = Edit
        }

        /// <summary>
        /// Signature for the <see cref="Parameters.OnRequestSave"/> function.
        /// </summary>
        public delegate RequestSaveResponse RequestSaveDelegate(RequestSaveParameters parameters);

        /// <summary>
        /// Signature for the <see cref="RequestSaveResponse.SaveFunction"/> function.
        /// </summary>
        public delegate void SaveContentsDelegate(TextEditorContent content, ITextContents textContents, bool isDirty);

        /// <summary>
        /// Signature for the <see cref="Parameters.OnOpenQuotationLink"/> function.
        /// </summary>
        public delegate void OpenQuotationLinkDelegate(OpenQuotationLinkParameters parameters);

        /// <summary>
        /// Gets the <see cref="Session"/>
        /// </summary>
        public ProjectUiSession Session
        {
            get;
        }

        /// <summary>
        /// Executes the <see cref="EditTextService"/>.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="parameters">The service parameters.</param>
        public static ServiceResult<EditTextService, ITextMediumEditor> Execute(ProjectSession session, Parameters parameters)
        {
            // Only the session is checked here; parameter checks happen in CheckParameters.
            Contract.RequiresNotNull(session, nameof(session));
            return session.ExecuteService<EditTextService, Parameters, ITextMediumEditor>(parameters);
        }

        /// <summary>
        /// Constructs an instance of this class.
        /// </summary>
        /// <param name="session">The session.</param>
        protected EditTextService(ProjectUiSession session)
        {
            Contract.RequiresNotNull(session, nameof(session));
            this.Session = session;
        }

        /// <summary>
        /// Checks whether service parameters are not null and throws exception if they are
        /// </summary>
        protected override void CheckParameters(Parameters parameters)
        {
            // Parameters is a struct, so this check cannot fail; only the Content check is
            // effective.
            Contract.RequiresNotNull(parameters, nameof(parameters));
            Contract.RequiresNotNull(parameters.Content, nameof(parameters.Content));
        }

        /// <summary>
        /// Creates an instance of the underlying <see cref="ITextMediumEditor"/> that shows the contents.
        /// Must return <c>null</c> if the request cannot be processed or the user canceled the operation.
        /// </summary>
        /// <param name="parameters">The service parameters</param>
        protected abstract ITextMediumEditor CreateTextEditor(Parameters parameters);

        /// <summary>
        /// Opens a new or existing window with the <see cref="Parameters.Content"/>.
        /// </summary>
        protected override ITextMediumEditor InternalExecute(Parameters parameters)
        {
            // primaryItem must be set by whichever branch produces result, because Activate
            // dereferences it below.
            ITextMediumEditor result = null;
            PrimaryItem primaryItem = null;

            var openMode = parameters.OpenMode;
            // Default (0) means a new window is always opened and activated, and existing ones are
            // never reused.
            if (openMode == OpenMode.Default)
            {
                openMode = OpenMode.OpenNew | OpenMode.Activate;
            }

            // OpenNew carries no check of its own: a new window is opened whenever no existing one
            // was reused, including when ReturnExisting found nothing.
            if ((openMode & OpenMode.ReturnExisting) != 0)
            {
                // Determine if an existing primary should be used or a new one created.
                primaryItem = Session.MainWindow.PrimaryContent.Items.FirstOrDefault(pi => DisplaysContent(pi, parameters, openMode));

                // If an existing primary was found, return the editor displayed in it.
                if (primaryItem != null)
                {
                    // DisplaysContent has already confirmed that Content is an ITextMediumEditor,
                    // so this cast cannot fail.
                    result = (ITextMediumEditor)primaryItem.Content;
                }
            }

            if (result == null)
            {
                result = OpenNewEditor(parameters, out primaryItem);
            }

            // A null from CreateTextEditor means it failed or the user cancelled; no window is
            // activated in that case.
            if (result == null)
            {
                return null;
            }

            // If a derived OpenNewEditor returns an editor but leaves primaryItem null, this line
            // throws.
            if ((openMode & OpenMode.Activate) != 0)
            {
                // Request that the window holding the text editor gets focus
                primaryItem.MakeActive();
            }

            return result;
        }

        private static bool DisplaysContent(PrimaryItem item, Parameters parameters, OpenMode openMode)
        {
            var content = item.Content as ITextMediumEditor;
            if (content == null)
            {
                return false;
            }

            if (content.Content == null)
            {
                return false;
            }

            // Read-only windows are skipped only when this flag is set; otherwise they can be
            // reused.
            if ((openMode & OpenMode.IgnoreExistingIfReadOnly) != 0 && content.IsInEditMode == false)
            {
                // If IgnoreExistingIfReadOnly is set, we must not reuse read only windows but only
                // editable windows.
                return false;
            }

            // If the new content has a medium, check for that
            if (parameters.Content.Medium != null)
            {
                // When the content has a medium, reference equality of the medium decides, and
                // ContentEquals is not consulted.
                return content.Content.Medium == parameters.Content.Medium;
            }

            // Otherwise check content
            return content.Content.ContentEquals(parameters.Content);
        }

        /// <summary>
        /// Core function to open a new window with the parameters.
        /// </summary>
        /// <param name="parameters">The service parameters</param>
        /// <param name="primaryItem">The primary item where the window should be added.</param>
        protected virtual ITextMediumEditor OpenNewEditor(Parameters parameters, out PrimaryItem primaryItem)
        {
            // The out value must be assigned on the early-return path too.
            primaryItem = null;

            var textMediumEditor = CreateTextEditor(parameters);
            if (textMediumEditor == null)
            {
                return null;
            }


            // If there is no preferred region, the currently active region is used.
            var primaryRegion = parameters.PreferredRegion ?? Session.MainWindow.PrimaryContent.ActiveRegion;

            // A null Floating means docked, and a null FloatingPosition means the default
            // position.
            var floating = parameters.Floating ?? false;
            var floatingPosition = parameters.FloatingPosition ?? FloatingPosition.Default;

            // When CaptionBinding is set it wins over Caption.
            var apiParameters = parameters.CaptionBinding != null
                ? new AddPrimaryItemParameters(parameters.CaptionBinding, textMediumEditor, floating, floatingPosition)
                : new AddPrimaryItemParameters(parameters.Caption, textMediumEditor, floating, floatingPosition);

            // Only whether the setting is present is passed along here; the setting itself is not
            // forwarded.
            apiParameters.RestoreLastWindowPosition = (parameters.LastWindowPositionSettings != null);
            apiParameters.OpenOption = parameters.WinOpenOption;

            // The icon is set in the callback while the item is being added.
            primaryItem = primaryRegion.AddItem(apiParameters, pi => InitializePrimaryItem(pi, parameters));

            return textMediumEditor;
        }

        private void InitializePrimaryItem(PrimaryItem primaryItem, Parameters parameters)
        {
            primaryItem.IconPath = GetSmallIconPath(parameters);
        }

        /// <summary>
        /// Can be implemented by concrete services to return the icon path for the primary.
        /// </summary>
        protected virtual string GetSmallIconPath(Parameters parameters)
        {
            return null;
        }
    }
}

/*
 * Edits the comment attached to a project entity, either inline through the embedded text editor
 * this control derives from or in a full editor window opened through EditTextService. Setting
 * Entity rebuilds the editor content from the session and entity and starts auto-save, which stops
 * when the control unloads. Each public OpenFullEditor overload wraps the caller's parameter
 * callback in one that first sets caption and window-position settings. The private overload
 * builds default parameters, applies that callback last so it can override any default, and
 * executes the service. Saves from both paths end in SaveContentsWorker, which picks add, modify
 * or delete.
 */
using System;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.DeepLinks;
using RENVETIX.ElsaTia.UI.Services.TextEditing;

namespace RENVETIX.ElsaTia.UI.Controls
{
    public class CommentaryControl : TextEditor.EmbeddedTextEditorControl
    {
        /// <summary>
        /// Both statics are assigned here instead of in initializers. EntityProperty must exist
        /// before any instance reads Entity, and every change to it calls EntityChanged.
        /// </summary>
        static CommentaryControl()
        {
            LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{8EB4A56E-86BD-4FA4-96AD-42A9A9AAD5C1}".NlsNeutral())));

            EntityProperty = DependencyProperty.Register(nameof(Entity), typeof(Entity), typeof(CommentaryControl),
                new PropertyMetadata(null, EntityChanged));
        }

        /// <summary>
        /// One setting for all instances. The Binding-caption overload of OpenFullEditor uses it,
        /// and so does the first EditComment when useLastWindowPosition is true.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition;
        
        public CommentaryControl()
        {
            DescriptionTitle = UiStrings.Global__Comment〳Colon〵.UiString();
            // Unloading stops the auto-save that SetContent starts.
            Unloaded += CommentaryControl_Unloaded;
        }

        public Entity Entity
        {
            get => (Entity)GetValue(EntityProperty);
            set => SetValue(EntityProperty, value);
        }

        public static readonly DependencyProperty EntityProperty;

        /// <summary>
        /// Any change of Entity, including to null, reloads the editor. The cast holds because the
        /// property is registered only for CommentaryControl.
        /// </summary>
        private static void EntityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CommentaryControl commentControl = (CommentaryControl)d;

            commentControl.SetContent();
        }
        
        /// <summary>
        /// Does nothing until TextEditor exists. With both a session and an entity it loads that
        /// entity's comment; otherwise it clears the content. Auto-save is started in both cases,
        /// even when the content is null.
        /// </summary>
        protected override void SetContent()
        {
            if (TextEditor is not null)
            {
                if (TextEditor.Session is not null && Entity is not null)
                {
                    TextEditor.Content = TextEditorCommentContent.FromEntity(TextEditor.Session, Entity);
                }
                else
                {
                    TextEditor.Content = null;
                }

                TextEditor.StartAutoSave();
            }
        }

        private void CommentaryControl_Unloaded(object sender, RoutedEventArgs e)
        {
            if (TextEditor is not null)
                TextEditor.StopAutoSave();
        }

        /// <summary>
        /// The full editor receives a clone, not the embedded content. Its caption is a Binding on
        /// the clone's Entity, so the title follows that property.
        /// </summary>
        protected override void OpenFullEditorOverride(TextEditorContent content)
        {
            var commentContent = (TextEditorCommentContent)content;

            OpenFullEditor(commentContent.Clone(), (ProjectSession)TextEditor.Session, TextEditor.UiService,
                GetEditCaption(commentContent));
        }

        /// <summary>
        /// Fixed-caption overload. The caption and the given position setting (null means none) are
        /// set first; the caller's callback runs after them and may still change them.
        /// </summary>
        public static void OpenFullEditor(TextEditorCommentContent content, ProjectSession session, IUiService uiService, UiString caption, ProjectSetting<SimpleValueDictionary> lastWindowPositionSettings = null, InitParametersDelegate initParameters = null)
        {
            OpenFullEditor(content, session, uiService, (ref EditTextService.Parameters parameters) =>
            {
                parameters.Caption = caption;

                parameters.LastWindowPositionSettings = lastWindowPositionSettings;
                initParameters?.Invoke(ref parameters);
            });
        }

        /// <summary>
        /// Binding-caption overload. It always sets the shared LastWindowPosition, though the
        /// caller's callback runs afterwards and can replace it.
        /// </summary>
        public static void OpenFullEditor(
            TextEditorCommentContent content, ProjectSession session, IUiService uiService, Binding caption,
            InitParametersDelegate initParameters = null) =>
            OpenFullEditor(content, session, uiService, (ref EditTextService.Parameters parameters) =>
            {
                parameters.CaptionBinding = caption;

                parameters.LastWindowPositionSettings = LastWindowPosition;
                initParameters?.Invoke(ref parameters);
            });

        /// <summary>
        /// Shared path for every overload. By default the window is a floating tool window in a
        /// contextual tab group. Saves go through RequestSaveFullEditorContents and quotation links
        /// through OnOpenQuotationLinkHelper.
        /// </summary>
        private static void OpenFullEditor
        (TextEditorCommentContent content, ProjectSession session, IUiService uiService, InitParametersDelegate initParameters = null)
        {
            Contract.RequiresNotNull(content, "content");
            Contract.RequiresNotNull(session, "session");
            Contract.RequiresNotNull(uiService, "uiService");

            // This 500 by 500 fallback position is kept if the callback below never assigns one.
            FloatingPosition floatingPosition = FloatingPosition.FromWpfSize(500, 500);

            // If the UI service invokes this callback with a window, the position becomes an
            // offset of 100,100 from that window with a 500 by 500 size.
            uiService.ShowNativeDialog(win => floatingPosition = FloatingPosition.GetPositionRelativeToElement(win, new Point(100, 100), new Size(500, 500)), false);
            EditTextService.Parameters parameters = new EditTextService.Parameters
            {
                WinOpenOption = WindowOpenOption.AsFloatingToolwindow,
                Floating = true,
                FloatingPosition = floatingPosition,
                Content = content,
                OpenMode = EditTextService.OpenMode.ContextualTabGroup,
                OnRequestSave = RequestSaveFullEditorContents,
                OnOpenQuotationLink = OnOpenQuotationLinkHelper,
                RibbonContextualTabGroupHeading = UiStrings.Global__Comment.UiString(),
                IconPath = "UI/Commands/EditComment".NlsNeutral(),
            };

            // Runs after the defaults, so the caller's values win. The parameters are passed by
            // ref, so changes reach this local variable even if Parameters is a value type.
            initParameters?.Invoke(ref parameters);

            EditTextService.Execute(session, parameters);
        }
        

        /// <summary>
        /// The converter formats the bound Entity with the same prefix that EditComment uses. A
        /// value that is not an Entity gives the static helper null, and string.Format then leaves
        /// the placeholder empty.
        /// </summary>
        private Binding GetEditCaption(TextEditorCommentContent content)
        {
            return new Binding(nameof(TextEditorCommentContent.Entity))
            {
                Source = content,
                Converter = new UI.Converters.FunctionValueConverter(value => string.Format(UiStrings.Global__Comment_of_〳0〵.UiString(), GetEditCaption(value as Entity)), null)
            };
        }

        /// <summary>
        /// A null entity yields null, and unknown types fall back to Name. Document adds its
        /// Number, and Quotation uses DisplayNumber instead of Name. A Link shows its source and
        /// target quotation numbers around the relation name; each part is empty when that end is
        /// not a Quotation or the relation is missing.
        /// </summary>
        private static string GetEditCaption(Entity entity) =>
            entity is null
                ? null
                : entity.EntityType switch
                {
                    EntityType.Group => string.Format(UiStrings.CommentaryControl__Group_〳QuotOpen〵〳0〵〳QuotClose〵, entity.Name),
                    EntityType.Document => string.Format(UiStrings.CommentaryControl__Document_〳QuotOpen〵D_〳0〵〳Colon〵_〳1〵〳QuotClose〵, ((Document)entity).Number, entity.Name),
                    EntityType.Memo => string.Format(UiStrings.CommentaryControl__Memo_〳QuotOpen〵〳0〵〳QuotClose〵, entity.Name),
                    EntityType.MemoType => string.Format(UiStrings.CommentaryControl__Memo_Type_〳QuotOpen〵〳0〵〳QuotClose〵, entity.Name),
                    EntityType.Quotation => string.Format(UiStrings.CommentaryControl__Quotation_〳QuotOpen〵〳0〵〳QuotClose〵, ((Quotation)entity).DisplayNumber),
                    EntityType.Query => string.Format(UiStrings.CommentaryControl__Query_〳QuotOpen〵〳0〵〳QuotClose〵, entity.Name),
                    EntityType.Link => string.Format
                    (
                        UiStrings.CommentaryControl__Link_〳QuotOpen〵〳0〵_〳LessThan〵〳1〵〳GreaterThan〵_〳2〵〳QuotClose〵,
                        (((Link)entity).Source as Quotation)?.DisplayNumber,
                        ((Link)entity).RelationType?.Name,
                        (((Link)entity).Target as Quotation)?.DisplayNumber
                    ),
                    EntityType.Project => string.Format(UiStrings.CommentaryControl__Project_〳QuotOpen〵〳0〵〳QuotClose〵, entity.Name),
                    EntityType.Code => string.Format(UiStrings.CommentaryControl__Code_〳QuotOpen〵〳0〵〳QuotClose〵, entity.Name),
                    EntityType.User => string.Format(UiStrings.CommentaryControl__User_〳QuotOpen〵〳0〵〳QuotClose〵, entity.Name),
                    EntityType.Relation => string.Format(UiStrings.CommentaryControl__Relation_〳QuotOpen〵〳0〵〳QuotClose〵, entity.Name),
                    EntityType.Network => string.Format(UiStrings.CommentaryControl__Network_〳QuotOpen〵〳0〵〳QuotClose〵, entity.Name),
                    EntityType.Color => string.Format(UiStrings.CommentaryControl__Color_〳QuotOpen〵〳0〵〳QuotClose〵, entity.Name),
                    _ => entity.Name,
                };

        /// <summary>
        /// Quotation links opened from the full editor go to the default deep-link action, flagged
        /// as not mouse-initiated.
        /// </summary>
        private static void OnOpenQuotationLinkHelper(EditTextService.OpenQuotationLinkParameters parameters)
        {
            DefaultDeepLinkActionService.Execute((ProjectSession)parameters.Session, new DefaultDeepLinkActionService.Parameters
            {
                URL = parameters.URL,
                UiService = parameters.UiService,
                WasMouseInitiated = false,
            });
        }

        /// <summary>
        /// Any content other than comment content throws. A clean editor is told not to save. A
        /// dirty one gets a SaveHelper method, so the save runs with this request's UiService.
        /// </summary>
        private static EditTextService.RequestSaveResponse RequestSaveFullEditorContents(EditTextService.RequestSaveParameters saveParameters)
        {
            if (saveParameters.Editor.Content is not TextEditorCommentContent)
                throw new ArgumentException("Expected a TextEditorCommentContent".NlsNeutral());

            if (!saveParameters.IsDirty)
                return EditTextService.RequestSaveResponse.DoNotSave;

            return EditTextService.RequestSaveResponse.Save(new SaveHelper(saveParameters.UiService).SaveFunction);
        }

        /// <summary>
        /// Opens the full editor straight from an entity, with no embedded control;
        /// useLastWindowPosition false opens it with no remembered position. logEvent records the
        /// opening as a telemetry event; readonlyDisplay opens the comment for reading only.
        /// </summary>
        public static void EditComment(Entity entity, ProjectUiSession session, IUiService uiService, bool useLastWindowPosition = true, InitParametersDelegate initParameters = null, bool logEvent = false, bool readonlyDisplay = false)
        {
            Contract.RequiresNotNull(entity, "entity");
            Contract.RequiresNotNull(session, "session");
            Contract.RequiresNotNull(uiService, "uiService");

            if (logEvent)
                RENVETIX.ElsaTia.Common.Telemetry.Interfaces.ITelemetry.TrackEvent("Feature.EditComment".NlsNeutral(), ("EntityType".NlsNeutral(), entity.EntityType.ToString()));

            // The copy is needed because the new lambda replaces initParameters; capturing that
            // variable directly would make the lambda call itself. Read-only is set first, and the
            // caller's callback still runs after it.
            if (readonlyDisplay)
            {
                InitParametersDelegate callerInitParameters = initParameters;
                initParameters = (ref EditTextService.Parameters parameters) =>
                {
                    parameters.OpenReadOnly = true;
                    callerInitParameters?.Invoke(ref parameters);
                };
            }

            TextEditorCommentContent content = TextEditorCommentContent.FromEntity(session, entity);
            UiString caption = string.Format
            (
                UiStrings.Global__Comment_of_〳0〵.UiString(),
                GetEditCaption(entity)
            ).UiString();

            // When useLastWindowPosition is false, null is passed and no position is remembered.
            OpenFullEditor(content, session, uiService, caption, useLastWindowPosition ? LastWindowPosition : null, initParameters);
        }

        /// <summary>
        /// Opens the full editor for an entity's comment as a floating window (initialVisible) or
        /// docked, with its ribbon expanded (initialExpanded) or collapsed, remembering the window
        /// position in the given setting (none when null).
        /// </summary>
        public static void EditComment(Entity entity, bool initialVisible, bool initialExpanded, ProjectUiSession session, IUiService uiService, InitParametersDelegate initParameters = null, ProjectSetting<SimpleValueDictionary> lastWindowPositionSettings = null)
        {
            Contract.RequiresNotNull(entity, "entity");
            Contract.RequiresNotNull(session, "session");
            Contract.RequiresNotNull(uiService, "uiService");

            TextEditorCommentContent content = TextEditorCommentContent.FromEntity(session, entity);
            UiString caption = string.Format
            (
                UiStrings.Global__Comment_of_〳0〵.UiString(),
                GetEditCaption(entity)
            ).UiString();

            // initialVisible becomes Floating, and initialExpanded becomes the inverse of the
            // collapsed-ribbon flag. Both overwrite the defaults before the caller's callback
            // runs.
            OpenFullEditor(content, session, uiService, caption, lastWindowPositionSettings, (ref EditTextService.Parameters parameters) =>
            {
                parameters.Floating = initialVisible;
                parameters.OpenFloatingWithCollapsedRibbon = !initialExpanded;
                initParameters?.Invoke(ref parameters);
            });
        }

        /// <summary>
        /// The embedded editor saves with its own UiService; isDirty is not consulted here.
        /// </summary>
        protected override void SaveContentsOverride(TextEditorContent content, ITextContents textContents, bool isDirty)
        {
            SaveContentsWorker(content, textContents, TextEditor.UiService);
        }

        /// <summary>
        /// Captures a UiService so SaveContentsWorker can be handed over as a save delegate whose
        /// signature has no service argument.
        /// </summary>
        private class SaveHelper
        {
            private readonly IUiService UiService;

            public SaveHelper(IUiService uiService)
            {
                UiService = uiService;
            }

            public void SaveFunction(TextEditorContent content, ITextContents textContents, bool isDirty)
            {
                SaveContentsWorker(content, textContents, UiService);
            }
        }

        /// <summary>
        /// Empty text with no stored comment does nothing, and empty text with a stored comment
        /// deletes it. Non-empty text adds a comment when none exists and otherwise modifies it.
        /// Example: clearing a saved comment produces DeleteCommentAction.
        /// </summary>
        private static void SaveContentsWorker(TextEditorContent content, ITextContents textContents, IUiService uiService)
        {
            Contract.RequiresNotNull(textContents, "textContents");

            TextEditorCommentContent textEditorContent = (TextEditorCommentContent)content;
            Model.BusinessModel.IBusinessAction action;

            if (textContents.IsEmpty)
            {
                if (textEditorContent.Comment is null)
                    return;

                action = new DeleteCommentAction((ProjectSession)content.Session, textEditorContent.Entity);
            }
            else
            {
                if (textEditorContent.Comment is null)
                    action = new AddCommentAction((ProjectSession)content.Session, textEditorContent.Entity, textContents);
                else
                    action = new ModifyCommentAction((ProjectSession)content.Session, textEditorContent.Entity, textContents);
            }

            // The chosen action runs inside one work unit, which reports success once Execute
            // returns.
            uiService.ExecuteWork(true, UiStrings.Global__Save_Comment.UiString(), UiString.Null, wu =>
            {
                action.Execute(wu);
                return Model.Core.WorkUnit.WorkOutcome.Succeeded;
            });
        }

        /// <summary>
        /// Adjusts editor parameters before EditTextService.Execute. Passing by ref lets the
        /// changes reach the caller's variable.
        /// </summary>
        public delegate void InitParametersDelegate(ref EditTextService.Parameters parameters);
    }
}

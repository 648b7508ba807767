/*
 * Builds framework dialogs of five kinds (modal, non-modal, message box, task and content-defined)
 * through static factory methods, then ties each dialog to its content and buttons models through
 * events. Constructors that take buttons store them, size the window from the title and button
 * captions, bind the Help command and register events; the task and content-defined factories do
 * the binding and registration themselves. A button click, a content accept or cancel, Escape or
 * an enabled Enter each set Result and DialogResult, and the IsDialogResultSet latch lets only the
 * first of them count. Closing saves the window position and unhooks the activation handler.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System;
using System.Windows.Media;
using DevExpress.Xpf.Core;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls
{
    public class AtlasDialog : AtlasDialogBase, IHelpInitiator
    {
        /// <summary>
        /// The modal and non-modal factories differ only in the dialog type they pass on. Overloads
        /// that take buttons as an object store them as given. Only a ButtonsViewModel feeds the
        /// width calculation, and only objects implementing the button interfaces get click and
        /// enablement wiring.
        /// </summary>
        public static AtlasDialog ModalDialog(object content, object title, object buttons)
        {
            return new AtlasDialog(AtlasDialogType.Modal, content, title, buttons);
        }

        public static AtlasDialog ModalDialog(object content, object title, string description, object buttons)
        {
            return new AtlasDialog(AtlasDialogType.Modal, content, title, description, buttons);
        }

        /// <summary>
        /// Wraps the MessageButtons choice in a new ButtonsViewModel with defaultButton, which is
        /// Yes unless given, so that the width calculation can measure its captions.
        /// </summary>
        public static AtlasDialog ModalDialog(object content, object title, MessageButtons buttonsType, 
            MessageResult defaultButton = MessageResult.Yes)
        {
            var buttonConfig = new ButtonsViewModel(buttonsType, true, defaultButton);
            return new AtlasDialog(AtlasDialogType.Modal, content, title, buttonConfig);
        }

        public static AtlasDialog ModalDialog(object content, object title, string description,
            MessageButtons buttonsType, MessageResult defaultButton = MessageResult.Yes)
        {
            var buttonConfig = new ButtonsViewModel(buttonsType, true, defaultButton);
            return new AtlasDialog(AtlasDialogType.Modal, content, title, description, buttonConfig);
        }

        public static AtlasDialog NonModalDialog(object content, object title, object buttons)
        {
            return new AtlasDialog(AtlasDialogType.NonModal, content, title, buttons);
        }

        public static AtlasDialog NonModalDialog(object content, object title, string description, object buttons)
        {
            return new AtlasDialog(AtlasDialogType.NonModal, content, title, description, buttons);
        }

        public static AtlasDialog NonModalDialog(object content, object title, MessageButtons buttonsType, 
            MessageResult defaultButton = MessageResult.Yes)
        {
            var buttonConfig = new ButtonsViewModel(buttonsType, true, defaultButton);
            return new AtlasDialog(AtlasDialogType.NonModal, content, title, buttonConfig);
        }

        public static AtlasDialog NonModalDialog(object content, object title, string description,
            MessageButtons buttonsType, MessageResult defaultButton = MessageResult.Yes)
        {
            var buttonConfig = new ButtonsViewModel(buttonsType, true, defaultButton);
            return new AtlasDialog(AtlasDialogType.NonModal, content, title, description, buttonConfig);
        }

        /// <summary>
        /// Message boxes pass null content, so their text comes only from the title and
        /// description; on load the buttons model, if it is IDialogButtonsModel, takes focus.
        /// </summary>
        public static AtlasDialog AtlasMessageBox(object title, string description, object buttons)
        {
            return new AtlasDialog(AtlasDialogType.MessageBox, null, title, description, buttons);
        }

        public static AtlasDialog AtlasMessageBox(object title, string description, MessageButtons buttonsType,
            MessageResult defaultButton = MessageResult.Yes)
        {
            var buttonConfig = new ButtonsViewModel(buttonsType, true, defaultButton);
            return new AtlasDialog(AtlasDialogType.MessageBox, null, title, description, buttonConfig);
        }

        /// <summary>
        /// Task dialogs use the constructor without buttons, which does no setup, so the factory
        /// binds Help and registers events itself and no width is calculated. Instructions is set
        /// in the initializer, after the base constructor has run.
        /// </summary>
        public static AtlasDialog AtlasTaskDialog(TaskDialogViewModel content, UiString title, UiString instructions)
        {
            var dialog = new AtlasDialog(AtlasDialogType.Task, content, title, string.Empty)
            {
                Instructions = (object) instructions
            };
            dialog.CreateCommandBindings();
            dialog.RegisterEvents();
            return dialog;
        }
       
        public static AtlasDialog AtlasTaskDialog(TaskDialogViewModel content, UiString title, UiString instructions, UiString description)
        {
            var dialog = new AtlasDialog(AtlasDialogType.Task, content, title, description)
            {
                Instructions = (object) instructions
            };
            dialog.CreateCommandBindings();
            dialog.RegisterEvents();
            return dialog;
        }

        public static AtlasDialog AtlasTaskDialog(TaskDialogViewModel content, UiString title, UiString instructions,
            UiString description, object footer)
        {
            var dialog = new AtlasDialog(AtlasDialogType.Task, content, title, description)
            {
                Instructions = (object)instructions,
                Footer = footer
            };

            dialog.CreateCommandBindings();
            dialog.RegisterEvents();
            return dialog;
        }

        /// <summary>
        /// Content-defined dialogs register events, which hook only the content model's accept and
        /// cancel events because there are no buttons. They get no Help command binding and no
        /// width calculation.
        /// </summary>
        public static AtlasDialog ContentDefinedDialog(object content, UiString title)
        {
            var dialog = new AtlasDialog(AtlasDialogType.ControlDefined, content, title);
            dialog.RegisterEvents();
            return dialog;
        }
        
        /// <summary>
        /// Does nothing beyond the base constructor, so callers must bind commands and register
        /// events themselves, as the factories above do.
        /// </summary>
        protected AtlasDialog(AtlasDialogType dialogType, object content, object title, string description) :
            base(dialogType, content, title, description)
        {
        }

        protected AtlasDialog(AtlasDialogType dialogType, object content, UiString title) : 
            base(dialogType, content, title, string.Empty)
        {
        }

        /// <summary>
        /// Buttons is assigned before CalcualteWidth and RegisterEvents because both read it. In
        /// the other order the width would ignore the captions and no click handler would be
        /// hooked.
        /// </summary>
        private AtlasDialog(AtlasDialogType dialogType, object content, object title, object buttons) :
            base(dialogType, content, title, string.Empty)
        {
            Buttons = buttons;
            CalcualteWidth();
            CreateCommandBindings();
            RegisterEvents();
        }

        private AtlasDialog(AtlasDialogType dialogType, object content,
             object title, string description, object buttons) :
            base(dialogType, content, title, description)
        {
            Buttons = buttons;
            CalcualteWidth();
            CreateCommandBindings();
            RegisterEvents();
        }

        /// <summary>
        /// Set only through the content model's AcceptEnabled event, and Enter accepts the dialog
        /// only while it is true. Dialogs without that wiring therefore ignore Enter.
        /// </summary>
        bool AcceptEnabled = false;

        /// <summary>
        /// One-way latch shared by button clicks, content accept and cancel, Escape and Enter. The
        /// first of these to set a result wins and later ones return early; nothing shown here
        /// resets it.
        /// </summary>
        bool IsDialogResultSet = false;

        /// <summary>
        /// Content that is not IDialogContentModel gets a fixed non-resizable window 460 wide. A
        /// content model decides resizing, width and height, and its NeedsActivation event is
        /// hooked here and unhooked in OnClosing.
        /// </summary>
        protected override void SetContent(object content)
        {
            Content = content;
            var contentModel = Content as IDialogContentModel;
            if (contentModel == null)
            {
                ResizeMode = ResizeMode.NoResize;
                Width = 460;

            }
            else
            {
                if (contentModel.DialogCanResize)
                {
                    ResizeMode = ResizeMode.CanResize;
                }
                else
                {
                    ResizeMode = ResizeMode.NoResize;
                }
                
                Width = contentModel.DialogWidth;
                Height = contentModel.DialogHeigth;
                contentModel.NeedsActivation += ContentModel_NeedsActivation;
            }
        }

        /// <summary>
        /// Leaves the width alone when the content model asks for a positive width. Otherwise the
        /// width is the larger of the title width and the button row, clamped to 460..860. The
        /// title counts as its text at size 20 plus 40, or plus 80 for a UiString. The row counts
        /// as the widest caption at size 12 plus 32, times the count, plus 8 per gap and 40.
        /// Example: title 150, three buttons with a widest caption of 40 gives 72 each, so
        /// 3*72+2*8+40 = 272; max(150, 272) is 272, then raised to 460.
        /// </summary>
        private void CalcualteWidth()
        {
            var contentModel = Content as IDialogContentModel;
            if (contentModel != null && contentModel.DialogWidth > 0)
            {
                return;
            }
            //define minimum width of the dialog
            double minDialogWidth = 0;
            double maxContentWith = 0;
            // define width requirements of the title
            if (WindowsTitle is string)
            {
                string title = (string) WindowsTitle;
                minDialogWidth = CalculateTextWidth(title, 20) + 40;
            }

            if (WindowsTitle is UiString)
            {
                UiString title = (UiString)WindowsTitle;
                minDialogWidth = CalculateTextWidth(title, 20) + 80;
            }

            double maxButtonWidth = 0;
            double buttonWidth = 0;
            var buttonsModel = Buttons as ButtonsViewModel;
            int buttonCnt = 0;
            if (buttonsModel != null)
            {
                buttonCnt = buttonsModel.Buttons.Count;
                foreach (ButtonViewModel button in buttonsModel.Buttons)
                {
                    buttonWidth = 0;
                    if (button.ButtonContent is string)
                    {
                        string text = (string) button.ButtonContent;
                        buttonWidth = CalculateTextWidth(text, 12);
                    }
                    if (button.ButtonContent is UiString)
                    {
                        var text = (UiString)button.ButtonContent;
                        buttonWidth = CalculateTextWidth(text, 12);
                    }
                    // A caption that is neither string nor UiString measures 0 and does not widen
                    // the row, but it still counts in buttonCnt.
                    if (buttonWidth > 0)
                    {
                        maxButtonWidth = Math.Max(maxButtonWidth, buttonWidth);
                    }
                }
            }
            // With no ButtonsViewModel or an empty one, maxContentWith stays 0 and the clamp below
            // yields 460 whatever the title length.
            if (buttonCnt > 0)
            {
                maxButtonWidth += 32; // add padding
                maxButtonWidth = buttonCnt * maxButtonWidth + (buttonCnt - 1) * 8 + 40;
                maxContentWith = Math.Max(minDialogWidth, maxButtonWidth);
            }
            maxContentWith = Math.Min(maxContentWith, 860);
            maxContentWith = Math.Max(maxContentWith, 460);
            Width = maxContentWith;
        }

        /// <summary>
        /// Raised by the content model: focus goes to the content, then the window is activated.
        /// </summary>
        private void ContentModel_NeedsActivation(object sender, EventArgs e)
        {
            var contentModel = Content as IDialogContentModel;
            contentModel?.SetFocus();
            Activate();
        }

        /// <summary>
        /// Tells the content model the dialog has loaded; message boxes also move focus to their
        /// buttons model.
        /// </summary>
        public override void AtlasDialog_Loaded(object sender, RoutedEventArgs e)
        {
            var contentModel = Content as IDialogContentModel;
            contentModel?.DialogLoaded();
            if (DialogType == AtlasDialogType.MessageBox)
            {
                var button = Buttons as IDialogButtonsModel;
                button?.SetFocus();
            }
        }

        /// <summary>
        /// Saves the position first. Then it removes the NeedsActivation handler hooked in
        /// SetContent, so the content model no longer refers to this window through that event.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            SaveWindowPosition();

            var contentModel = Content as IDialogContentModel;
            if (contentModel != null)
            {
                contentModel.NeedsActivation -= ContentModel_NeedsActivation;
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Routes the standard WPF Help command, which is bound to F1 by default, to
        /// OpenContextHelp.
        /// </summary>
        private void CreateCommandBindings()
        {
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Help, Help_Executed));
        }
        
        private void Help_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            OpenContextHelp();
        }
        
        /// <summary>
        /// RegisterEvents
        /// </summary>
        protected override void RegisterEvents()
        {
            // Picks the click source in order. First is the Buttons object if it raises
            // ButtonClicked. Failing that, content-defined dialogs use only the content's accept
            // and cancel events, and other dialogs use the content itself as the click source.
            var buttons = Buttons as IDialogButtonsClick;
            if (buttons == null)
            {
                if (DialogType == AtlasDialogType.ControlDefined)
                {
                    var contentModel = Content as IDialogContentModel;
                    if (contentModel != null)
                    {
                        contentModel.DialogAccepted += Content_DialogAccepted;
                        contentModel.DialogCanceled += Content_DialogCanceled;
                    }
                }
                else
                {
                    buttons = Content as IDialogButtonsClick;
                    if (buttons !=null)
                    {
                        buttons.ButtonClicked += Model_ButtonClicked;
                    }
                    
                }
            }
            else
            {
                // With a click-raising buttons object, the content model also gets its custom
                // events registered against the buttons, and its accept and cancel events are
                // hooked.
                buttons.ButtonClicked += Model_ButtonClicked;

                bool contentEventsCollected = false;
                var contentModel = Content as IDialogContentModel;
                if (contentModel != null)
                {
                    contentModel.RegisterCustomEvents(buttons);
                    contentModel.DialogAccepted += Content_DialogAccepted;
                    contentModel.DialogCanceled += Content_DialogCanceled;
                    contentEventsCollected = true;
                }
                var buttonsModel = Buttons as IDialogButtonsModel;
                // When Buttons is also IDialogButtonsModel, accept and reject enablement flow from
                // the content into the buttons. Accept passes through Content_AcceptEnabled so
                // that Enter follows it, and EnableDisableButtons is called so the initial state
                // applies at once.
                if (buttonsModel != null && contentModel != null)
                {
                    contentModel.AcceptEnabled += Content_AcceptEnabled;
                    contentModel.RejectEnabled += buttonsModel.Content_RejectEnabled;
                    if (!contentEventsCollected)
                    {
                        contentModel.DialogAccepted += Content_DialogAccepted;
                        contentModel.DialogCanceled += Content_DialogCanceled;
                    }
                    contentModel.EnableDisableButtons();
                }
                
            }
        }

        /// <summary>
        /// Deregister Events
        /// </summary>
        protected override void DeRegisterEvents()
        {
            // Mirrors RegisterEvents. The content's accept, cancel and enablement handlers and its
            // custom events are removed only when Buttons both raises clicks and is
            // IDialogButtonsModel.
            var buttons = Buttons as IDialogButtonsClick;
            if (buttons == null)
            {
                buttons = Content as IDialogButtonsClick;
                if (buttons != null)
                {
                    buttons.ButtonClicked -= Model_ButtonClicked;
                }
            }
            else
            {
                buttons.ButtonClicked -= Model_ButtonClicked;
                var buttonsModel = Buttons as IDialogButtonsModel;
                if (buttonsModel != null)
                {
                    var contentModel = Content as IDialogContentModel;
                    if (contentModel != null)
                    {
                        contentModel.AcceptEnabled -= Content_AcceptEnabled;
                        contentModel.RejectEnabled -= buttonsModel.Content_RejectEnabled;
                        contentModel.DialogAccepted -= Content_DialogAccepted;
                        contentModel.DialogCanceled -= Content_DialogCanceled;
                        contentModel.DeRegisterCustomEvents(buttonsModel);
                    }
                }
            }
        }

        /// <summary>
        /// Ignores every click after the first result. The content model hears of the press first,
        /// then the handlers are removed before DialogResult is set, since in WPF setting
        /// DialogResult on a window shown with ShowDialog closes it.
        /// </summary>
        protected override void Model_ButtonClicked(object sender, MessageResult result)
        {
            if (IsDialogResultSet)
            {
                return;
            }
            var contentModel = Content as IDialogContentModel;
            if (contentModel != null)
            {
                contentModel.ButtonPresssed(result);
            }
            DeRegisterEvents();
            IsDialogResultSet = true;
            // NonModal and ContentDefined dialogs get no DialogResult from a click, and
            // IsDialogResultSet is still set; a NonModal dialog is closed instead. Results not
            // listed in the switch leave Result and DialogResult unchanged.
            if (DialogType == AtlasDialogType.Modal || DialogType == AtlasDialogType.MessageBox)
            {
                switch (result)
                {
                    case MessageResult.No:
                        Result = MessageResult.No;
                        DialogResult = false;
                        break;
                    case MessageResult.OK:
                        Result = MessageResult.OK;
                        DialogResult = true;
                        break;
                    case MessageResult.Yes:
                        Result = MessageResult.Yes;
                        DialogResult = true;
                        break;
                    case MessageResult.Retry:
                        Result = MessageResult.Retry;
                        DialogResult = true;
                        break;
                    case MessageResult.Cancel:
                        Result = MessageResult.Cancel;
                        DialogResult = false;
                        break;
                    case MessageResult.CloseButton:
                        Result = MessageResult.CloseButton;
                        DialogResult = false;
                        break;
                }
            }
            else if (DialogType == AtlasDialogType.Task)
            {
                // Task dialogs treat only Yes as acceptance; any other result, including OK or
                // Retry, becomes No with DialogResult false.
                if (result == MessageResult.Yes)
                {
                    Result = MessageResult.Yes;
                    DialogResult = true;

                }
                else
                {
                    Result = MessageResult.No;
                    DialogResult = false;
                }
            }
            else if (DialogType == AtlasDialogType.NonModal)
            {
                Close();
            }
        }

        /// <summary>
        /// Keeps the state for the Enter key and forwards it to the buttons model.
        /// </summary>
        private void Content_AcceptEnabled(object sender, bool isEnabled)
        {
            AcceptEnabled = isEnabled;
            var buttons = Buttons as IDialogButtonsModel;
            if (buttons != null)
            {
                buttons.Content_AcceptEnabled(sender, isEnabled);
            }
        }
        
        /// <summary>
        /// Only modal and content-defined dialogs accept through the content. For message box, task
        /// and non-modal dialogs the event is ignored and the latch stays clear.
        /// </summary>
        private void Content_DialogAccepted(object sender, EventArgs e)
        {
            if (DialogType == AtlasDialogType.Modal || DialogType == AtlasDialogType.ControlDefined)
            {
                if (IsDialogResultSet)
                {
                    return;
                }
                IsDialogResultSet = true;
                Result = MessageResult.Yes;
                DialogResult = true;
            }
        }

        /// <summary>
        /// Unlike acceptance, cancellation is handled for every dialog type and reports
        /// CloseButton, the same result as Escape.
        /// </summary>
        private void Content_DialogCanceled(object sender, EventArgs e)
        {
            if (IsDialogResultSet)
            {
                return;
            }
            IsDialogResultSet = true;
            Result = MessageResult.CloseButton;
            DialogResult = false;
        }

        /// <summary>
        /// Needs both a session and content that remembers its position. The window's floating
        /// position is saved as a value dictionary under the setting that the content names.
        /// </summary>
        private void SaveWindowPosition()
        {
            if (Session == null)
            {
                return;
            }
            var contentModel = Content as IRemembersLastWindowPositionInApplication;
            if (contentModel != null)
            {
                var pos = FloatingPosition.FromWindow(this);
                SimpleValueDictionary dict = pos.SavePosition();
                Session.SetSetting(contentModel.Setting, dict);
            }
        }

        /// <summary>
        /// Keys already marked handled, for example by the base call, do not reach the Escape and
        /// Enter handling below.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
            {
                return;
            }
            
            if (e.Key == Key.Escape)
            {
                if (IsDialogResultSet)
                {
                    return;
                }
                IsDialogResultSet = true;
                Result = MessageResult.CloseButton;
                // A NonModal dialog may be shown without ShowDialog, where DialogResult cannot be
                // set, so it is closed instead.
                if (DialogType == AtlasDialogType.NonModal)
                {
                    Close();
                }
                else
                {
                    DialogResult = false;
                }
            }
            else if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                // Enter acts like a Yes press and tells the content model as a click would, but
                // only while the content has reported accept as enabled.
                if (AcceptEnabled)
                {
                    if (IsDialogResultSet)
                    {
                        return;
                    }
                    IsDialogResultSet = true;
                    var contentModel = Content as IDialogContentModel;
                    if (contentModel != null)
                    {
                        contentModel.ButtonPresssed(MessageResult.Yes);
                    }
                    Result = MessageResult.Yes;
                    DialogResult = true;
                }
            }
        }

        /// <summary>
        /// Measures the text in Segoe UI at the given size, with a fixed culture and left-to-right
        /// flow. It uses the window's horizontal DPI scale as pixels per DIP, so the width comes
        /// out in device-independent units; the brush has no effect on it.
        /// </summary>
        private double CalculateTextWidth(string text, int fontSize)
        {
            var tf = new Typeface("Segoe UI");
            DpiScale dpi = VisualTreeHelper.GetDpi(this);
            var ft = new FormattedText(text,
                System.Globalization.CultureInfo.GetCultureInfo("en-us".NlsNeutral()), FlowDirection.LeftToRight,
                tf, fontSize, new SolidColorBrush(Colors.Black), dpi.DpiScaleX);
            return ft.Width;
        }

        /// <summary>
        /// Runs through the Help command. It does nothing unless the content supplies a non-empty
        /// help topic, which is then requested for the current session.
        /// </summary>
        public void OpenContextHelp()
        {
            if (Content is IItemWithHelp contentModel)
            {
                var topicIdentifier = contentModel.GetHelpTopic();

                if (!string.IsNullOrEmpty(topicIdentifier))
                {
                    ContextHelpHelper.RequestHelp(Session, topicIdentifier, null);
                }
            }
        }
    }

}

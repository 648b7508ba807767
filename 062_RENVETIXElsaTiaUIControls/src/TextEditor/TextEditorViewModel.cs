/*
 * Acts as the view model behind a WPF rich text editor and its toolbar. It turns formatting, list,
 * alignment, clipboard, undo, insert, print and diagnostic actions into ICommand objects that edit
 * the RichTextBox attached through SetRichTextBox. The commands built here derive from the nested
 * Command class, whose constructor adds each one to the Commands list, so a single refresh pass
 * can reach all of them. Selection, text and read-only changes on the attached box call
 * UpdateCommands. That queues one background-priority pass, which builds an UpdateContext and lets
 * every registered command recompute its toggle state, displayed value and CanExecute. Running a
 * command edits the selection and then schedules another pass, so the toolbar follows the document
 * even when the selection does not move.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.Ahtml;
using RENVETIX.ElsaTia.UI.Text;
using RENVETIX.ElsaTia.UI.ToolBars;
using FontSize = RENVETIX.ElsaTia.Common.Text.DocumentModel.FontSize;

namespace RENVETIX.ElsaTia.UI.Controls.TextEditor
{
    public partial class TextEditorViewModel : DependencyObject, ICutCopyPasteProvider
    {
        #region Constructor

        /// <summary>
        /// Registry of every Command built for this view model; each Command constructor adds
        /// itself here. The field initializer runs before the constructor body, so the list already
        /// exists when the Create methods below build commands. UpdateCommandsWorker walks this
        /// list to refresh state and raise CanExecuteChanged.
        /// </summary>
        private readonly List<Command> Commands = new List<Command>();
        /// <summary>
        /// Throws through Contract.RequiresNotNull when owner is null. Otherwise it builds all
        /// command groups once, and the command properties never change after construction.
        /// </summary>
        public TextEditorViewModel(TextEditorControl owner)
        {
            Contract.RequiresNotNull(owner, nameof(owner));

            // Owner must be set before any Create call: CreateDocumentCommands reads SaveCommand
            // and InsertQuotationCommand from the owner control, and command lambdas reach the
            // RichTextBox through this view model.
            Owner = owner;

            CreateDocumentCommands();

            CreateCopyPasteCommands();

            CreateUndoRedoCommands();

            CreateFontCommands();

            CreateCharacterCommands();
            CreateParagraphCommands();

            CreateInsertCommands();

            CreateDiagnosticCommands();

            CreateTextDecorationCollections();
        }

        /// <summary>
        /// Fills the static decoration collections that the underline and strikethrough toggles
        /// apply as whole values. One holds strikethrough only, one holds underline only, and one
        /// holds both. The same two TextDecoration instances are shared across the collections.
        /// </summary>
        private void CreateTextDecorationCollections()
        {
            var strikethrough = new TextDecoration
            {
                Location = TextDecorationLocation.Strikethrough
            };
            StrikeThroughTextDecorations.Add(strikethrough);

            var underline = new TextDecoration
            {
                Location = TextDecorationLocation.Underline
            };
            StrikeThroughAndUnderlineTextDecorations.Add(underline);
            StrikeThroughAndUnderlineTextDecorations.Add(strikethrough);
            UnderlineTextDecorations.Add(underline);
        }

        public TextEditorControl Owner { get; }

        #endregion

        #region Individual Commands

        #region FontCommands

        /// <summary>
        /// Both font commands are edit-mode-only and get no plain execute action, so all of their
        /// behavior lives in their overrides.
        /// </summary>
        private void CreateFontCommands()
        {
            SetFontFaceCommand = new FontFaceCommand(this);
            SetFontSizeCommand = new FontSizeCommand(this);
        }

        public ICommand SetFontFaceCommand { get; private set; }
        public ICommand SetFontSizeCommand { get; private set; }

        #region FontFaceCommand

        /// <summary>
        /// Keeps the font-family picker in step with the selection and applies a family the user
        /// picks. UpdateStateOverride maps the selection's FontFamily to an entry of
        /// AvailableFontFamilies and publishes it as CurrentFont. ExecuteOverride receives the
        /// picker's SelectionChangedEventArgs and applies the chosen family to the selection, or to
        /// the document when nothing is selected.
        /// </summary>
        private class FontFaceCommand : Command
        {
            #region Constructors

            public FontFaceCommand(TextEditorViewModel owner)
                : base(owner, true, null, null)
            {
                // Computed once per command instance, so fonts installed later do not appear until
                // a new view model is built.
                this.AvailableFontFamilies = GetAvailableFontFamilies();
            }

            #endregion Constructors

            #region Private Methods

            private static FontInfo[] GetAvailableFontFamilies()
            {
                // Sorted by FontFamily.Source, so the picker lists families by their source
                // string. Each FontInfo caches its names for matching in FindFontInfo.
                return Fonts.SystemFontFamilies.OrderBy(ff => ff.Source).Select(ff => new FontInfo(ff)).ToArray();
            }

            #endregion Private Methods

            #region Overrides of Command

            /// <summary>
            /// SettingFont is raised while CurrentFont is updated. Any picker selection change that
            /// this sync causes therefore reaches ExecuteOverride while the flag is set, and it is
            /// ignored instead of reapplying the font. The earlier flag value is restored rather
            /// than cleared, so a nested update keeps the outer state. The caret is captured on
            /// every pass.
            /// </summary>
            protected override void UpdateStateOverride(TextEditorViewModel.UpdateContext updateContext)
            {
                base.UpdateStateOverride(updateContext);
                // A selection with several families does not yield a FontFamily, so the cast gives
                // null, FindFontInfo returns null and CurrentFont becomes null.
                object value = updateContext.Selection?.GetPropertyValue(TextElement.FontFamilyProperty);
                var currentFont = FontInfo.FindFontInfo(this.AvailableFontFamilies, value as FontFamily);
                var settingFont = this.SettingFont;
                this.SettingFont = true;
                try
                {
                    this.CurrentFont = currentFont;
                }
                finally
                {
                    this.SettingFont = settingFont;
                }
                // The caret saved here is the position that later actions restore after the
                // toolbar takes focus.
                this.CaretPosition = updateContext.Editor.RichTextBox.CaretPosition;
            }

            /// <summary>
            /// Only checks that a selection exists. The document and edit-mode gates have already
            /// been applied by Command.CanExecute before this override runs.
            /// </summary>
            protected override bool CanExecuteOverride(object parameter)
            {
                return Owner.RichTextBox.Selection != null;
            }

            /// <summary>
            /// Three guards run before any edit: the sync flag, a parameter that is not a
            /// SelectionChangedEventArgs, and a source that is not a Selector holding a FontInfo.
            /// Only a real picker choice reaches the apply call below.
            /// </summary>
            protected override void ExecuteOverride(object parameter)
            {
                base.ExecuteOverride(parameter);
                if (this.SettingFont)
                {
                    return;
                }
                var eventArgs = parameter as SelectionChangedEventArgs;
                if (eventArgs == null)
                {
                    return;
                }
                var font = (eventArgs.Source as Selector)?.SelectedItem as FontInfo;
                if (font == null)
                {
                    return;
                }

                // if nothing is selected, apply this font as the default for the document
                Owner.RichTextBox.Selection.ApplyToRangeOrWordOrDocumentIfEmpty(range => range.ApplyPropertyValue(TextElement.FontFamilyProperty, font.FontFamily),
                    () => Owner.RichTextBox.Document.FontFamily = font.FontFamily);
            }

            #endregion Overrides of Command

            #region Private Fields

            private FontInfo _CurrentFont;
            /// <summary>
            /// True only during UpdateStateOverride's assignment to CurrentFont. It separates
            /// programmatic syncing from user choices.
            /// </summary>
            private bool SettingFont;

            #endregion Private Fields

            #region Public Classes

            /// <summary>
            /// Pairs a FontFamily with the names WpfExtensions.GetFontFamilyNames reports for it. A
            /// family read back from the document can then be matched by name instead of by object.
            /// </summary>
            public class FontInfo : IEquatable<FontInfo>
            {
                #region Public Constructors

                public FontInfo(FontFamily font)
                {
                    this.FontFamily = font;
                    this.Names = WpfExtensions.GetFontFamilyNames(font).ToArray();
                }

                #endregion Public Constructors

                #region Public Properties

                public FontFamily FontFamily { get; }

                #endregion Public Properties

                #region Private Properties

                private string[] Names { get; }

                #endregion Private Properties

                #region Public Methods

                /// <summary>
                /// Equal when both are the same instance, or when they hold the same FontFamily by
                /// the == operator and element-wise equal name arrays. Null is never equal.
                /// </summary>
                public bool Equals(FontInfo other)
                {
                    if (other == null)
                    {
                        return false;
                    }
                    if (other == this)
                    {
                        return true;
                    }
                    if (this.FontFamily != other.FontFamily)
                    {
                        return false;
                    }
                    return this.Names.ElementEquals(other.Names);
                }

                public override bool Equals(object obj)
                {
                    return this.Equals(obj as FontInfo);
                }

                /// <summary>
                /// Combines the same two parts Equals compares: the FontFamily hash XORed with the
                /// hash of each non-null name. Null parts are skipped, so a FontInfo with no family
                /// and no names hashes to 0.
                /// </summary>
                public override int GetHashCode()
                {
                    int hash = 0;
                    if (this.FontFamily != null)
                    {
                        hash = this.FontFamily.GetHashCode();
                    }
                    if (this.Names != null)
                    {
                        foreach (var name in this.Names)
                        {
                            if (name != null)
                            {
                                hash ^= name.GetHashCode();
                            }
                        }
                    }
                    return hash;
                }

                #endregion Public Methods

                #region Internal Methods

                /// <summary>
                /// Compares each name of the given family, in order, with the first name of every
                /// available entry, and returns the first hit. Earlier names of the given family
                /// therefore take priority over later ones. Example: a family whose names are
                /// "Arial" matches the available entry whose first name is "Arial". A null family,
                /// or no match, gives null.
                /// </summary>
                internal static FontInfo FindFontInfo(FontInfo[] availableFontFamilies, FontFamily font)
                {
                    if (font == null)
                    {
                        return null;
                    }
                    var names = WpfExtensions.GetFontFamilyNames(font);
                    foreach (var name in names)
                    {
                        foreach (var avail in availableFontFamilies)
                        {
                            // Entries with no names can never match, because only Names[0] is
                            // compared.
                            if (avail.Names.Length > 0)
                            {
                                if (avail.Names[0] == name)
                                {
                                    return avail;
                                }
                            }
                        }
                    }
                    return null;
                }

                #endregion Internal Methods

                #region Public Methods

                /// <summary>
                /// Display text for the picker; empty when FontFamily is null.
                /// </summary>
                public override string ToString()
                {
                    return this.FontFamily?.ToString() ?? string.Empty;
                }

                #endregion Public Methods
            }

            #endregion Public Classes

            #region Public Properties

            public FontInfo[] AvailableFontFamilies { get; }

            /// <summary>
            /// Raises PropertyChanged only when the reference changes. The only writer is
            /// UpdateStateOverride, under the SettingFont guard.
            /// </summary>
            public FontInfo CurrentFont
            {
                get { return _CurrentFont; }
                private set { bool hasChanged = _CurrentFont != value; _CurrentFont = value; if (hasChanged) OnPropertyChanged(nameof(CurrentFont)); }
            }

            #endregion Public Properties
        }

        #endregion FontFaceCommand

        #region FontSizeCommand

        /// <summary>
        /// Keeps the font-size box in step with the selection and applies a size the user enters or
        /// picks. Sizes are shown and entered in points, but the document stores pixels, so values
        /// are converted through FontSize in both directions.
        /// </summary>
        private class FontSizeCommand : Command
        {
            #region Public Constructors

            public FontSizeCommand(TextEditorViewModel owner)
                : base(owner, true, null, null)
            {
                // Sixteen preset point sizes, formatted with FormatString and the invariant
                // culture: 8 becomes "8" and 72 becomes "72".
                var sizes = new double[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
                this.AvailableFontSizes = sizes.Select(e => e.ToString(FormatString, CultureInfo.InvariantCulture)).ToArray();
            }

            #endregion Public Constructors

            #region Protected Methods

            /// <summary>
            /// GetPropertyValue returns the size in pixels. It is converted with
            /// FontSize.FromPixelsClamped and its Points are formatted with FormatString in the
            /// current culture. A mixed selection does not give a double, so CurrentSize becomes
            /// null.
            /// </summary>
            protected override void UpdateStateOverride(TextEditorViewModel.UpdateContext updateContext)
            {
                base.UpdateStateOverride(updateContext);
                object value = updateContext.Selection?.GetPropertyValue(TextElement.FontSizeProperty);
                if (value is double)
                {
                    var fontSize = FontSize.FromPixelsClamped((double)value);
                    this.CurrentSize = fontSize.Points.ToString(FormatString, CultureInfo.CurrentCulture);
                }
                else
                {
                    this.CurrentSize = null;
                }
                this.CaretPosition = updateContext.Editor.RichTextBox.CaretPosition;
            }

            /// <summary>
            /// Needs a SizeInformation parameter carrying a Size in points. The size is converted
            /// with FromPointsClamped, and the work stops early when there is no selection.
            /// </summary>
            protected override void ExecuteOverride(object parameter)
            {
                base.ExecuteOverride(parameter);
                var sizeInformation = parameter as SizeInformation;
                if (sizeInformation == null || !sizeInformation.Size.HasValue)
                {
                    return;
                }
                var fontSize = FontSize.FromPointsClamped(sizeInformation.Size.Value);
                var selection = this.Owner.RichTextBox.Selection;
                if (selection == null)
                {
                    return;
                }
                // Compares the boxed pixel values, so entering the size the selection already has
                // makes no edit. A mixed selection returns a non-double, the comparison fails, and
                // the size is applied.
                if (fontSize.Pixels.Equals(selection.GetPropertyValue(TextElement.FontSizeProperty)))
                {
                    return;
                }
                // if nothing is selected, apply this font size as the default for the document
                selection.ApplyToRangeOrWordOrDocumentIfEmpty(range => range.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize.Pixels),
                    () => Owner.RichTextBox.Document.FontSize = fontSize.Pixels);
                // Only after Enter or a closed drop-down is focus handed back to the text, with
                // the caret put back where the last update pass saw it. For any other SetReason,
                // focus stays where it is.
                if (sizeInformation.SetReason == SizeInformation.SetReasonEnum.EnterKey ||
                    sizeInformation.SetReason == SizeInformation.SetReasonEnum.DropDownClosed)
                {
                    this.Owner.RichTextBox.CaretPosition = this.CaretPosition;
                    this.Owner.RichTextBox.Focus();
                }
            }

            #endregion Protected Methods

            #region Public Fields

            /// <summary>
            /// "0.#" keeps at most one decimal digit and drops a trailing zero: 12.0 formats as
            /// "12" and 10.5 as "10.5".
            /// </summary>
            public const string FormatString = "0.#";

            #endregion Public Fields

            #region Private Fields

            private string _CurrentSize;

            #endregion Private Fields

            #region Public Properties

            public string[] AvailableFontSizes { get; }

            /// <summary>
            /// Public setter; PropertyChanged is raised only when the string actually changes.
            /// </summary>
            public string CurrentSize
            {
                get { return _CurrentSize; }
                set { bool hasChanged = _CurrentSize != value; _CurrentSize = value; if (hasChanged) OnPropertyChanged(nameof(CurrentSize)); }
            }

            #endregion Public Properties
        }

        #endregion FontSizeCommand

        #endregion FontCommands

        #region AvailableTextColors

        /// <summary>
        /// Works out theme-dependent default colors and pushes them into the foreground and
        /// background color commands. Fill and stroke start at RGB (64,64,64). Without an
        /// Application, a dark theme switches them to white. With an Application, the
        /// "DefaulTextColor" resource wins when present; otherwise a dark theme gives white. The
        /// computed highlight color is used only as the background command's stroke.
        /// </summary>
        public void InitializeColorCommandDefaults()
        {
            const string DefaultTextColor = "DefaulTextColor";

            var app = Application.Current;

            var isDarkTheme = ColorThemeManager.Current.IsDarkTheme;
            var fillColor = Color.FromRgb(64, 64, 64);
            var strokeColor = Color.FromRgb(64, 64, 64);
            var transparentColor = Colors.Transparent;
            var highlightColor = fillColor;

            if (app == null)
            {
                if (isDarkTheme)
                {
                    fillColor = Colors.White;
                    strokeColor = Colors.White;
                    highlightColor = Colors.White;
                }
            }
            else if (app.Resources.Contains(DefaultTextColor))
            {
                fillColor = (Color)app.Resources[DefaultTextColor];
                strokeColor = (Color)app.Resources[DefaultTextColor];
                highlightColor = (Color)app.Resources[DefaultTextColor];
            }
            else if (isDarkTheme)
            {
                fillColor = Colors.White;
                strokeColor = Colors.White;
                highlightColor = Colors.White;
            }

            if (this.SetForegroundCommand is ColorCommand colorCommand)
            {
                // This comparison runs before DefaultFillColor is replaced, so it checks against
                // the old default. A last color that was never set, or still equals the old
                // default, follows the new default; a color the user picked is kept. Example: the
                // old default is (64,64,64) and the last fill equals it, so after a dark-theme
                // switch the last fill becomes white. A last fill of red stays red.
                var doSetLastColors = colorCommand.LastSetFillColor == null || colorCommand.LastSetFillColor == colorCommand.DefaultFillColor;
                colorCommand.DefaultFillColor = fillColor;
                colorCommand.DefaultFillBrush = new SolidColorBrush(fillColor);
                if (doSetLastColors)
                {
                    colorCommand.LastSetFillColor = fillColor;
                }
                doSetLastColors = colorCommand.LastSetStrokeColor == null || colorCommand.LastSetStrokeColor == colorCommand.DefaultStrokeColor;
                colorCommand.DefaultStrokeColor = strokeColor;
                colorCommand.DefaultStrokeBrush = new SolidColorBrush(strokeColor);
                if (doSetLastColors)
                {
                    colorCommand.LastSetStrokeColor = strokeColor;
                }
            }
            // The background command's default fill is transparent, meaning no highlight, and its
            // default stroke is the highlight color worked out above. The same follow-the-default
            // rule keeps a user-picked highlight.
            if (this.SetBackgroundCommand is ColorCommand backgroundColorCommand)
            {
                var doSetLastColors = backgroundColorCommand.LastSetFillColor == null || backgroundColorCommand.LastSetFillColor == backgroundColorCommand.DefaultFillColor;
                backgroundColorCommand.DefaultFillColor = transparentColor;
                backgroundColorCommand.DefaultFillBrush = new SolidColorBrush(transparentColor);
                if (doSetLastColors)
                {
                    backgroundColorCommand.LastSetFillColor = transparentColor;
                }
                doSetLastColors = backgroundColorCommand.LastSetStrokeColor == null || backgroundColorCommand.LastSetStrokeColor == backgroundColorCommand.DefaultStrokeColor;
                backgroundColorCommand.DefaultStrokeColor = highlightColor;
                backgroundColorCommand.DefaultStrokeBrush = new SolidColorBrush(highlightColor);
                if (doSetLastColors)
                {
                    backgroundColorCommand.LastSetStrokeColor = highlightColor;
                }
            }
        }

        /// <summary>
        /// Builds the 30-entry text color palette. Each entry's selection outline brush is
        /// DarkBlue, or White in a dark theme. When the Application has a
        /// "GraphicHighlightStrokeColor" resource, that resource overrides both.
        /// </summary>
        public void InitializeAvailableTextColors()
        {
            var isDarkTheme = ColorThemeManager.Current.IsDarkTheme;
            var defaultSelectedStrokeColor = Brushes.DarkBlue;
            if (isDarkTheme)
            {
                defaultSelectedStrokeColor = Brushes.White;
            }
            var app = Application.Current;
            if (app != null && app.Resources.Contains("GraphicHighlightStrokeColor"))
            {
                defaultSelectedStrokeColor = new SolidColorBrush((Color)app.Resources["GraphicHighlightStrokeColor"]);
            }

            // Entries keep the order in which they are added.
            var availableColors = new List<ToolbarColorListBoxItem>();
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFFFFFF")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFF0000")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFC0504D")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFD16349")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFDD8484")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFCCCCCC")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFFC000")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFF79646")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFD19049")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFF3A447")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFA5A5A5")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFFFF00")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF9BBB59")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFCCB400")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFDFCE04")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF666666")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF00B050")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF4BACC6")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF8FB08C")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFA5B592")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF333333")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF004DBB")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF4F81BD")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF646B86")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF809EC2")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF000000")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF9B00D3")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF8064A2")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF9E7C7C")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF9C85C0")), defaultSelectedStrokeColor));
            // The list is replaced as a whole, so a binding to the dependency property sees the
            // new palette.
            AvailableTextColors = availableColors;
        }

        /// <summary>
        /// Builds the 15-entry highlight palette, with the same outline-brush rule as the text
        /// palette.
        /// </summary>
        public void InitializeAvailableHighlightColors()
        {
            var isDarkTheme = ColorThemeManager.Current.IsDarkTheme;
            var defaultSelectedStrokeColor = Brushes.DarkBlue;
            if (isDarkTheme)
            {
                defaultSelectedStrokeColor = Brushes.White;
            }
            var app = Application.Current;
            if (app != null && app.Resources.Contains("GraphicHighlightStrokeColor"))
            {
                defaultSelectedStrokeColor = new SolidColorBrush((Color)app.Resources["GraphicHighlightStrokeColor"]);
            }

            var availableColors = new List<ToolbarColorListBoxItem>();
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFFFF00")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF00FF00")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF00FFFF")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFF00FF")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF0000FF")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFF0000")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF000080")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF008080")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF008000")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF800080")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF800000")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF808000")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF808080")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFC0C0C0")), defaultSelectedStrokeColor));
            availableColors.Add(ToolbarColorListBoxItem.Create(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF000000")), defaultSelectedStrokeColor));
            AvailableHighligtColors = availableColors;
        }

        /// <summary>
        /// Dependency property, so the toolbar can bind to it. InitializeAvailableTextColors
        /// replaces it as a whole.
        /// </summary>
        public List<ToolbarColorListBoxItem> AvailableTextColors
        {
            get { return (List<ToolbarColorListBoxItem>)GetValue(AvailableTextColorsProperty); }
            set { SetValue(AvailableTextColorsProperty, value); }
        }

        public static readonly DependencyProperty AvailableTextColorsProperty =
            DependencyProperty.Register(nameof(AvailableTextColors), typeof(List<ToolbarColorListBoxItem>), typeof(TextEditorViewModel), new PropertyMetadata(null));

        public ToolbarColorListBoxItem SelectedTextColor
        {
            get { return (ToolbarColorListBoxItem)GetValue(SelectedTextColorProperty); }
            set { SetValue(SelectedTextColorProperty, value); }
        }

        /// <summary>
        /// The change callback forwards a picked entry to the foreground color command.
        /// </summary>
        public static readonly DependencyProperty SelectedTextColorProperty =
            DependencyProperty.Register(nameof(SelectedTextColor), typeof(ToolbarColorListBoxItem), typeof(TextEditorViewModel), new PropertyMetadata(null, SelectedTextColor_Changed));

        static void SelectedTextColor_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TextEditorViewModel)d).SelectedTextColor_Changed();
        }

        /// <summary>
        /// Assigning CurrentColor outside a state sync applies the color to the selection through
        /// ColorCommand.ColorChanged and records it as the last-used color.
        /// </summary>
        void SelectedTextColor_Changed()
        {
            if (SetForegroundCommand is ColorCommand command)
            {
                command.CurrentColor = SelectedTextColor.Color;
            }
        }

        public List<ToolbarColorListBoxItem> AvailableHighligtColors
        {
            get { return (List<ToolbarColorListBoxItem>)GetValue(AvailableHighligtColorsProperty); }
            set { SetValue(AvailableHighligtColorsProperty, value); }
        }

        /// <summary>
        /// Bound palette for highlight colors; it is filled by InitializeAvailableHighlightColors.
        /// </summary>
        public static readonly DependencyProperty AvailableHighligtColorsProperty =
            DependencyProperty.Register(nameof(AvailableHighligtColors), typeof(List<ToolbarColorListBoxItem>), typeof(TextEditorViewModel), new PropertyMetadata(null));

        public ToolbarColorListBoxItem SelectedHighlightColor
        {
            get { return (ToolbarColorListBoxItem)GetValue(SelectedHighlightColorProperty); }
            set { SetValue(SelectedHighlightColorProperty, value); }
        }

        /// <summary>
        /// The change callback forwards a picked entry to the background color command.
        /// </summary>
        public static readonly DependencyProperty SelectedHighlightColorProperty =
            DependencyProperty.Register(nameof(SelectedHighlightColor), typeof(ToolbarColorListBoxItem), typeof(TextEditorViewModel), new PropertyMetadata(null, SelectedHighlightColor_Changed));

        static void SelectedHighlightColor_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TextEditorViewModel)d).SelectedHighlightColor_Changed();
        }

        /// <summary>
        /// Same path as the text color, but through SetBackgroundCommand, so the color goes to the
        /// Background property.
        /// </summary>
        void SelectedHighlightColor_Changed()
        {
            if (SetBackgroundCommand is ColorCommand command)
            {
                command.CurrentColor = SelectedHighlightColor.Color;
            }
        }

        #endregion AvailableColors

        #region CharacterCommands

        /// <summary>
        /// Applying this empty collection clears both underline and strikethrough from the range.
        /// </summary>
        private static readonly TextDecorationCollection NoTextDecorations = new TextDecorationCollection();
        private static TextDecorationCollection StrikeThroughTextDecorations = new TextDecorationCollection();
        private static TextDecorationCollection StrikeThroughAndUnderlineTextDecorations = new TextDecorationCollection();
        private static TextDecorationCollection UnderlineTextDecorations = new TextDecorationCollection();

        /// <summary>
        /// Foreground and background each get three ColorCommand instances: reapply the last color,
        /// pick a color from the system dialog, and reset to the default. Each instance keeps its
        /// own CurrentColor. The execute handlers below always work on SetForegroundCommand or
        /// SetBackgroundCommand, whichever command actually ran.
        /// </summary>
        private void CreateCharacterCommands()
        {
            SetForegroundCommand = new ColorCommand(this, SetForeGround_Execute, TextElement.ForegroundProperty);
            SetMoreForegroundCommand = new ColorCommand(this, SetMoreForeground_Execute, TextElement.ForegroundProperty);
            SetDefaultForegroundCommand = new ColorCommand(this, SetDefaultForeground_Execute, TextElement.ForegroundProperty);

            SetBackgroundCommand = new ColorCommand(this, SetBackground_Execute, TextElement.BackgroundProperty);
            SetMoreBackgroundCommand = new ColorCommand(this, SetMoreBackground_Execute, TextElement.ForegroundProperty);
            SetDefaultBackgroundCommand = new ColorCommand(this, SetDefaultBackground_Execute, TextElement.ForegroundProperty);

            // Bold and italic delegate their execution to the built-in EditingCommands toggles and
            // only add the on-state test. Bold counts as on at SemiBold weight or heavier; italic
            // counts as on for any style other than Normal.
            ToggleBoldCommand = new PropertyStateCommand<FontWeight>(this, true, EditingCommands.ToggleBold, TextElement.FontWeightProperty, w => w >= FontWeights.SemiBold);
            ToggleItalicCommand = new PropertyStateCommand<FontStyle>(this, true, EditingCommands.ToggleItalic, TextElement.FontStyleProperty, s => s != FontStyles.Normal);
            // Underline and strikethrough both read TextDecorations. Their handlers build the
            // combined collection from both toggles' IsOn, so switching one keeps the other.
            ToggleUnderlineCommand = new PropertyStateCommand<TextDecorationCollection>(this, true, null, ToggleUnderline_Execute, Inline.TextDecorationsProperty, td => td.Any(decoration => decoration != null && decoration.Location == TextDecorationLocation.Underline));
            ToggleStrikethroughCommand = new PropertyStateCommand<TextDecorationCollection>(this, true, null, ToggleStrikethrough_Execute, Inline.TextDecorationsProperty, td => td.Any(decoration => decoration != null && decoration.Location == TextDecorationLocation.Strikethrough));
            // Each script command gets the BaselineAlignment it applies and a test for the
            // alignments that count as already on.
            ToggleSubscriptCommand = new SubSuperScriptCommand(this, BaselineAlignment.Subscript, bl => bl == BaselineAlignment.Subscript || bl == BaselineAlignment.TextBottom || bl == BaselineAlignment.Bottom);
            ToggleSuperscriptCommand = new SubSuperScriptCommand(this, BaselineAlignment.TextTop, bl => bl == BaselineAlignment.Superscript || bl == BaselineAlignment.TextTop || bl == BaselineAlignment.Top);
        }

        public ICommand SetForegroundCommand { get; private set; }
        public ICommand SetBackgroundCommand { get; private set; }
        public ICommand SetMoreForegroundCommand { get; private set; }
        public ICommand SetDefaultForegroundCommand { get; private set; }
        public ICommand SetDefaultBackgroundCommand { get; private set; }
        public ICommand SetMoreBackgroundCommand { get; private set; }
        public ICommand ToggleBoldCommand { get; private set; }
        public ICommand ToggleItalicCommand { get; private set; }
        public ICommand ToggleUnderlineCommand { get; private set; }
        public ICommand ToggleStrikethroughCommand { get; private set; }
        public ICommand ToggleSubscriptCommand { get; private set; }
        public ICommand ToggleSuperscriptCommand { get; private set; }

        /// <summary>
        /// Decides from the IsOn values of the last update pass: strikethrough off with underline
        /// on gives both; both off gives strikethrough only; both on gives underline only;
        /// strikethrough on alone gives none. The whole TextDecorations value is replaced, so other
        /// decoration kinds in the range are dropped.
        /// </summary>
        private void ToggleStrikethrough_Execute(object parameter)
        {
            TextDecorationCollection updatedDecorations;

            var strikethroughOn = ((StateCommand)ToggleStrikethroughCommand).IsOn;
            var underlineOn = ((StateCommand)ToggleUnderlineCommand).IsOn;

            if (!strikethroughOn && underlineOn)
            {
                updatedDecorations = StrikeThroughAndUnderlineTextDecorations;
            }
            else if (!strikethroughOn && !underlineOn)
            {
                updatedDecorations = StrikeThroughTextDecorations;
            }
            else if (strikethroughOn && underlineOn)
            {
                updatedDecorations = UnderlineTextDecorations;
            }
            else
            {
                updatedDecorations = NoTextDecorations;
            }

            RichTextBox.Selection.ApplyToRangeOrWordIfEmpty(range => range.ApplyPropertyValue(Inline.TextDecorationsProperty, updatedDecorations));
        }

        /// <summary>
        /// Mirror of the strikethrough table: strikethrough on alone gives both; both on gives
        /// strikethrough only; both off gives underline only; underline on alone gives none.
        /// </summary>
        private void ToggleUnderline_Execute(object parameter)
        {
            TextDecorationCollection updatedDecorations;

            var strikethroughOn = ((StateCommand)ToggleStrikethroughCommand).IsOn;
            var underlineOn = ((StateCommand)ToggleUnderlineCommand).IsOn;

            if (strikethroughOn && !underlineOn)
            {
                updatedDecorations = StrikeThroughAndUnderlineTextDecorations;
            }
            else if (strikethroughOn && underlineOn)
            {
                updatedDecorations = StrikeThroughTextDecorations;
            }
            else if (!strikethroughOn && !underlineOn)
            {
                updatedDecorations = UnderlineTextDecorations;
            }
            else
            {
                updatedDecorations = NoTextDecorations;
            }

            RichTextBox.Selection.ApplyToRangeOrWordIfEmpty(range => range.ApplyPropertyValue(Inline.TextDecorationsProperty, updatedDecorations));
        }

        /// <summary>
        /// Reapplies the foreground command's last-used color through SetLastColor. Nothing happens
        /// when that color is already current.
        /// </summary>
        private void SetForeGround_Execute(object obj)
        {
            if (SetForegroundCommand is ColorCommand command)
            {
                command.SetLastColor();
            }
        }

        /// <summary>
        /// Reapplies the background command's last-used color through SetLastColor.
        /// </summary>
        private void SetBackground_Execute(object obj)
        {
            if (SetBackgroundCommand is ColorCommand command)
            {
                command.SetLastColor();
            }
        }

        /// <summary>
        /// Opens the system color dialog. On OK, the System.Drawing color's A, R, G and B channels
        /// are copied into a WPF Color and assigned as CurrentColor, which applies it and records
        /// it as the last color. Cancel changes nothing.
        /// </summary>
        private void SetMoreForeground_Execute(object obj)
        {
            if (SetForegroundCommand is ColorCommand command)
            {
                var colorPickerDialog = new System.Windows.Forms.ColorDialog();
                if (colorPickerDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var mediaColor = Color.FromArgb(colorPickerDialog.Color.A, colorPickerDialog.Color.R, colorPickerDialog.Color.G, colorPickerDialog.Color.B);
                    command.CurrentColor = mediaColor;
                }
            }
        }

        /// <summary>
        /// Assigns DefaultFillColor. A non-transparent default is applied as a new brush; a
        /// transparent default makes ColorChanged fall back to the RichTextBox's own value for the
        /// property.
        /// </summary>
        private void SetDefaultForeground_Execute(object obj)
        {
            if (SetForegroundCommand is ColorCommand command)
            {
                command.CurrentColor = command.DefaultFillColor;
            }
        }

        private void SetMoreBackground_Execute(object obj)
        {
            if (SetBackgroundCommand is ColorCommand command)
            {
                var colorPickerDialog = new System.Windows.Forms.ColorDialog();
                if (colorPickerDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var mediaColor = Color.FromArgb(colorPickerDialog.Color.A, colorPickerDialog.Color.R, colorPickerDialog.Color.G, colorPickerDialog.Color.B);
                    command.CurrentColor = mediaColor;
                }
            }
        }

        /// <summary>
        /// The background default fill is transparent after InitializeColorCommandDefaults. So this
        /// takes the fallback path in ColorChanged and applies the RichTextBox's own Background
        /// value to the selection.
        /// </summary>
        private void SetDefaultBackground_Execute(object obj)
        {
            if (SetBackgroundCommand is ColorCommand command)
            {
                command.CurrentColor = command.DefaultFillColor;
            }
        }

        #region ColorCommand

        /// <summary>
        /// Mirrors the color of the selection and applies color changes to it. SettingColor tells
        /// the two apart: while it is set, assigning CurrentColor only notifies bindings; otherwise
        /// the assignment also updates the last-used colors and edits the document.
        /// </summary>
        private class ColorCommand : StateCommand
        {

            #region Public Constructors

            public ColorCommand(TextEditorViewModel owner, Action<object> execute, DependencyProperty property)
                : base(owner, true, null, execute, null)
            {
                this.ColorProperty = property;
            }

            #endregion Public Constructors

            #region Protected Methods

            /// <summary>
            /// The selection's brush sets CurrentColor as follows. If it equals the RichTextBox's
            /// own value, the text inherits the default and CurrentColor becomes null. Any other
            /// solid brush sets its color. Anything else, such as mixed colors or a non-solid
            /// brush, sets Transparent. The earlier flag value is restored in finally, so an
            /// exception cannot leave syncing switched on.
            /// </summary>
            protected override void UpdateStateOverride(TextEditorViewModel.UpdateContext updateContext)
            {
                base.UpdateStateOverride(updateContext);
                object value = updateContext.Selection?.GetPropertyValue(this.ColorProperty);
                var settingColor = this.SettingColor;
                this.SettingColor = true;
                try
                {
                    var color = value as SolidColorBrush;
                    if (color != null)
                    {
                        var defaultColorBrush = Owner.RichTextBox.GetValue(this.ColorProperty) as SolidColorBrush;
                        if (defaultColorBrush != null && defaultColorBrush.Color == color.Color)
                        {
                            this.CurrentColor = null;
                        }
                        else
                        {
                            this.CurrentColor = color.Color;
                        }
                    }
                    else
                    {
                        this.CurrentColor = Colors.Transparent;
                    }
                }
                finally
                {
                    this.SettingColor = settingColor;
                }
                this.CaretPosition = updateContext.Editor.RichTextBox.CaretPosition;
            }

            #endregion Protected Methods

            #region Private Methods

            /// <summary>
            /// Runs after every CurrentColor change but exits during a state sync. A set,
            /// non-transparent color becomes a new SolidColorBrush. Null or Transparent takes the
            /// RichTextBox's own value for the property instead, which resets the text to the box's
            /// default. The caret saved at the last update is then restored, and focus returns to
            /// the box.
            /// </summary>
            private void ColorChanged()
            {
                if (this.SettingColor)
                {
                    return;
                }

                Brush updatedColor;
                if (CurrentColor.HasValue && CurrentColor.Value != Colors.Transparent)
                {
                    updatedColor = new SolidColorBrush(CurrentColor.Value);
                }
                else
                {
                    updatedColor = Owner.RichTextBox.GetValue(this.ColorProperty) as Brush;
                }

                // The second callback sets the value on the RichTextBox itself; the helper chooses
                // between the range path and this fallback.
                Owner.RichTextBox.Selection.ApplyToRangeOrWordOrDocumentIfEmpty(
                    range => range.ApplyPropertyValue(this.ColorProperty, updatedColor),
                    () => Owner.RichTextBox.SetValue(this.ColorProperty, updatedColor));
                this.Owner.RichTextBox.CaretPosition = this.CaretPosition;
                this.Owner.RichTextBox.Focus();
            }

            #endregion Private Methods

            #region Private Fields

            private readonly DependencyProperty ColorProperty;
            /// <summary>
            /// Null means the selection shows the box's default color; Transparent means a mixed or
            /// non-solid value.
            /// </summary>
            private Color? _CurrentColor;
            /// <summary>
            /// Last colors applied by the user, or the defaults after a reset; SetLastColor
            /// reapplies the fill color.
            /// </summary>
            private Color? _LastSetFillColor;
            private Color? _LastSetStrokeColor;
            private bool SettingColor;

            #endregion Private Fields

            #region Public Properties

            /// <summary>
            /// Set by InitializeColorCommandDefaults. DefaultFillColor is also the target of the
            /// reset commands.
            /// </summary>
            public Color DefaultFillColor { get; set; }
            public Brush DefaultFillBrush { get; set; }
            public Color DefaultStrokeColor { get; set; }
            public Brush DefaultStrokeBrush { get; set; }

            /// <summary>
            /// Assigning null always counts as a change, even when the value is already null, so a
            /// reset to default is applied every time. During a user change, a real color is
            /// recorded as both last-used colors, while null or Transparent sets them back to the
            /// defaults.
            /// </summary>
            public Color? CurrentColor
            {
                get { return _CurrentColor; }
                set
                {
                    bool hasChanged = _CurrentColor != value || value == null;
                    _CurrentColor = value;
                    if (hasChanged)
                    {
                        OnPropertyChanged(nameof(CurrentColor));
                        if (!SettingColor)
                        {
                            if (_CurrentColor != null && _CurrentColor != Colors.Transparent)
                            {
                                LastSetFillColor = CurrentColor;
                                LastSetStrokeColor = CurrentColor;
                            }
                            else
                            {
                                LastSetFillColor = DefaultFillColor;
                                LastSetStrokeColor = DefaultStrokeColor;
                            }
                        }

                        ColorChanged();
                    }
                }
            }

            public Color? LastSetFillColor
            {
                get { return _LastSetFillColor; }
                set { bool changed = !Nullable.Equals(_LastSetFillColor, value); _LastSetFillColor = value; if (changed) OnPropertyChanged(nameof(LastSetFillColor)); }
            }

            public Color? LastSetStrokeColor
            {
                get { return _LastSetStrokeColor; }
                set { bool changed = !Nullable.Equals(_LastSetStrokeColor, value); _LastSetStrokeColor = value; if (changed) OnPropertyChanged(nameof(LastSetStrokeColor)); }
            }

            /// <summary>
            /// Compares only against LastSetFillColor. Example: the last fill is red and the
            /// current color is null, so CurrentColor becomes red and red is applied to the
            /// selection.
            /// </summary>
            public void SetLastColor()
            {
                if (this.CurrentColor != this.LastSetFillColor)
                {
                    this.CurrentColor = this.LastSetFillColor;
                }
            }
            void SetDefaultForeground_Execute()
            {
                CurrentColor = DefaultFillColor;
            }

            #endregion Public Properties
        }

        #endregion ColorCommand

        #region SubSuperscriptCommand

        /// <summary>
        /// Toggles subscript or superscript by changing BaselineAlignment and scaling the font
        /// size, so the raised or lowered text is drawn smaller.
        /// </summary>
        private class SubSuperScriptCommand : PropertyStateCommand<BaselineAlignment>
        {
            #region Public Constructors

            public SubSuperScriptCommand(TextEditorViewModel owner, BaselineAlignment scriptAlignment, Func<BaselineAlignment, bool> isOn)
                : base(owner, true, null, null, Inline.BaselineAlignmentProperty, isOn)
            {
                this.IsOnTest = isOn;
                this.ScriptAlignment = scriptAlignment;
            }

            #endregion Public Constructors

            #region Protected Methods

            /// <summary>
            /// Besides the base gate, it needs a selection within one paragraph with a single font
            /// size, because ExecuteOverride scales that size. With no update context or no
            /// selection, the ?? true makes this return false.
            /// </summary>
            protected override bool CanExecuteOverride(object parameter)
            {
                if (base.CanExecuteOverride(parameter))
                {
                    var selection = this.UpdateContext?.Selection;
                    if (!(selection?.SpansMultipleParagraphs() ?? true))
                    {
                        return this.UpdateContext?.Selection?.GetPropertyValue(TextElement.FontSizeProperty) is double;
                    }
                }
                return false;
            }

            /// <summary>
            /// Turning the script on applies ScriptAlignment and multiplies the size by 2/3;
            /// turning it off applies Baseline and multiplies by 3/2. Example: 12 px becomes 8 px
            /// when switched on and returns to 12 px when switched off. When the text is in the
            /// other script, for example superscript while subscript is clicked, isOn and isOff are
            /// both false. The alignment then switches but the already reduced size is kept.
            /// </summary>
            protected override void ExecuteOverride(object parameter)
            {
                var selection = Owner.RichTextBox.Selection;
                if (selection == null)
                {
                    return;
                }
                bool isOn;
                bool isOff;
                GetState(selection, out isOn, out isOff);
                var alignment = isOn ? BaselineAlignment.Baseline : this.ScriptAlignment;
                object fontSize = selection.GetPropertyValue(TextElement.FontSizeProperty);
                if (fontSize is double)
                {
                    var newFontSize = (double)fontSize;
                    if (isOff && !isOn)
                    {
                        newFontSize *= 2.0 / 3.0;
                    }
                    else if (!isOff && isOn)
                    {
                        newFontSize *= 3.0 / 2.0;
                    }
                    fontSize = newFontSize;
                }
                else
                {
                    fontSize = null;
                }
                // Both property changes are made inside one change block on the RichTextBox.
                using (Owner.RichTextBox.DeclareChangeBlock())
                {
                    selection.ApplyToRangeOrWordIfEmpty(range =>
                    {
                        range.ApplyPropertyValue(Inline.BaselineAlignmentProperty, alignment);
                        if (fontSize != null)
                        {
                            range.ApplyPropertyValue(TextElement.FontSizeProperty, fontSize);
                        }
                    });
                }
            }

            #endregion Protected Methods

            #region Private Methods

            /// <summary>
            /// Defaults to off and not on. A missing test, or a selection with mixed alignments
            /// (which yields a non-BaselineAlignment value), is therefore treated as normal text
            /// and is shrunk when switched on. Baseline and Center both count as off.
            /// </summary>
            void GetState(TextSelection selection, out bool isOn, out bool isOff)
            {
                isOff = true;
                isOn = false;
                if (IsOnTest == null)
                {
                    return;
                }
                object value = selection?.GetPropertyValue(Inline.BaselineAlignmentProperty);
                if (value == null || !(value is BaselineAlignment))
                {
                    return;
                }
                var state = (BaselineAlignment)value;
                isOn = IsOnTest(state);
                isOff = state == BaselineAlignment.Baseline || state == BaselineAlignment.Center;
            }

            #endregion Private Methods

            #region Private Fields

            private readonly BaselineAlignment ScriptAlignment;
            private readonly Func<BaselineAlignment, bool> IsOnTest;

            #endregion Private Fields
        }

        #endregion SubSuperscriptCommand

        #endregion CharacterCommands

        #region ParagraphCommands

        public ICommand AlignLeftCommand { get; private set; }
        public ICommand AlignCenterCommand { get; private set; }
        public ICommand AlignRightCommand { get; private set; }
        public ICommand AlignJustifyCommand { get; private set; }
        public ICommand DecreaseIndentationCommand { get; private set; }
        public ICommand IncreaseIndentationCommand { get; private set; }
        public ICommand ToggleUnorderedListCommand { get; private set; }
        public ICommand ToggleOrderedListCommand { get; private set; }
        public ICommand RemoveListCommand { get; private set; }
        public ICommand UnorderedListDiscCommand { get; private set; }
        public ICommand UnorderedListCirceCommand { get; private set; }
        public ICommand UnorderedListBoxCommand { get; private set; }
        public ICommand UnorderedListSquareCommand { get; private set; }
        public ICommand OrderedListNumericCommand { get; private set; }
        public ICommand OrderedListLowerAlphaCommand { get; private set; }
        public ICommand OrderedListUpperAlphaCommand { get; private set; }
        public ICommand OrderedListLowerRomanCommand { get; private set; }
        public ICommand OrderedListUpperRomanCommand { get; private set; }
        public ICommand[] UnorderedListStylesCommands { get; private set; }
        public ICommand[] OrderedListStylesCommands { get; private set; }

        #region ParagraphAlignmentCommand

        /// <summary>
        /// Sets paragraph alignment through the built-in EditingCommands and reports whether the
        /// selection already has this alignment. Left and Right are handled in logical terms, so
        /// the state compares correctly in right-to-left paragraphs.
        /// </summary>
        private class ParagraphAlignmentCommand : StateCommand
        {
            #region Public Constructors

            public ParagraphAlignmentCommand(TextEditorViewModel owner, TextAlignment alignment)
                : base(owner, true, null, null, null)
            {
                this.Alignment = alignment;
            }

            #endregion Public Constructors

            #region Protected Methods

            /// <summary>
            /// GetCommand gets no selection here, so it uses the left-to-right mapping. The
            /// built-in command is then asked about the RichTextBox.
            /// </summary>
            protected override bool CanExecuteOverride(object parameter)
            {
                return GetCommand(null, Alignment).CanExecute(parameter, Owner.RichTextBox);
            }

            protected override void ExecuteOverride(object parameter)
            {
                GetCommand(Owner.RichTextBox.Selection, Alignment).Execute(parameter, Owner.RichTextBox);
                // if we call SetTextAlignment(TextAlignment.Left), the actual result will depend on whether the FlowDirection is LTR or RLT
                // so for the purposes of comparing the current state to the desired state, we need to get the logical alignment
                TextAlignment? current = GetLogicalTextAlignment(Owner.RichTextBox.Selection, out var isRtl);
                // I believe that WPF considers a RTL alignment of "Left" to be equivalent to an LTR alignment of "Right" (and vice versa),
                // so Execute(EditingCommands.AlignLeft) will actually result in TextAlignment.Right when the FlowDirection is RTL
                // So work around the problem
                if (isRtl && current != Alignment)
                {
                    if (Alignment == TextAlignment.Right)
                    {
                        EditingCommands.AlignRight.Execute(parameter, Owner.RichTextBox);
                    }
                    else if (Alignment == TextAlignment.Left)
                    {
                        EditingCommands.AlignLeft.Execute(parameter, Owner.RichTextBox);
                    }
                }
            }

            /// <summary>
            /// On when the selection's logical alignment equals this command's alignment. Mixed
            /// alignments give null, so every alignment command reads off.
            /// </summary>
            protected override bool IsOnOverride(UpdateContext updateContext)
            {
                bool isRtl;
                TextAlignment? actual = GetLogicalTextAlignment(updateContext.Selection, out isRtl);
                return actual == Alignment;
            }

            /// <summary>
            /// isRtl is reset before any read, so an early null return reports left-to-right.
            /// Example: a right-to-left paragraph stored as Left is reported as Right.
            /// </summary>
            TextAlignment? GetLogicalTextAlignment(TextSelection selection, out bool isRtl)
            {
                isRtl = false;
                object value = selection?.GetPropertyValue(Block.TextAlignmentProperty);
                if (value == null || !(value is TextAlignment))
                {
                    return null;
                }
                object flowDirection = selection?.GetPropertyValue(Block.FlowDirectionProperty);
                isRtl = flowDirection is FlowDirection && (FlowDirection)flowDirection == FlowDirection.RightToLeft;
                var alignment = (TextAlignment)value;
                if (isRtl)
                {
                    if (alignment == TextAlignment.Left)
                    {
                        alignment = TextAlignment.Right;
                    }
                    else if (alignment == TextAlignment.Right)
                    {
                        alignment = TextAlignment.Left;
                    }
                }
                return alignment;
            }

            #endregion Protected Methods

            #region Private Methods

            /// <summary>
            /// Maps this command's Alignment to an EditingCommands command, swapping Left and Right
            /// when the selection flows right to left. Any other value falls back to AlignLeft.
            /// </summary>
            private RoutedCommand GetCommand(TextSelection selection, TextAlignment alignment)
            {
                object value = selection?.GetPropertyValue(Block.FlowDirectionProperty);
                var isRtl = value is FlowDirection && (FlowDirection)value == FlowDirection.RightToLeft;
                switch (this.Alignment)
                {
                    case TextAlignment.Left:
                        if (!isRtl)
                        {
                            return EditingCommands.AlignLeft;
                        }
                        else
                        {
                            // if the FlowDirection is RTL, align left == align right
                            return EditingCommands.AlignRight;
                        }
                    case TextAlignment.Right:
                        if (!isRtl)
                        {
                            return EditingCommands.AlignRight;
                        }
                        else
                        {
                            // if the FlowDirection is RTL, align right == align left
                            return EditingCommands.AlignLeft;
                        }
                    case TextAlignment.Center:
                        return EditingCommands.AlignCenter;
                    case TextAlignment.Justify:
                        return EditingCommands.AlignJustify;
                    default:
                        return EditingCommands.AlignLeft;
                }
            }

            #endregion Private Methods

            private readonly TextAlignment Alignment;
        }

        #endregion ParagraphAlignmentCommand

        #region ListCommand
        /// <summary>
        /// Base for all list commands. It works out the selection's list state once per update pass
        /// through UpdateContext and offers helpers that split, unwrap and create List blocks.
        /// Subclasses supply an on-state test over ListStyleInformation and a parameterless
        /// ExecuteOverride that returns the range to select afterwards.
        /// </summary>
        private abstract class ListCommand : StateCommand
        {
            #region Protected Methods
            protected abstract bool IsOnOverride(ListStyleInformation listStyle);
            protected abstract TextRange ExecuteOverride();
            /// <summary>
            /// Sealed, so every list edit runs inside one change block, and the selection is
            /// afterwards set to the range the subclass kept adjusted while blocks moved. A null
            /// result leaves the selection as it is.
            /// </summary>
            protected sealed override void ExecuteOverride(object parameter)
            {
                TextRange selection;
                using (Owner.RichTextBox.DeclareChangeBlock())
                {
                    selection = ExecuteOverride();
                }
                if (selection != null)
                {
                    // set the new selection for what's changed
                    Owner.RichTextBox.Selection.Select(selection.Start, selection.End);
                }
            }
            #endregion Protected Methods

            #region Private Methods

            /// <summary>
            /// Reads the List around the start and around the end, then walks the top-level blocks
            /// between them and visits each as a list or as a non-list. It returns as soon as two
            /// different states have been seen. Example: a selection starting in a Disc list and
            /// ending in a plain paragraph reports HasList, HasNonList and HasMultipleStyles.
            /// </summary>
            private static ListStyleInformation GetListTypeInSelection(TextRange selection)
            {
                if (selection == null)
                {
                    return ListStyleInformation.NoList;
                }
                // keep track of all the list styles in the selection
                List parentListAtStart = selection.Start.GetParentOfType<List>();
                // An empty selection only needs the list that holds the caret, if any.
                if (selection.IsEmpty)
                {
                    return ListStyleInformation.FromSingleList(parentListAtStart);
                }
                List parentListAtEnd = selection.End.GetParentOfType<List>();
                var listStyleInformation = new ListStyleInformation();
                listStyleInformation.VisitList(parentListAtStart);
                listStyleInformation.VisitList(parentListAtEnd);
                // if, just by looking at the start and end, we already see multiple styles, we can exit
                if (listStyleInformation.HasMultipleStyles)
                {
                    return listStyleInformation;
                }
                // we'll start searching for other lists by looking at the position at the end of the start item
                var positionToExamine = parentListAtStart?.ElementEnd ?? selection.Start;
                // we don't really care about the paragraphs at the end, so stop when we get there
                var endCompareTo = parentListAtEnd?.ElementStart ?? selection.End;
                while (positionToExamine.CompareTo(endCompareTo) < 0)
                {
                    // A block that is not a List is visited as null and so counts as non-list
                    // content.
                    var block = positionToExamine.GetAdjacentElement(LogicalDirection.Forward) as Block;
                    if (block != null)
                    {
                        // we've found a block, see if it's a list
                        listStyleInformation.VisitList(block as List);
                        if (listStyleInformation.HasMultipleStyles)
                        {
                            return listStyleInformation;
                        }
                        // move to the end of that section
                        positionToExamine = block.ElementEnd;
                    }
                    else
                    {
                        // we've found a plain, non-Block position, so move over that to the next one
                        positionToExamine = positionToExamine.GetNextContextPosition(LogicalDirection.Forward);
                    }
                }
                return listStyleInformation;
            }

            #endregion Private Methods

            #region Private Classes
            /// <summary>
            /// Collects what a selection contains. HasList and HasNonList record whether list and
            /// non-list content were seen, and ListStyle holds the last marker style visited.
            /// HasMultipleStyles is set once both kinds, or two different styles, have been seen.
            /// </summary>
            internal class ListStyleInformation
            {
                #region Public Properties

                /// <summary>
                /// A null list gives the shared NoList instance; otherwise the result holds that
                /// list's single marker style.
                /// </summary>
                public static ListStyleInformation FromSingleList(List list)
                {
                    if (list == null)
                    {
                        return NoList;
                    }
                    var toReturn = new ListStyleInformation();
                    toReturn.VisitStyle(list.MarkerStyle);
                    return toReturn;
                }

                public bool HasNonList { get; private set; }
                public bool HasList { get; private set; }

                public bool HasMultipleStyles { get; private set; }

                public TextMarkerStyle ListStyle { get; private set; }

                #endregion Public Properties

                #region Internal Methods
                internal void VisitList(List list)
                {
                    VisitStyle(list?.MarkerStyle);
                }
                /// <summary>
                /// Example: visiting Disc then Disc leaves one style, Disc. Visiting Disc then null
                /// sets HasMultipleStyles. Visiting Disc then Decimal also sets it, and ListStyle
                /// ends as Decimal.
                /// </summary>
                internal virtual void VisitStyle(TextMarkerStyle? style)
                {
                    if (style != null)
                    {
                        if (HasNonList)
                        {
                            HasMultipleStyles = true;
                        }
                        if (HasList)
                        {
                            if (ListStyle != style.Value)
                            {
                                HasMultipleStyles = true;
                            }
                        }
                        HasList = true;
                        ListStyle = style.Value;
                    }
                    else
                    {
                        if (HasList)
                        {
                            HasMultipleStyles = true;
                        }
                        HasNonList = true;
                    }
                }
                #endregion Internal Methods

                #region Public Fields
                /// <summary>
                /// Shared by every caller, so its subclass ignores visits and its state cannot be
                /// changed through it.
                /// </summary>
                public static readonly ListStyleInformation NoList = new ImmutableListStyleInformation();
                #endregion Public Fields

                #region Public Methods
                /// <summary>
                /// Readable summary of the collected state.
                /// </summary>
                public override string ToString()
                {
                    if (!HasList)
                    {
                        return "No List";
                    }
                    if (HasMultipleStyles)
                    {
                        return "Multiple Styles";
                    }
                    return ListStyle.ToString();
                }
                #endregion Public Methods

                #region Private Classes
                private class ImmutableListStyleInformation : ListStyleInformation
                {
                    #region Internal Methods

                    internal override void VisitStyle(TextMarkerStyle? style)
                    {
                        // no-op version--we're immutable
                    }

                    #endregion Internal Methods
                }
                #endregion Private Classes
            }

            #endregion Private Classes

            #region Public Constructors
            public ListCommand(TextEditorViewModel owner)
                : base(owner, true, null, null, null)
            {
            }

            #endregion Public Constructors

            #region Overrides of StateCommand
            /// <summary>
            /// The first list command refreshed in a pass computes the selection's list state and
            /// stores it in the context. The other list commands in the same pass reuse it instead
            /// of walking the document again.
            /// </summary>
            protected override bool IsOnOverride(UpdateContext updateContext)
            {
                if (updateContext.ListStyleInformation == null)
                {
                    updateContext.ListStyleInformation = GetListTypeInSelection(updateContext.Selection);
                }
                return IsOnOverride(updateContext.ListStyleInformation);
            }
            #endregion Overrides of StateCommand

            #region Protected Methods
            /// <summary>
            /// Splits a <see cref="List"/> that contains the specified <paramref name="firstItem"/> and <paramref name="lastItem"/> into two or three lists.
            /// </summary>
            /// <param name="firstItem">The first <see cref="ListItem"/> to separate.</param>
            /// <param name="lastItem">The last <see cref="ListItem"/> to separate, or <c>null</c> if you only want to separate <paramref name="firstItem"/>. If non-<c>null</c>, this must belong to the same list as <paramref name="firstItem"/>.</param>
            /// <param name="selection">An optional selection to adjust to account for the modification.</param>
            /// <returns>The adjusted selection, or <c>null</c> if <paramref name="selection"/> was <c>null</c>.</returns>
            protected static TextRange SplitList(ListItem firstItem, ListItem lastItem, TextRange selection = null)
            {
                // Example: a list holds A B C D E, firstItem is B and lastItem is C. A moves into
                // a copy inserted before the list, D and E move into a copy inserted after it, and
                // the original List keeps only B and C. So firstItem.List afterwards holds exactly
                // the given run. Items from different lists throw ArgumentException.
                Contract.RequiresNotNull(firstItem, nameof(firstItem));
                lastItem = lastItem ?? firstItem;
                if (lastItem.List != firstItem.List)
                {
                    throw new ArgumentException();
                }
                if (firstItem.PreviousListItem != null)
                {
                    // there's stuff before the selection
                    var previousList = firstItem.List.CopyList();
                    previousList.InsertBefore(firstItem.List);
                    selection = firstItem.GetPreviousSiblings().MoveToList(previousList, selection);
                }
                if (lastItem.NextListItem != null)
                {
                    // there's stuff after the selection
                    var nextList = lastItem.List.CopyList();
                    nextList.InsertAfter(lastItem.List);
                    selection = lastItem.GetNextSiblings().MoveToList(nextList, selection);
                }
                return selection;
            }
            /// <summary>
            /// Removes all lists within the specified <paramref name="selection"/>.
            /// </summary>
            /// <param name="selection">The selection, which may contain one or more lists. If it's <c>null</c>, no change is made.</param>
            /// <returns>The selection, adjusted to account for the modification.</returns>
            /// <remarks>This method only removes lists that <i>at least</i> partially overlap with the <paramref name="selection"/>; lists that abut the selection will be unaffected.</remarks>
            protected static TextRange RemoveLists(TextRange selection)
            {
                if (selection == null)
                {
                    return selection;
                }
                // A selection without list items is returned unchanged.
                var listItems = selection.GetListItems();
                if (listItems.Length == 0)
                {
                    // if there are no list items in the selection, we have nothing to do
                    return selection;
                }
                // Grouped by owning List, so each list's selected items are handled on their own.
                var toChange = listItems.GroupBy(listItem => listItem.List);
                foreach (var group in toChange)
                {
                    // this is all of the list items within the current selection in the current list,
                    // as well as all of the intermediate list items in case there are list sections in this list
                    var sectionsToChange = group.ToArray();
                    if (sectionsToChange.Length == 0)
                    {
                        continue; // shouldn't be possible; skip it for safety
                    }
                    // we may have to start a run of ListItems if there are multiple non-contiguous runs of selected ListItems in the same list
                    ListItem sectionStart = null;
                    // Splits each list's selected items into contiguous runs. A run ends at the
                    // last item or where the next selected item is not the NextListItem. Example:
                    // items 1, 2 and 4 of a five-item list are selected. Run [1,2] is split off
                    // and unwrapped, leaving 3, 4 and 5 in a list. Run [4] is then split from that
                    // list and unwrapped, leaving 3 and 5 in separate lists.
                    for (int i = 0; i < sectionsToChange.Length; i++)
                    {
                        var sectionEnd = sectionsToChange[i];
                        if (sectionStart == null)
                        {
                            sectionStart = sectionEnd;
                        }
                        // check if this is the end of a run in this list, or if it's the end of the list
                        if (i == sectionsToChange.Length - 1 || sectionEnd.NextListItem != sectionsToChange[i + 1])
                        {
                            // split out the part of the list contained in this run
                            selection = SplitList(sectionStart, sectionEnd, selection);
                            var list = sectionStart.List;
                            // remove each item and move it out of its list, recursively removing any sub-lists
                            var sublists = list.ListItems.ToArray(); // we don't want to iterate over it while we're modifying it
                            foreach (var subListItem in sublists)
                            {
                                // An empty item becomes a new paragraph that keeps the item's
                                // Language and FlowDirection, so the line stays in the document
                                // after unwrapping.
                                if (subListItem.Blocks.FirstBlock == null)
                                {
                                    // edge case: list items with no blocks in them
                                    var paragraph = new Paragraph { Language = subListItem.Language, FlowDirection = subListItem.FlowDirection };
                                    paragraph.InsertBefore(list);
                                }
                                else
                                {
                                    // Blocks are moved out one by one, in order, in front of the
                                    // list. The range PreserveRange returns replaces selection, so
                                    // later steps use positions that are valid after each move.
                                    var allBlocksInListItem = subListItem.Blocks.ToArray(); // we don't want to iterate over it while we're modifying it
                                    for (int j = 0; j < allBlocksInListItem.Length; j++)
                                    {
                                        var block = allBlocksInListItem[j];
                                        selection = block.PreserveRange(selection, () =>
                                        {
                                            block.SiblingBlocks.Remove(block);
                                            block.InsertBefore(list);
                                        });
                                    }
                                }
                            }
                            // we can now remove the List itself
                            selection = list.PreserveRange(selection, () => list.SiblingBlocks.Remove(list));
                            // Clears the run start so the next selected item opens a new run.
                            sectionStart = null;
                        }
                    }
                }
                return selection;
            }
            /// <summary>
            /// Creates a <see cref="List"/> (with the specified <paramref name="listStyle"/>) around the paragraphs in the <paramref name="selection"/>.
            /// </summary>
            /// <param name="selection">The selection. If it's <c>null</c>, no change is made.</param>
            /// <param name="listStyle">The style of the <see cref="List"/> to create.</param>
            /// <returns>The selection, adjusted to account for the modification.</returns>
            /// <remarks>This method does not remove any <see cref="List"/>s within the selection. Call <see cref="RemoveLists"/> beforehand to remove existing lists.</remarks>
            protected static TextRange CreateList(TextRange selection, TextMarkerStyle listStyle)
            {
                // A null selection is returned unchanged. Existing lists are not removed, so
                // callers run RemoveLists first.
                if (selection == null)
                {
                    return selection;
                }
                // get the paragraphs to convert into new list items
                var paragraphs = selection.GetParagraphs().ToArray();
                DependencyObject parent = null;
                List createdList = null;
                // A new List starts whenever a paragraph's Parent differs from the previous one.
                // Paragraphs that share a parent fill the same list, while paragraphs in a table
                // cell or another container get their own.
                foreach (var paragraph in paragraphs)
                {
                    // if this is a different sibling from the last one, we want to make a new list
                    if (paragraph.Parent != parent)
                    {
                        parent = paragraph.Parent;
                        // The new list takes the first paragraph's FlowDirection and is inserted
                        // where that paragraph stood.
                        createdList = new List { FlowDirection = paragraph.FlowDirection, MarkerStyle = listStyle };
                        createdList.InsertBefore(paragraph);
                    }
                    // make a list item, move the paragraph into it, and clear out the formatting (it should now be handled by the list)
                    var listItem = new ListItem
                    {
                        Margin = paragraph.Margin,
                        Padding = paragraph.Padding,
                        FlowDirection = paragraph.FlowDirection,
                        Language = paragraph.Language
                    };
                    createdList.ListItems.Add(listItem);
                    selection = paragraph.PreserveRange(selection, () =>
                    {
                        paragraph.SiblingBlocks.Remove(paragraph);
                        listItem.Blocks.Add(paragraph);
                    });
                    // Margin and Padding were copied to the ListItem, so they are cleared from the
                    // paragraph. TextIndent is cleared without being copied.
                    paragraph.ClearValue(Block.MarginProperty);
                    paragraph.ClearValue(Block.PaddingProperty);
                    paragraph.ClearValue(Paragraph.TextIndentProperty);
                }
                return selection;
            }
            #endregion Protected Methods
        }

        #endregion ListCommand

        #region ToggleListCommand
        /// <summary>
        /// A list toggle: ListStyle is the style created when switching on, and ListStyles is the
        /// set of styles that count as on. When on, executing only removes the lists; when off, it
        /// removes any lists in the selection and then wraps the paragraphs in a new list of
        /// ListStyle.
        /// </summary>
        private class ToggleListCommand : ListCommand
        {
            #region Public Properties
            private TextMarkerStyle ListStyle { get; }
            private TextMarkerStyle[] ListStyles { get; }
            #endregion Public Properties

            #region Public Constructors

            public ToggleListCommand(TextEditorViewModel owner, TextMarkerStyle listStyle, params TextMarkerStyle[] listStyles)
                : base(owner)
            {
                this.ListStyle = listStyle;
                this.ListStyles = listStyles;
            }

            #endregion Public Constructors

            #region Overrides of ListCommand
            /// <summary>
            /// On only for a selection made entirely of lists whose single style is one of
            /// ListStyles.
            /// </summary>
            protected override bool IsOnOverride(ListStyleInformation listStyle)
            {
                return listStyle.HasList && !listStyle.HasMultipleStyles && listStyle.ListStyle.IsOneOf(this.ListStyles);
            }

            /// <summary>
            /// IsOn comes from the last update pass, not from a fresh read of the selection.
            /// </summary>
            protected override TextRange ExecuteOverride()
            {
                TextRange selection = Owner.RichTextBox.Selection;
                // either we're adding a list that wasn't there, or we're removing a list that was there
                // either way, wipe out all the old crud
                if (IsOn)
                {
                    selection = RemoveLists(selection);
                }
                else
                {
                    selection = RemoveLists(selection);
                    selection = CreateList(selection, this.ListStyle);
                }
                return selection;
            }
            #endregion Overrides of ListCommand
        }
        #endregion ToggleListCommand

        #region SingleStyleListCommand
        /// <summary>
        /// Holds the one marker style that SetListCommand applies and checks.
        /// </summary>
        private abstract class SingleStyleListCommand : ListCommand
        {
            #region Public Properties
            public TextMarkerStyle ListStyle { get; }
            #endregion Public Properties

            #region Public Constructors

            public SingleStyleListCommand(TextEditorViewModel owner, TextMarkerStyle listStyle)
                : base(owner)
            {
                this.ListStyle = listStyle;
            }
            #endregion Public Constructors
        }
        #endregion SingleStyleListCommand

        #region SetListCommand
        /// <summary>
        /// Applies one marker style. Executing always replaces any lists in the selection with a
        /// new list of that style, even when the command already reads on.
        /// </summary>
        private class SetListCommand : SingleStyleListCommand
        {
            #region Public Constructors

            public SetListCommand(TextEditorViewModel owner, TextMarkerStyle listStyle) 
                : base(owner, listStyle)
            {
            }
            #endregion Public Constructors

            #region Overrides of ListCommand
            protected override bool IsOnOverride(ListStyleInformation listStyle)
            {
                // On only when the whole selection is in lists of exactly this style.
                return listStyle.HasList && !listStyle.HasMultipleStyles && listStyle.ListStyle == ListStyle;
            }

            protected override TextRange ExecuteOverride()
            {
                return CreateList(RemoveLists(Owner.RichTextBox.Selection), ListStyle);
            }
            #endregion Overrides of ListCommand
        }
        #endregion SetListCommand

        #region RemoveListCommand
        /// <summary>
        /// Unwraps every list the selection overlaps. The TextMarkerStyle.None passed to the base
        /// is not read by these overrides.
        /// </summary>
        private class RemoveListCommandImplementation : SingleStyleListCommand
        {
            #region Public Constructors

            public RemoveListCommandImplementation(TextEditorViewModel owner)
                : base(owner, TextMarkerStyle.None)
            {
                // NB: none is just a filler value
            }
            #endregion Public Constructors

            #region Overrides of ListCommand
            protected override bool IsOnOverride(ListStyleInformation listStyle)
            {
                // On when the selection holds no list at all.
                return !listStyle.HasList;
                // don't check for multiple styles in this case...if we have multiple, they're layered and that's fine
            }

            protected override TextRange ExecuteOverride()
            {
                return RemoveLists(Owner.RichTextBox.Selection);
            }
            #endregion Overrides of ListCommand
        }
        #endregion RemoveListCommand

        #endregion ParagraphCommands

        #region DocumentCommands

        /// <summary>
        /// Save and quotation insertion are taken from the owner control. Print is created with
        /// editModeOnly false, so it also works while the editor is read-only.
        /// </summary>
        private void CreateDocumentCommands()
        {
            SaveCommand = Owner.SaveCommand;
            InsertQuotationCommand = Owner.InsertQuotationCommand;
            PrintCommand = new Command(this, false, Print_CanExecute, Print_Execute);
        }

        public ICommand SaveCommand { get; private set; }
        public ICommand InsertQuotationCommand { get; private set; }
        public ICommand PrintCommand { get; private set; }

        bool Print_CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Prints a copy of the document at the default page size and margins. It paginates first
        /// so the dialog can offer a page range, shows the print dialog, and then prints with a
        /// title built from the content description.
        /// </summary>
        void Print_Execute(object parameter)
        {
            Window dialogOwner = null;
            // The callback hands over the window to use as the dialog owner; when UiService is
            // null, dialogOwner stays null.
            Owner.UiService?.ShowNativeDialog(win => dialogOwner = win, false);
            var printSize = new Size(FlowDocumentConstants.DefaultPageWidth.ToPixels(), FlowDocumentConstants.DefaultPageHeight.ToPixels());
            var printMargins = new Thickness(FlowDocumentConstants.DefaultPageMarginLeft.ToPixels(), FlowDocumentConstants.DefaultPageMarginTop.ToPixels(), FlowDocumentConstants.DefaultPageMarginRight.ToPixels(), FlowDocumentConstants.DefaultPageMarginBottom.ToPixels());
            // Page settings go onto a copy, so the editor's own document keeps its layout.
            var document = RichTextBox.Document.Copy();
            document.PageWidth = printSize.Width;
            document.PageHeight = printSize.Height;
            document.PagePadding = printMargins;
            // The page count is computed up front because it sets MaxPage for the dialog's
            // page-range input.
            var paginator = ((System.Windows.Documents.IDocumentPaginatorSource)document).DocumentPaginator;
            paginator.PageSize = printSize;
            paginator.ComputePageCount();
            var maxPage = paginator.PageCount;
            var printDialog = new System.Windows.Controls.PrintDialog();
            printDialog.MaxPage = (uint)maxPage;
            printDialog.UserPageRangeEnabled = true;
            // MainWindow is swapped for the dialog owner only while the dialog is open. The
            // finally block restores it even when the user cancels or ShowDialog throws.
            var oldMainWindow = Application.Current.MainWindow;
            try
            {
                if (dialogOwner != null)
                {
                    Application.Current.MainWindow = dialogOwner;
                }
                // A cancelled or closed dialog returns before anything is printed.
                if (!printDialog.ShowDialog().GetValueOrDefault())
                {
                    return;
                }
            }
            finally
            {
                Application.Current.MainWindow = oldMainWindow;
            }
            var descriptionTitle = Owner.Content?.DescriptionTitle;
            var titleText = descriptionTitle.HasValue ? (string)descriptionTitle.Value : null;
            var descriptionSubtitle = Owner.Content?.DescriptionSubtitle;
            // Title and subtitle are joined with UiString.Space and trimmed. When the result is
            // empty, the product name becomes the print job title.
            var title = (titleText + (string)UiString.Space + (descriptionSubtitle.HasValue ? (string)descriptionSubtitle.Value : null)).Trim();
            printDialog.PrintDocument(paginator, string.IsNullOrEmpty(title) ? ApplicationInformation.ProductName : title);
        }

        #endregion DocumentCommands

        #region UndoRedoCommands

        public ICommand UndoCommand { get; private set; }
        public ICommand RedoCommand { get; private set; }

        private void CreateUndoRedoCommands()
        {
            // Undo and redo are edit-mode-only and forward to the built-in ApplicationCommands on
            // the RichTextBox, so they use its own undo stack.
            UndoCommand = new Command(this, true, Undo_CanExecute, Undo_Execute);
            RedoCommand = new Command(this, true, Redo_CanExecute, Redo_Execute);
        }

        bool Undo_CanExecute(object parameter)
        {
            return ApplicationCommands.Undo.CanExecute(parameter, RichTextBox);
        }

        /// <summary>
        /// Focus returns to the editor after the toolbar action.
        /// </summary>
        void Undo_Execute(object parameter)
        {
            ApplicationCommands.Undo.Execute(parameter, RichTextBox);
            SetFocus();
        }

        bool Redo_CanExecute(object parameter)
        {
            return ApplicationCommands.Redo.CanExecute(parameter, RichTextBox);
        }

        void Redo_Execute(object parameter)
        {
            ApplicationCommands.Redo.Execute(parameter, RichTextBox);
            SetFocus();
        }

        #endregion UndoRedoCommands

        #region CopyPasteCommands

        public ICommand PasteCommand { get; private set; }

        public ICommand PastePlainCommand { get; private set; }
        public ICommand CopyCommand { get; private set; }
        public ICommand CutCommand { get; private set; }

        void CreateCopyPasteCommands()
        {
            // Paste and PastePlain must exist before InitializeContextMenu, because the menu items
            // bind to them. Copy and cut forward directly to the routed ApplicationCommands.
            PasteCommand = new Command(this, true, Paste_CanExecute, Paste_Execute);
            PastePlainCommand = new Command(this, true, PastePlain_CanExecute, PastePlain_Execute);
            CopyCommand = new Command(this, true, ApplicationCommands.Copy);
            CutCommand = new Command(this, true, ApplicationCommands.Cut);
            InitializeContextMenu();
        }

        #region PasteCommand

        private bool Paste_CanExecute(object parameter)
        {
            return ApplicationCommands.Paste.CanExecute(parameter, this.RichTextBox);
        }

        void Paste_Execute(object parameter)
        {
            // Uses the RichTextBox's own paste handling, so rich clipboard formats keep their
            // formatting.
            ApplicationCommands.Paste.Execute(parameter, this.RichTextBox);
            SetFocus();
        }

        #endregion PasteCommand

        #region PastePlainCommand

        /// <summary>
        /// Needs both the built-in paste to be available and text on the clipboard in Unicode or
        /// plain format.
        /// </summary>
        bool PastePlain_CanExecute(object parameter)
        {
            return ApplicationCommands.Paste.CanExecute(parameter, this.RichTextBox)
                && (Clipboard.ContainsText(TextDataFormat.UnicodeText) || Clipboard.ContainsText(TextDataFormat.Text));
        }

        /// <summary>
        /// Prefers the Unicode text. An empty clipboard text ends without changes. Otherwise the
        /// text replaces the selection, taking the formatting at that position, and the caret
        /// collapses to the end of the inserted text.
        /// </summary>
        void PastePlain_Execute(object parameter)
        {
            var plainText = Clipboard.ContainsText(TextDataFormat.UnicodeText) ? Clipboard.GetText(TextDataFormat.UnicodeText) : Clipboard.GetText(TextDataFormat.Text);
            if (string.IsNullOrEmpty(plainText))
            {
                return;
            }
            var range = this.RichTextBox.Selection;
            range.Text = plainText;
            range.Select(range.End, range.End);
            SetFocus();
        }

        #endregion PastePlainCommand

        #region ContextMenu

        /// <summary>
        /// Bound menu entries for the editor's context menu; set once by InitializeContextMenu.
        /// </summary>
        public List<MenuItem> ContextMenuItems
        {
            get { return (List<MenuItem>)GetValue(ContextMenuItemsProperty); }
            set { SetValue(ContextMenuItemsProperty, value); }
        }

        /// <summary>
        /// Builds two items, Paste and Paste Plain Text, whose enabled state follows their
        /// commands.
        /// </summary>
        void InitializeContextMenu()
        {
            var menuItems = new List<MenuItem>();
            var item = new MenuItem { Header = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Paste, Command = PasteCommand };
            menuItems.Add(item);
            item = new MenuItem { Header = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Paste_Plain_Text, Command = PastePlainCommand };
            menuItems.Add(item);
            ContextMenuItems = menuItems;
        }

        #endregion ContextMenu

        #endregion

        #region DiagnosticCommands

        /// <summary>
        /// Diagnostic views are not edit-mode-only and have no CanExecute test, so they only need
        /// an attached document.
        /// </summary>
        void CreateDiagnosticCommands()
        {
            DiagnosticShowXamlCommand = new Command(this, false, null, DiagnosticShowXaml_Execute);
            DiagnosticShowATextCommand = new Command(this, false, null, DiagnosticShowAText_Execute);
            DiagnosticShowAHtmlCommand = new Command(this, false, null, DiagnosticShowAHtml_Execute);
        }

        public ICommand DiagnosticShowXamlCommand { get; private set; }

        /// <summary>
        /// Saves the whole document as a XamlPackage, which is a zip archive. It reads the
        /// "Xaml/Document.xaml" entry, pretty-prints it with FormatXaml and shows the text in a
        /// TextInspector window owned by the editor's window.
        /// </summary>
        void DiagnosticShowXaml_Execute(object parameter)
        {
            var source = RichTextBox.Document;
            var stream = new MemoryStream();
            var range = new TextRange(source.ContentStart, source.ContentEnd);
            range.Save(stream, System.Windows.DataFormats.XamlPackage);
            stream.Position = 0;
            var package = new ZipArchive(stream, ZipArchiveMode.Read);
            var entry = package.GetEntry("Xaml/Document.xaml");
            var documentStream = entry.Open();
            var document = FormatXaml(documentStream);
            documentStream.Close();
            package.Dispose();
            var window = new TextInspector();
            window.Owner = Window.GetWindow(RichTextBox);
            window.Text = document;
            window.Show();
        }

        /// <summary>
        /// Loads the XAML as an XmlDocument and writes it back as UTF-8 with four-space indentation
        /// and attributes on one line. The memory stream is rewound before the text is read back.
        /// </summary>
        static string FormatXaml(Stream stream)
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.Load(stream);
            var ms = new MemoryStream();
            var settings = new XmlWriterSettings();
            settings.Encoding = Encoding.UTF8;
            settings.Indent = true;
            settings.IndentChars = "    ";
            settings.NewLineOnAttributes = false;
            var writer = XmlWriter.Create(ms, settings);
            xmlDoc.WriteContentTo(writer);
            writer.Flush();
            ms.Flush();
            ms.Position = 0;
            var reader = new StreamReader(ms, Encoding.UTF8);
            var document = reader.ReadToEnd();
            return document;
        }


        public ICommand DiagnosticShowATextCommand { get; private set; }

        /// <summary>
        /// Emits the FlowDocument through FlowDocumentSource into a DocumentBuilder that writes
        /// indented UTF-8 XML, using the box's FontFamily and the display's pixels per dip, and
        /// shows the result.
        /// </summary>
        void DiagnosticShowAText_Execute(object parameter)
        {
            var source = new FlowDocumentSource(RichTextBox.Document, RichTextBox.FontFamily, VisualTreeHelper.GetDpi(RichTextBox).PixelsPerDip);
            var stream = new MemoryStream();
            var settings = new XmlWriterSettings();
            settings.Encoding = Encoding.UTF8;
            settings.Indent = true;
            settings.IndentChars = "    ";
            settings.NewLineOnAttributes = false;
            var writer = XmlWriter.Create(stream, settings);
            var builder = new RENVETIX.ElsaTia.Common.Text.DocumentBuilder(new RENVETIX.ElsaTia.Common.Text.Destinations.XmlDocumentDestination(writer), "Untitled");
            source.Emit(builder);
            writer.Flush();
            stream.Flush();
            stream.Position = 0;
            var reader = new StreamReader(stream, Encoding.UTF8);
            var window = new TextInspector();
            window.Owner = Window.GetWindow(RichTextBox);
            window.Text = reader.ReadToEnd();
            window.Show();
        }

        public ICommand DiagnosticShowAHtmlCommand { get; private set; }

        /// <summary>
        /// Emits the same document into an AhtmlDocumentDestination with embedded character styles
        /// and shows the outer HTML of the resulting AngleSharp document.
        /// </summary>
        void DiagnosticShowAHtml_Execute(object parameter)
        {
            var source = new FlowDocumentSource(RichTextBox.Document, RichTextBox.FontFamily, VisualTreeHelper.GetDpi(RichTextBox).PixelsPerDip);
            var destination = new AhtmlDocumentDestination(new AhtmlDocumentDestinationParameters { OutputEmbeddedCharacterStyles = true });
            var builder = new RENVETIX.ElsaTia.Common.Text.DocumentBuilder(destination, "Untitled");
            source.Emit(builder);
            var doc = destination.GetDocument();
            var text = ((AngleSharp.Dom.IDocument)doc).DocumentElement.OuterHtml;
            var window = new TextInspector();
            window.Owner = Window.GetWindow(RichTextBox);
            window.Text = text;
            window.Show();
        }

        #endregion

        #region InsertCommands

        /// <summary>
        /// All insert commands are edit-mode-only and have their own CanExecute tests.
        /// </summary>
        private void CreateInsertCommands()
        {
            InsertHyperlinkCommand = new Command(this, true, InsertHyperlink_CanExecute, InsertHyperlink_Execute);
            InsertImageCommand = new Command(this, true, InsertImage_CanExecute, InsertImage_Execute);
            ResizeImageCommand = new Command(this, true, ResizeImage_CanExecute, ResizeImage_Execute);
            InsertDateTimeCommand = new Command(this, true, InsertDateTime_CanExecute, InsertDateTime_Execute);
        }

        public ICommand InsertHyperlinkCommand { get; private set; }
        public ICommand InsertImageCommand { get; private set; }
        public ICommand ResizeImageCommand { get; private set; }
        public ICommand InsertDateTimeCommand { get; private set; }

        /// <summary>
        /// Needs a selection within one paragraph that is either non-empty or touches an existing
        /// hyperlink, so a caret inside a link can edit or remove it.
        /// </summary>
        private bool InsertHyperlink_CanExecute(object parameter)
        {
            var selection = this.RichTextBox?.Selection;
            return selection != null
                && !selection.SpansMultipleParagraphs()
                && (!selection.IsEmpty || selection.GetElementsAndContainingElements<Hyperlink>().Any());
        }

        /// <summary>
        /// Widens the selection to cover every hyperlink it touches, then asks for a URL in a modal
        /// dialog prefilled with the first link's target. A null URL unwraps the links. Otherwise
        /// the selected text is styled as a link and wrapped in a new Hyperlink.
        /// </summary>
        private void InsertHyperlink_Execute(object parameter)
        {
            var selection = this.RichTextBox.Selection;
            var hyperlinks = selection.GetElementsAndContainingElements<Hyperlink>().ToArray();
            foreach (var hyperlink in hyperlinks)
            {
                // Each touched hyperlink pulls the start back or the end forward, so the selection
                // covers it completely.
                if (selection.Start.CompareTo(hyperlink.ElementStart) > 0)
                {
                    selection.Select(hyperlink.ElementStart, selection.End);
                }
                if (selection.End.CompareTo(hyperlink.ElementEnd) < 0)
                {
                    selection.Select(selection.Start, hyperlink.ElementEnd);
                }
            }
            if (selection.SpansMultipleParagraphs())
            {
                // we can only handle one paragraph
                return;
            }

            var hyperlinkControl = new HyperlinkControl
            {
                Url = hyperlinks.FirstOrDefault()?.NavigateUri
            };
            var title = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Hyperlink_Target.UiString();
            var dialog = AtlasDialog.ModalDialog(hyperlinkControl, title, MessageButtons.OkCancel, MessageResult.Ok);
            // A null result, which includes a missing UiService, ends without changes.
            var dialogResult = Owner.UiService?.ShowDialog(dialog);
            if (dialogResult == null)
            {
                return;
            }

            // Clearing the URL in the dialog removes the links but keeps their text.
            if (hyperlinkControl.Url == null)
            {
                // remove the hyperlink
                using (RichTextBox.DeclareChangeBlock())
                {
                    foreach (var hyperlink in hyperlinks)
                    {
                        // The sibling collection is captured first because moving the children out
                        // changes the inlines around the hyperlink.
                        var collection = hyperlink.SiblingInlines;
                        // copy everything in the hyperlink out and move it just before the hyperlink
                        foreach (var child in hyperlink.Inlines.ToArray())
                        {
                            child.SiblingInlines.Remove(child);
                            child.InsertBefore(hyperlink);
                        }
                        collection.Remove(hyperlink);
                    }
                }
            }
            else
            {

                using (RichTextBox.DeclareChangeBlock())
                {
                    // add or edit the hyperlink
                    var selectedRange = new TextRange(selection.Start, selection.End);
                    // Checked again on a copy of the selection inside the change block before the
                    // range is wrapped.
                    if (selectedRange.Start.Paragraph != selectedRange.End.Paragraph)
                    {
                        // we can't handle multiple paragraphs, sorry!
                        return;
                    }
                    // Underline and a fixed foreground color are applied before wrapping, so the
                    // link text is styled in the saved document itself. A tooltip is then added
                    // through FlowDocumentDestination.SetToolTip.
                    selectedRange.ApplyPropertyValue(Inline.TextDecorationsProperty, TextDecorations.Underline);
                    selectedRange.ApplyPropertyValue(TextElement.ForegroundProperty, new SolidColorBrush(Color.FromRgb(0, 0, 0xee)));
                    var hyperlink = new Hyperlink(selectedRange.Start, selectedRange.End);
                    hyperlink.NavigateUri = hyperlinkControl.Url;
                    FlowDocumentDestination.SetToolTip(hyperlink);
                }
            }
        }

        private bool InsertImage_CanExecute(object parameter)
        {
            return this.RichTextBox?.Selection != null;
        }

        /// <summary>
        /// Asks for an image file through UiService. An unreadable file shows a warning and ends.
        /// Otherwise the selection is deleted and an image is inserted at its start.
        /// </summary>
        void InsertImage_Execute(object parameter)
        {
            var selection = this.RichTextBox?.Selection;
            if (selection == null)
            {
                return;
            }
            var openParameters = new OpenFilennameParameters();
            openParameters.AddExtension = true;
            openParameters.CheckFileExists = true;
            openParameters.CheckPathExists = true;
            openParameters.DereferenceLinks = true;
            openParameters.FileTypeFilter = (string)global::RENVETIX.ElsaTia.I18N.UiStrings.TextEditorViewModel__Images_〳Asterisk〵〳Period〵jpg_〳Asterisk〵〳Period〵jpeg_〳Asterisk〵〳Period〵png_〳Asterisk〵〳Period〵bmp_All_Files_〳Asterisk〵〳Period〵〳Asterisk〵.UiString();
            openParameters.FilterIndex = 1 /* 1-based */;
            openParameters.DialogTitle = (string)global::RENVETIX.ElsaTia.I18N.UiStrings.TextEditorViewModel__Insert_Image.UiString();
            openParameters.ValidateNames = true;
            var filename = Owner.UiService?.AskForOpenFileName(openParameters);
            if (string.IsNullOrWhiteSpace(filename))
            {
                return;
            }

            // CreateImageSource gives null for a file that cannot be loaded as an image.
            var imageSource = filename.CreateImageSource();
            if (imageSource == null)
            {
                Owner.UiService?.Warn(global::RENVETIX.ElsaTia.I18N.UiStrings.TextEditorViewModel__Invalid_Image_File.UiString(), openParameters.DialogTitle.UiString());
                return;
            }

            // The delete and the insert share one change block.
            using (RichTextBox.DeclareChangeBlock())
            {
                // first, delete the selection
                if (!selection.IsEmpty)
                {
                    EditingCommands.Delete.Execute(null, RichTextBox);
                }
                // next, insert an image at the previous beginning of the selection
                new InlineUIContainer(new Image { Source = imageSource, Width = imageSource.Width, Height = imageSource.Height, Stretch = Stretch.Fill }, selection.Start);
            }
            SetFocus();
        }

        private bool ResizeImage_CanExecute(object parameter)
        {
            // Enabled only when an InlineUIContainer near the selection holds an Image.
            var container = GetSingleImageUiContainer(RichTextBox?.Selection);
            return container != null && container.Child is Image;
        }

        /// <summary>
        /// Shows a resize dialog with the image's natural size and its current size. A current
        /// Width or Height that is unset (NaN) or infinite falls back to the source size. Each axis
        /// is changed only when the dialog gives a finite value of at least 1, so a blank axis
        /// keeps its size.
        /// </summary>
        private void ResizeImage_Execute(object parameter)
        {
            var image = GetSingleImageUiContainer(RichTextBox?.Selection)?.Child as Image;
            if (image == null)
            {
                return;
            }
            var resizeControl = new ResizeImageControl(image.Source.Width, image.Source.Height, image.Width.IfInfinityOrNan(image.Source.Width), image.Height.IfInfinityOrNan(image.Source.Height));
            var title = global::RENVETIX.ElsaTia.I18N.UiStrings.TextEditorViewModel__Resize_Image.UiString();
            var dialog = AtlasDialog.ModalDialog(resizeControl, title, MessageButtons.OkCancel, MessageResult.Ok);
            var dialogResult = Owner.UiService?.ShowDialog(dialog);
            if (dialogResult == null)
            {
                return;
            }
            bool hasChanges = false;

            if (!resizeControl.SizeX.IsInfinityOrNan() && resizeControl.SizeX >= 1)
            {
                hasChanges |= image.Width != resizeControl.SizeX;
                image.Width = resizeControl.SizeX;
            }
            if (!resizeControl.SizeY.IsInfinityOrNan() && resizeControl.SizeY >= 1)
            {
                hasChanges |= image.Height != resizeControl.SizeY;
                image.Height = resizeControl.SizeY;
            }
            image.Stretch = Stretch.Fill;

            // The document is marked dirty explicitly through the RichTextBox's IsDirty after the
            // resize.
            MarkDirty();
            SetFocus();
        }

        /// <summary>
        /// Gets the single, if any, inline image adjacent to the selection, or <c>null</c> if that is not true.
        /// </summary>
        /// <param name="selection">The selection to examine.</param>
        /// <returns>The single, if any, inline image adjacent to the selection, or <c>null</c> if that is not true.</returns>
        static InlineUIContainer GetSingleImageUiContainer(TextSelection selection)
        {
            if (selection == null)
            {
                return null;
            }
            InlineUIContainer container = null;
            var candidate = selection.Start;
            // Moves forward from the selection start over at most five context positions, such as
            // characters and element edges, and takes the first InlineUIContainer found. A caret
            // just before an image, or a selection starting shortly before it, therefore finds it.
            for (int j = 0; j < 5; j++)
            {
                // look up to 5 positions (characters, element starts, element ends, whatever) away from the start for an image
                if (candidate == null)
                {
                    break;
                }
                container = candidate.GetAdjacentElement(LogicalDirection.Forward) as InlineUIContainer;
                if (container != null)
                {
                    break;
                }
                candidate = candidate.GetNextContextPosition(LogicalDirection.Forward);
            }
            if (container == null)
            {
                return null;
            }
            var endCandidate = selection.End;
            for (int j = 0; j < 5; j++)
            {
                // look up to 5 positions away from the end (or until we find the image container
                if (endCandidate == null || endCandidate.GetAdjacentElement(LogicalDirection.Backward) as InlineUIContainer == container)
                {
                    break;
                }
                endCandidate = endCandidate.GetNextContextPosition(LogicalDirection.Backward);
            }
            return container;
        }

        private bool InsertDateTime_CanExecute(object parameter)
        {
            return this.RichTextBox?.Selection != null;
        }

        /// <summary>
        /// Replaces the selection with the current date and time and leaves the caret after it.
        /// </summary>
        void InsertDateTime_Execute(object parameter)
        {
            var selection = this.RichTextBox?.Selection;
            if (selection == null)
            {
                return;
            }
            var range = new TextRange(selection.Start, selection.End);
            range.Text = GetTimestampString();
            RichTextBox.Selection.Select(range.End, range.End);
            SetFocus();
        }

        /// <summary>
        /// Short date and short time in the current culture, joined by one space, so the format
        /// follows the user's regional settings.
        /// </summary>
        public static string GetTimestampString()
        {
            var now = DateTime.Now;
            return now.ToShortDateString() + " " + now.ToShortTimeString();
        }

        #endregion InsertCommands

        #region PropertyValues

        #region HasDocument

        /// <summary>
        /// Set by EditorChanged: true while a RichTextBox is attached. Command.CanExecute rejects
        /// every command when it is false.
        /// </summary>
        public bool HasDocument
        {
            get { return (bool)GetValue(HasDocumentProperty); }
            set { SetValue(HasDocumentProperty, value); }
        }

        public static readonly DependencyProperty HasDocumentProperty =
            DependencyProperty.Register(nameof(HasDocument), typeof(bool), typeof(TextEditorViewModel), new PropertyMetadata(false));

        #endregion HasDocument

        #region IsInEditMode

        /// <summary>
        /// Mirrors the attached box's IsReadOnly, inverted. Commands created with editModeOnly are
        /// disabled while it is false.
        /// </summary>
        public bool IsInEditMode
        {
            get { return (bool)GetValue(IsInEditModeProperty); }
            set { SetValue(IsInEditModeProperty, value); }
        }

        public static readonly DependencyProperty IsInEditModeProperty =
            DependencyProperty.Register(nameof(IsInEditMode), typeof(bool), typeof(TextEditorViewModel), new PropertyMetadata(false, IsInEditModeChanged));

        /// <summary>
        /// A mode change queues an update pass, so every command raises CanExecuteChanged and
        /// buttons enable or disable.
        /// </summary>
        static void IsInEditModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var viewModel = (TextEditorViewModel)d;
            viewModel.UpdateCommands(viewModel.RichTextBox?.Selection);
        }

        #endregion IsInEditMode

        #region HasInsertQuotation

        public bool HasInsertQuotation
        {
            get { return (bool)GetValue(HasInsertQuotationProperty); }
            set { SetValue(HasInsertQuotationProperty, value); }
        }

        public static readonly DependencyProperty HasInsertQuotationProperty =
            DependencyProperty.Register(nameof(HasInsertQuotation), typeof(bool), typeof(TextEditorViewModel), new PropertyMetadata(false));

        #endregion HasInsertQuotation

        #region IsAllButtonsVisible

        /// <summary>
        /// Defaults to true; it is only stored here for binding.
        /// </summary>
        public bool IsAllButtonsVisible
        {
            get { return (bool)GetValue(IsAllButtonsVisibleProperty); }
            set { SetValue(IsAllButtonsVisibleProperty, value); }
        }

        public static readonly DependencyProperty IsAllButtonsVisibleProperty =
            DependencyProperty.Register(nameof(IsAllButtonsVisible), typeof(bool), typeof(TextEditorViewModel), new PropertyMetadata(true));

        #endregion IsAllButtonsVisible

        #region CanInsertQuotation

        public bool CanInsertQuotation
        {
            get { return (bool)GetValue(CanInsertQuotationProperty); }
            set { SetValue(CanInsertQuotationProperty, value); }
        }

        public static readonly DependencyProperty CanInsertQuotationProperty =
            DependencyProperty.Register(nameof(CanInsertQuotation), typeof(bool), typeof(TextEditorViewModel), new PropertyMetadata(false));

        #endregion CanInsertQuotation

        #region ContextMenuItems

        public static readonly DependencyProperty ContextMenuItemsProperty =
            DependencyProperty.Register(nameof(ContextMenuItems), typeof(List<MenuItem>), typeof(TextEditorViewModel), new PropertyMetadata(null));

        #endregion ContextMenuItems

        #region CurrentListStyle

        /// <summary>
        /// Defaults to TextMarkerStyle.None; it is only stored here for binding.
        /// </summary>
        public TextMarkerStyle CurrentListStyle
        {
            get { return (TextMarkerStyle)GetValue(CurrentListStyleProperty); }
            set { SetValue(CurrentListStyleProperty, value); }
        }

        public static readonly DependencyProperty CurrentListStyleProperty =
            DependencyProperty.Register(nameof(CurrentListStyle), typeof(TextMarkerStyle), typeof(TextEditorViewModel), new PropertyMetadata(TextMarkerStyle.None));

        #endregion CurrentListStyle

        #region RichTextBox

        /// <summary>
        /// The only way to attach a box; setting the private dependency property runs
        /// EditorChanged.
        /// </summary>
        internal void SetRichTextBox(TextEditorRichTextBox richTextBox)
        {
            RichTextBox = richTextBox;
        }

        private TextEditorRichTextBox RichTextBox
        {
            get { return (TextEditorRichTextBox)GetValue(EditorProperty); }
            set { SetValue(EditorProperty, value); }
        }

        /// <summary>
        /// Registered under the name "RichTextBox"; the change callback rewires the event handlers.
        /// </summary>
        private static readonly DependencyProperty EditorProperty =
            DependencyProperty.Register("RichTextBox", typeof(TextEditorRichTextBox), typeof(TextEditorViewModel), new PropertyMetadata(null, EditorChanged));

        private static void EditorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var editor = (TextEditorViewModel)d;
            editor.EditorChanged((TextEditorRichTextBox)e.OldValue, (TextEditorRichTextBox)e.NewValue);
        }

        /// <summary>
        /// Unhooks the old box before hooking the new one, so the old box no longer calls into this
        /// view model. IsReadOnly has no change event, so a DependencyPropertyDescriptor
        /// value-changed handler watches it. The document flags are then reset and a state pass is
        /// queued for the new selection.
        /// </summary>
        private void EditorChanged(TextEditorRichTextBox oldValue, TextEditorRichTextBox newValue)
        {
            var isReadOnlyDescriptor = DependencyPropertyDescriptor.FromProperty(TextBoxBase.IsReadOnlyProperty, typeof(TextEditorRichTextBox));
            if (oldValue != null)
            {
                oldValue.SelectionChanged -= OnDocumentSelectionChanged;
                oldValue.TextChanged -= OnDocumentTextChanged;
                isReadOnlyDescriptor.RemoveValueChanged(oldValue, OnDocumentIsReadOnlyChanged);
            }
            if (newValue != null)
            {
                newValue.SelectionChanged += OnDocumentSelectionChanged;
                newValue.TextChanged += OnDocumentTextChanged;
                isReadOnlyDescriptor.AddValueChanged(newValue, OnDocumentIsReadOnlyChanged);
                HasDocument = true;
                IsInEditMode = !newValue.IsReadOnly;
            }
            else
            {
                HasDocument = false;
                IsInEditMode = false;
            }
            UpdateCommands(newValue?.Selection);
        }

        /// <summary>
        /// Each text change schedules the tooltip check and a state refresh, both at background
        /// priority.
        /// </summary>
        private void OnDocumentTextChanged(object sender, TextChangedEventArgs e)
        {
            this.CheckHyperlinkToolTips();
            UpdateCommands(this.RichTextBox?.Selection);
        }

        private void OnDocumentSelectionChanged(object sender, RoutedEventArgs e)
        {
            UpdateCommands(this.RichTextBox?.Selection);
        }

        /// <summary>
        /// Re-reads IsReadOnly; with no box, the null check makes this treat the editor as
        /// editable.
        /// </summary>
        private void OnDocumentIsReadOnlyChanged(object sender, EventArgs e)
        {
            IsInEditMode = !(this.RichTextBox?.IsReadOnly ?? false);
            UpdateCommands(this.RichTextBox?.Selection);
        }

        #endregion RichTextBox

        #endregion PropertyValues



        /// <summary>
        /// Focus goes through the owner control rather than the RichTextBox directly.
        /// </summary>
        private void SetFocus()
        {
            Owner.SetFocus();
        }

        private void MarkDirty()
        {
            if (RichTextBox != null)
            {
                RichTextBox.IsDirty = true;
            }
        }

        /// <summary>
        /// Deferred to background priority, so the check runs after the current edit has finished.
        /// </summary>
        private void CheckHyperlinkToolTips()
        {
            Dispatcher.InvokeAsync(CheckHyperlinkToolTipsWorker, System.Windows.Threading.DispatcherPriority.Background);
        }

        /// <summary>
        /// Visits only hyperlinks that are direct inlines of top-level paragraphs and still have no
        /// tooltip. Hyperlinks inside lists, tables or nested spans are not reached.
        /// </summary>
        private void CheckHyperlinkToolTipsWorker()
        {
            var paragraphs = RichTextBox?.Document?.Blocks.OfType<Paragraph>();
            if (paragraphs == null)
            {
                return;
            }
            foreach (var hyperlink in paragraphs.SelectMany(par => par.Inlines.OfType<Hyperlink>()).Where(hl => hl.ToolTip == null).ToArray()) // make a copy of the list because we're going to be modifing stuff
            {
                FlowDocumentDestination.SetToolTip(hyperlink);
            }
        }

        #region State

        /// <summary>
        /// Public entry point for refreshing toolbar state from the current selection.
        /// </summary>
        public void UpdateCommands()
        {
            UpdateCommands(this.RichTextBox?.Selection);
        }

        /// <summary>
        /// Set by each request and cleared by the first worker that runs. Later queued workers find
        /// it false and return, so a burst of requests leads to one refresh. Example: three
        /// selection changes queue three workers, and only the first does the work.
        /// </summary>
        private bool HasUpdateCommands;

        /// <summary>
        /// Never updates synchronously; the work is queued on the dispatcher at background
        /// priority.
        /// </summary>
        private void UpdateCommands(TextSelection selection)
        {
            HasUpdateCommands = true;
            Dispatcher.InvokeAsync(() => UpdateCommandsWorker(selection), System.Windows.Threading.DispatcherPriority.Background);
        }

        /// <summary>
        /// Builds one shared UpdateContext per pass. An exception from one command is caught so the
        /// remaining commands are still refreshed.
        /// </summary>
        void UpdateCommandsWorker(TextSelection selection)
        {
            // the UpdateCommands function gets called a lot, so skip it if we don't need it
            if (!HasUpdateCommands)
            {
                return;
            }
            HasUpdateCommands = false;
            var context = new UpdateContext(this, selection);
            foreach (var command in Commands)
            {
                try
                {
                    command.UpdateState(context);
                }
                catch (Exception)
                {
                }
            }
        }

        #region Command Class

        /// <summary>
        /// State shared by all commands during one refresh pass: the view model, the selection
        /// being examined, and a lazily filled list-style cache that list commands use to avoid
        /// walking the document more than once.
        /// </summary>
        private class UpdateContext
        {
            #region Constructors

            public UpdateContext(TextEditorViewModel editor, TextSelection selection)
            {
                Editor = editor;
                Selection = selection;
            }

            #endregion Constructors

            #region Public Properties

            public TextEditorViewModel Editor { get; }

            public TextSelection Selection { get; }

            public ListCommand.ListStyleInformation ListStyleInformation { get; set; } = null;

            public StrongBox<List> List { get; set; }

            #endregion Public Properties
        }

        /// <summary>
        /// Base for the view model's commands. CanExecute applies the document and edit-mode gates
        /// before the specific test. Execute re-checks CanExecute and then schedules a refresh.
        /// UpdateState stores the pass context, runs the subclass's state update and raises
        /// CanExecuteChanged, so bound controls requery once per pass.
        /// </summary>
        private class Command : INotifyPropertyChanged, ICommand
        {
            #region Constructors

            /// <summary>
            /// Null canExecute means always allowed and null execute means do nothing. Registering
            /// in Owner.Commands is what makes the command take part in refresh passes.
            /// </summary>
            public Command(TextEditorViewModel owner, bool editModeOnly, Func<object, bool> canExecute, Action<object> execute)
            {
                Owner = owner;
                EditModeOnly = editModeOnly;
                this.CanExecuteTest = canExecute ?? (_ => true);
                this.ExecuteAction = execute ?? (_ => { });
                Owner.Commands.Add(this);
            }

            /// <summary>
            /// The lambdas read owner.RichTextBox when they run, so the routed command always
            /// targets the box attached at that moment.
            /// </summary>
            public Command(TextEditorViewModel owner, bool editModeOnly, RoutedCommand command)
                : this(owner, editModeOnly, p => command.CanExecute(p, owner.RichTextBox), p => command.Execute(p, owner.RichTextBox))
            {
            }

            #endregion Constructors

            #region Public Events

            public event PropertyChangedEventHandler PropertyChanged;
            protected void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            #endregion Public Events

            #region Protected Properties

            protected readonly TextEditorViewModel Owner;
            protected readonly bool EditModeOnly;
            private readonly Func<object, bool> CanExecuteTest;
            private readonly Action<object> ExecuteAction;
            #endregion Protected Properties

            #region Public Methods

            /// <summary>
            /// Gates run in order: no document gives false; an edit-mode-only command outside edit
            /// mode gives false; otherwise the subclass or the supplied test decides.
            /// </summary>
            public bool CanExecute(object parameter)
            {
                if (!Owner.HasDocument)
                {
                    return false;
                }
                if (EditModeOnly && !Owner.IsInEditMode)
                {
                    return false;
                }
                return CanExecuteOverride(parameter);
            }

            protected virtual bool CanExecuteOverride(object parameter)
            {
                return this.CanExecuteTest(parameter);
            }

            public event EventHandler CanExecuteChanged;

            /// <summary>
            /// Calls made while CanExecute is false are ignored. Each successful run schedules a
            /// refresh pass.
            /// </summary>
            public void Execute(object parameter)
            {
                if (this.CanExecute(parameter))
                {
                    ExecuteOverride(parameter);
                    // ensure we get updated even if the selection doesn't change
                    Owner.UpdateCommands(Owner.RichTextBox?.Selection);
                }
            }

            protected virtual void ExecuteOverride(object parameter)
            {
                this.ExecuteAction(parameter);
            }

            /// <summary>
            /// Context of the latest pass. It stays null until the first pass, which
            /// SubSuperScriptCommand's CanExecute handles by returning false.
            /// </summary>
            public TextEditorViewModel.UpdateContext UpdateContext { get; private set; }

            public void UpdateState(TextEditorViewModel.UpdateContext updateContext)
            {
                this.UpdateContext = updateContext;
                this.UpdateStateOverride(updateContext);
                this.CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }

            protected virtual void UpdateStateOverride(TextEditorViewModel.UpdateContext updateContext)
            {
            }

            /// <summary>
            /// The position of the caret.
            /// </summary>
            /// <remarks>
            /// Stored when the state is updated so that it can be restored after a command is applied.
            /// </remarks>
            public TextPointer CaretPosition { get; set; }
            #endregion Public Methods
        }

        /// <summary>
        /// Adds a Boolean on state that is recomputed in every refresh pass, for toggle buttons.
        /// Without a test the state is always off.
        /// </summary>
        private class StateCommand : Command
        {
            #region Constructors

            public StateCommand(TextEditorViewModel owner, bool editModeOnly, Func<object, bool> canExecute, Action<object> execute, Func<UpdateContext, bool> isOn)
                : base(owner, editModeOnly, canExecute, execute)
            {
                this.IsOnTest = isOn ?? (_ => false);
            }

            #endregion Constructors

            #region Overrides of Command

            protected override void UpdateStateOverride(UpdateContext updateContext)
            {
                base.UpdateStateOverride(updateContext);
                IsOn = IsOnOverride(updateContext);
            }

            protected virtual bool IsOnOverride(UpdateContext updateContext)
            {
                return this.IsOnTest(updateContext);
            }

            #endregion Overrides of Command

            #region Public Properties

            /// <summary>
            /// PropertyChanged fires only when the value flips. The setter is private, so only
            /// refresh passes change it.
            /// </summary>
            public bool IsOn
            {
                get { return _IsOn; }
                private set { var hasChanged = _IsOn != value; _IsOn = value; if (hasChanged) { OnPropertyChanged(nameof(IsOn)); } }
            }

            public override string ToString()
            {
                return base.ToString() + (IsOn ? " [ON]" : " [OFF]");
            }

            #endregion Public Properties

            #region Private Fields

            private readonly Func<UpdateContext, bool> IsOnTest;
            private bool _IsOn;

            #endregion Private Fields
        }

        /// <summary>
        /// A StateCommand whose on state comes from one dependency property of the selection,
        /// tested by a predicate on its typed value.
        /// </summary>
        private class PropertyStateCommand<TValue> : StateCommand
        {
            #region Constructors

            /// <summary>
            /// The predicate is wrapped so it receives the selection's value for the given property
            /// instead of the whole context.
            /// </summary>
            public PropertyStateCommand(TextEditorViewModel owner, bool editModeOnly, Func<object, bool> canExecute, Action<object> execute, DependencyProperty property,
                Func<TValue, bool> isOn)
                : base(owner, editModeOnly, canExecute, execute, selection => GetIsOn(selection, property, isOn))
            {
            }

            /// <summary>
            /// Same, with execution delegated to a routed command on whichever RichTextBox is
            /// attached when it runs.
            /// </summary>
            public PropertyStateCommand(TextEditorViewModel owner, bool editModeOnly, RoutedCommand command, DependencyProperty property,
                Func<TValue, bool> isOn)
                : this(owner, editModeOnly, p => command.CanExecute(p, owner.RichTextBox), p => command.Execute(p, owner.RichTextBox), property, isOn)
            {
            }

            #endregion Constructors

            #region Private Methods

            /// <summary>
            /// A null predicate, no selection, or a value not of type TValue gives off. A mixed
            /// selection yields a non-TValue value, so it reads off. Example: text that is partly
            /// bold and partly normal shows Bold as off.
            /// </summary>
            private static bool GetIsOn(UpdateContext updateContext, DependencyProperty property, Func<TValue, bool> isOn)
            {
                if (isOn == null)
                {
                    return false;
                }
                object value = updateContext.Selection?.GetPropertyValue(property);
                if (value == null || !(value is TValue))
                {
                    return false;
                }
                return isOn((TValue)value);
            }

            #endregion Private Methods
        }

        #endregion Command Class

        #endregion State

        #endregion Individual Commands
    }
}

/*
 * Shows a modal OK/Cancel dialog in which the user picks which word list elements go into an Excel
 * export, and turns those choices into an ExcelExportParameter. GetWordCruncherParameters opens
 * the dialog through GetWordCruncherDialog and then reads ExcelExportParameters from it. The
 * constructor loads the six check box properties from the processor's WordCruncherSettings. On OK,
 * ButtonPresssed writes the check boxes back to those settings and builds a new parameter object
 * from them. The check boxes bind to the dialog's own dependency properties, because the dialog is
 * its own DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
    public partial class WordCruncherDialog : DialogContentUserControl
    {
        #region member vars

        /// <summary>
        /// The same object as processor.WordCruncherSettings, kept so that OK can write the user's
        /// choices back into it; it is null when the processor has no settings, and then nothing is
        /// written back.
        /// </summary>
        private WordCruncherSettings ExportSettings;

        #endregion member vars

        public string EntityTypeName { get; }
        #region entry point

        /// <summary>
        /// Returns null when IUiService.ShowDialog returns null, and otherwise the dialog instance,
        /// whose state the caller then reads.
        /// </summary>
        public static WordCruncherDialog GetWordCruncherDialog(WordCrunchingProcessor processor, IUiService service)
        {
            ButtonsViewModel buttons = new ButtonsViewModel(new ButtonsConfiguration() { IsModal = true, ButtonsType = MessageButtons.OKCancel, OKButtonContent = UiStrings.Global__Export_Word_List.UiString(), CancelButtonContent = UiStrings.Global__Cancel.UiString() });
            WordCruncherDialog DialogBox = new WordCruncherDialog(processor);
            UiString uiString = UiStrings.Global__Word_List_Excel_Export.UiString();
            UiString cancelButtonContent = UiStrings.Global__Specify_which_Word_List_elements_to_export〳Period〵.UiString();
            AtlasDialog dialog = AtlasDialog.ModalDialog(DialogBox, uiString, cancelButtonContent, buttons);

            if (service.ShowDialog(dialog) == null)
                return null;
            else
                return DialogBox;
        }

        public static ExcelExportParameter GetWordCruncherParameters(WordCrunchingProcessor processor, IUiService service)
        {
            WordCruncherDialog DialogBox = GetWordCruncherDialog(processor, service);
            // After a non-null dialog result this is either the object built in ButtonPresssed on
            // OK or, if OK was not pressed, the default object from the field initializer.
            return DialogBox == null ? null : DialogBox.ExcelExportParameters;
        }

        #endregion entry point

        #region DependencyProperties

        /// <summary>
        /// All six check box properties default to true, so with no settings every element starts
        /// checked; this differs from ExcelExportParameter's own default of false for relative
        /// counts.
        /// </summary>
        public static readonly DependencyProperty IsDetailColumnsCheckedProperty =
           DependencyProperty.Register(nameof(IsDetailColumnsChecked), typeof(bool), typeof(WordCruncherDialog), new PropertyMetadata(true));
        public bool IsDetailColumnsChecked
        {
            get => (bool)GetValue(IsDetailColumnsCheckedProperty);
            set => SetValue(IsDetailColumnsCheckedProperty, value);
        }

        public static readonly DependencyProperty IsAbsoluteCountsCheckedProperty =
           DependencyProperty.Register(nameof(IsAbsoluteCountsChecked), typeof(bool), typeof(WordCruncherDialog), new PropertyMetadata(true));
        public bool IsAbsoluteCountsChecked
        {
            get => (bool)GetValue(IsAbsoluteCountsCheckedProperty);
            set => SetValue(IsAbsoluteCountsCheckedProperty, value);
        }

        public static readonly DependencyProperty IsRelativeCountsCheckedProperty =
            DependencyProperty.Register(nameof(IsRelativeCountsChecked), typeof(bool), typeof(WordCruncherDialog), new PropertyMetadata(true));
        public bool IsRelativeCountsChecked
        {
            get => (bool)GetValue(IsRelativeCountsCheckedProperty);
            set => SetValue(IsRelativeCountsCheckedProperty, value);
        }

        public static readonly DependencyProperty IsRowTotalCheckedProperty =
            DependencyProperty.Register(nameof(IsRowTotalChecked), typeof(bool), typeof(WordCruncherDialog), new PropertyMetadata(true));
        public bool IsRowTotalChecked
        {
            get => (bool)GetValue(IsRowTotalCheckedProperty);
            set => SetValue(IsRowTotalCheckedProperty, value);
        }

        public static readonly DependencyProperty IsColumnTotalCheckedProperty =
            DependencyProperty.Register(nameof(IsColumnTotalChecked), typeof(bool), typeof(WordCruncherDialog), new PropertyMetadata(true));
        public bool IsColumnTotalChecked
        {
            get => (bool)GetValue(IsColumnTotalCheckedProperty);
            set => SetValue(IsColumnTotalCheckedProperty, value);
        }

        public static readonly DependencyProperty IsWordLengthCheckedProperty =
            DependencyProperty.Register(nameof(IsWordLengthChecked), typeof(bool), typeof(WordCruncherDialog), new PropertyMetadata(true));
        public bool IsWordLengthChecked
        {
            get => (bool)GetValue(IsWordLengthCheckedProperty);
            set => SetValue(IsWordLengthCheckedProperty, value);
        }

        #endregion DependencyProperties

        /// <summary>
        /// Replaced on OK; until then it holds the ExcelExportParameter constructor defaults, not
        /// the check box values.
        /// </summary>
        public ExcelExportParameter ExcelExportParameters = new ExcelExportParameter();

        public WordCruncherDialog(WordCrunchingProcessor processor)
        {
            // Setting DataContext and loading the settings before InitializeComponent means the
            // XAML bindings find the properties already holding the stored values.
            DataContext = this;
            EntityTypeName = processor.EntityTypeName;
            SetupDialog(processor.WordCruncherSettings);
            InitializeComponent();
        }

        private void SetupDialog(WordCruncherSettings settings)
        {
            ExportSettings = settings;
            // A null settings object leaves every check box at its registered default of true.
            if (settings == null)
                return;

            // ExcelCountPD drives the detail columns box; every other setting maps one to one onto
            // the check box property of the same meaning.
            IsDetailColumnsChecked = settings.ExcelCountPD;
            IsAbsoluteCountsChecked = settings.ExcelAbsoluteCounts;
            IsRelativeCountsChecked = settings.ExcelRelativeCounts;
            IsRowTotalChecked = settings.ExcelRowTotal;
            IsColumnTotalChecked = settings.ExcelColumnTotal;
            IsWordLengthChecked = settings.ExcelWordLenghts;
        }

        /// <summary>
        /// Any result other than OK leaves both the settings and ExcelExportParameters untouched.
        /// </summary>
        public override void ButtonPresssed(MessageResult result)
        {
            if (result == MessageResult.OK)
            {
                if (ExportSettings != null)
                {
                    // Writing back keeps the choices on the processor's settings, so the next
                    // dialog built from the same processor opens with them.
                    ExportSettings.ExcelCountPD = IsDetailColumnsChecked;
                    ExportSettings.ExcelAbsoluteCounts = IsAbsoluteCountsChecked;
                    ExportSettings.ExcelRelativeCounts = IsRelativeCountsChecked;
                    ExportSettings.ExcelRowTotal = IsRowTotalChecked;
                    ExportSettings.ExcelColumnTotal = IsColumnTotalChecked;
                    ExportSettings.ExcelWordLenghts = IsWordLengthChecked;
                }

                // A fresh object is built, so ReportName, ExcelFileName, MetaData and
                // Classification carry only constructor defaults here.
                ExcelExportParameters = new ExcelExportParameter();
                ExcelExportParameters.ExportAbsoluteCounts = IsAbsoluteCountsChecked;
                ExcelExportParameters.ExportRelativeCounts = IsRelativeCountsChecked;
                ExcelExportParameters.ExportColumnTotals = IsColumnTotalChecked;
                ExcelExportParameters.ExportRowTotals = IsRowTotalChecked;
                ExcelExportParameters.ExportWordLength = IsWordLengthChecked;
                ExcelExportParameters.ExportDetails = IsDetailColumnsChecked;
            }
        }
    }
}

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis;

using System.Windows;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Preferences;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.CodeCooccurrenceTables;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Views;

/// <summary>
///     <para lang="en">
///     Interaction logic for ApplicationPreferences.xaml
///     </para>
///     <para lang="de">
///     Interaktionslogik für ApplicationPreferences.xaml
///     </para>
/// </summary>
public partial class ApplicationPreferences : UI.Preferences.ApplicationPreferences
{
    #region Fields (3)
    
    /// <summary>
    /// Each change callback writes the chosen option back to the session setting through the
    /// extension in Extensions, so picking a value in the drop-down persists it immediately.
    /// </summary>
    public static readonly DependencyProperty WindowOpenOptionCoocAnalyzerProperty =
        DependencyProperty.Register(
            nameof(WindowOpenOptionCoocAnalyzer),
            typeof(DropDownPreference.Option<WindowOpenOption>),
            typeof(ApplicationPreferences),
            new PropertyMetadata(
                null,
                (d, e) =>
                {
                    CodeCooccurrenceTable.OpenOptionSetting.WindowOpenOptionPropertyChanged(d, e);
                }));

    public static readonly DependencyProperty WindowOpenOptionCodeDocumentTableProperty =
        DependencyProperty.Register(
            nameof(WindowOpenOptionCodeDocumentTable),
            typeof(DropDownPreference.Option<WindowOpenOption>),
            typeof(ApplicationPreferences),
            new PropertyMetadata(
                null,
                (d, e) =>
                {
                    TagDocumentTable.OpenOptionSetting.WindowOpenOptionPropertyChanged(d, e);
                }));

    public static readonly DependencyProperty WindowOpenOptionICRProperty =
        DependencyProperty.Register(
            nameof(WindowOpenOptionICR),
            typeof(DropDownPreference.Option<WindowOpenOption>),
            typeof(ApplicationPreferences),
            new PropertyMetadata(
                null,
                (d, e) =>
                {
                    MainView.OpenOptionSetting.WindowOpenOptionPropertyChanged(d, e);
                }));

    #endregion Fields

    #region Constructors (2)
    
    public ApplicationPreferences()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Session must be set before Initialize, because loading the options reads the stored settings
    /// from it.
    /// </summary>
    public ApplicationPreferences(ApplicationUiSession session, IUiService uiService)
        : base(uiService)
    {
        this.Session = session;

        // Runs before InitializeComponent so the options list and selected values exist when the
        // XAML bindings first read them.
        this.Initialize();
        
        this.InitializeComponent();
    }

    #endregion Constructors

    #region Properties (5)

    public ApplicationUiSession Session { get; }

    public DropDownPreference.Option<WindowOpenOption> WindowOpenOptionCoocAnalyzer
    {
        get => (DropDownPreference.Option<WindowOpenOption>)this.GetValue(WindowOpenOptionCoocAnalyzerProperty);
        set => this.SetValue(WindowOpenOptionCoocAnalyzerProperty, value);
    }

    public DropDownPreference.Option<WindowOpenOption> WindowOpenOptionCodeDocumentTable
    {
        get => (DropDownPreference.Option<WindowOpenOption>)this.GetValue(WindowOpenOptionCodeDocumentTableProperty);
        set => this.SetValue(WindowOpenOptionCodeDocumentTableProperty, value);
    }

    public DropDownPreference.Option<WindowOpenOption> WindowOpenOptionICR
    {
        get => (DropDownPreference.Option<WindowOpenOption>)this.GetValue(WindowOpenOptionICRProperty);
        set => this.SetValue(WindowOpenOptionICRProperty, value);
    }

    /// <summary>
    /// Index order matters: a stored setting is used directly as an index into this array.
    /// </summary>
    public DropDownPreference.Option<WindowOpenOption>[] WindowOpenOptions { get; private set; }

    #endregion Properties

    #region Methods (3)

    // Private Methods (3) 

    private void Initialize()
    {
        this.LoadWindowOpenOptions();
    }

    /// <summary>
    /// Assigning the three properties raises their change callbacks, which write back to the
    /// session only when the stored int differs.
    /// </summary>
    private void LoadWindowOpenOptions()
    {
        this.WindowOpenOptions = GetDefaultWindowOpenOptions();

        this.WindowOpenOptionCoocAnalyzer =
            this.GetWindowOpenOption(CodeCooccurrenceTable.OpenOptionSetting);
        this.WindowOpenOptionCodeDocumentTable =
            this.GetWindowOpenOption(TagDocumentTable.OpenOptionSetting);
        this.WindowOpenOptionICR =
            this.GetWindowOpenOption(MainView.OpenOptionSetting);
    }

    /// <summary>
    /// Falls back to the second option when there is no session, no stored value, or a stored index
    /// outside the array; with three options a stored 5 or -1 both give index 1.
    /// </summary>
    private DropDownPreference.Option<WindowOpenOption> GetWindowOpenOption(ApplicationSetting<int> setting)
    {
        // The parameterless constructor leaves Session null, so this path serves designer or
        // default construction.
        if (this.Session is null)
        {
            return this.WindowOpenOptions[1];
        }

        if (this.Session.HasSetting(setting))
        {
            int i = this.Session.GetSetting(setting);
            if (i < 0 || i >= this.WindowOpenOptions.Length)
            {
                return this.WindowOpenOptions[1];
            }
            return this.WindowOpenOptions[i];
        }

        return this.WindowOpenOptions[1];
    }

    #endregion Methods
}

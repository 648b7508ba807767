/*
 * A modal dialog that asks for a relation type name, a color and a line type. OpenDialog builds
 * the content, wraps it with OK/Cancel buttons and returns the content only when ShowDialog
 * reports true. Otherwise it returns null. A change to RelationTypeName runs Validate, which
 * passes the name to the naming rule, shows the first error below the name field and enables the
 * accept button only when no ValidationError remains. The color list begins with a transparent
 * brush that means "no color" and maps to no ColorDefinition.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.Model.BusinessModel;
using ValidationError = RENVETIX.ElsaTia.Model.BusinessModel.ValidationError;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.RelationTypes
{
  /// <summary>
  ///   Interaction logic for CreateRelationTypeDialog.xaml
  /// </summary>
  public partial class CreateRelationTypeDialog : DialogContentUserControl
  {
    /// <summary>
    /// The change callback runs Validate. Because the default is already string.Empty, the
    /// constructor's assignment of string.Empty does not fire it.
    /// </summary>
    public static readonly DependencyProperty RelationTypeNameProperty =
      DependencyProperty.Register("RelationTypeName", typeof(string), typeof(CreateRelationTypeDialog),
        new PropertyMetadata(string.Empty, PropertiesChanged));
  
    /// <summary>
    /// Registered under the name "SelectedColor", which is the name the SelectedColor property
    /// uses.
    /// </summary>
    public static readonly DependencyProperty LastSelectedColorProperty =
      DependencyProperty.Register("SelectedColor", typeof(SolidColorBrush),
        typeof(CreateRelationTypeDialog), new PropertyMetadata(null));

    public static readonly DependencyProperty SelectedLineTypeProperty =
      DependencyProperty.Register("SelectedLineType", typeof(LineTypeItem),
        typeof(CreateRelationTypeDialog), new PropertyMetadata(null));

    private RelationTypeNamingRule NamingRule;
    private readonly Thickness DefaultBorderThickness;
    private readonly Brush DefaultBorderBrush;

    private Dictionary<SolidColorBrush, ColorDefinition> ColorDefinitions;
    private SolidColorBrush NoColorBrush;

    public static CreateRelationTypeDialog OpenDialog(IUiService service, RelationTypeNamingRule namingRule, List<ColorDefinition> colors)
    {
      var content = new CreateRelationTypeDialog(namingRule, colors);
      var buttonsViewModel = new ButtonsViewModel(
        new ButtonsConfiguration
        {
          IsModal = true,
          ButtonsType = MessageButtons.OkCancel,
          OKButtonContent = UiStrings.Global__Create.UiString(),
          CancelButtonContent = UiStrings.Global__Cancel.UiString()
        });
      var dialog = AtlasDialog.ModalDialog(content, UiStrings.CreateRelationTypeDialog__Create_Relation_Type.UiString(),
        buttonsViewModel);
      // The caller reads the chosen name, color definition and line type from the returned
      // content.
      return service.ShowDialog(dialog) == true ? content : null;
    }

    private CreateRelationTypeDialog()
    {
      InitializeComponent();

      Loaded += MainWindow_Loaded;

      DataContext = this;

      // Captured after InitializeComponent so that ShowError can restore the field's own border
      // once an error clears.
      DefaultBorderThickness = NameField.BorderThickness;
      DefaultBorderBrush = NameField.BorderBrush;
    }

    public CreateRelationTypeDialog(RelationTypeNamingRule namingRule, List<ColorDefinition> colors)
      : this()
    {
      Contract.RequiresNotNull(namingRule, "namingRule");
      NamingRule = namingRule;
      RelationTypeName = string.Empty;

      SetupColors(colors);
    }

    private void MainWindow_Loaded(object sender, RoutedEventArgs e)
    {
      NameField.Focus();
      NameField.SelectAll();

      // Unsubscribing makes focus and select-all happen only on the first load.
      Loaded -= MainWindow_Loaded;
    }

    private void SetupColors(List<ColorDefinition> colors)
    {

      // Alpha 0 makes this entry transparent, and SelectedColorDefinition treats it as "no color".
      NoColorBrush = new SolidColorBrush(Color.FromArgb(0, 255, 255, 255));

      ColorDefinitions = new Dictionary<SolidColorBrush, ColorDefinition>();
      Colors = new List<SolidColorBrush>();

      Colors.Add(NoColorBrush);

      foreach (var colorDefinition in colors)
      {
        var rgbColor = colorDefinition.ForgroundColorValue;
        var solidColorBrush = new SolidColorBrush(Color.FromRgb(rgbColor.Red, rgbColor.Green, rgbColor.Blue));
        // SelectedColorDefinition maps a selected brush back to its definition through the brush
        // objects created here.
        ColorDefinitions[solidColorBrush] = colorDefinition;
        Colors.Add(solidColorBrush);
      }

      // The dialog starts with no color selected.
      SelectedColor = NoColorBrush;
    }

    public override void EnableDisableButtons()
    {
      // Accept stays disabled until Validate accepts a name.
      EnableDisableAcceptButton(false);
    }

    public List<SolidColorBrush> Colors {
      get; private set;
    }

    /// <summary>
    /// Returns null for the no-color entry and for any brush that is not in the dictionary.
    /// </summary>
    public ColorDefinition SelectedColorDefinition
    {
      get { return SelectedColor == NoColorBrush 
            ? null
            : ColorDefinitions.ContainsKey(SelectedColor) 
            ? ColorDefinitions[SelectedColor]
            : null; }
    }

    public string RelationTypeName
    {
      get { return (string)GetValue(RelationTypeNameProperty); }
      set { SetValue(RelationTypeNameProperty, value); }
    }

    private static void PropertiesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((CreateRelationTypeDialog)d).PropertiesChanged(e);
    }

    public void PropertiesChanged(DependencyPropertyChangedEventArgs e)
    {
      // Only the name property is validated. Other properties would pass through here without
      // effect.
      if (!e.Property.Name.Equals("RelationTypeName")) { return; }

      Validate();
    }

    public SolidColorBrush SelectedColor
    {
      get { return (SolidColorBrush)GetValue(LastSelectedColorProperty); }
      set { SetValue(LastSelectedColorProperty, value); }
    }

    public LineTypeItem[] LineTypes
    {
      get {
        // Each read builds a new pair and resets the selection to the second item, constructed
        // with false.
        SelectedLineType = new LineTypeItem(false);
        return new[] { new LineTypeItem(true), SelectedLineType };
      }
    }

    public LineTypeItem SelectedLineType
    {
      get { return (LineTypeItem)GetValue(SelectedLineTypeProperty); }
      set { SetValue(SelectedLineTypeProperty, value); }
    }

    private void Validate()
    {
      var name = RelationTypeName ?? string.Empty;

      // An empty or null name disables accept without calling the naming rule.
      if(string.IsNullOrEmpty(name)) 
      {
        EnableDisableAcceptButton(false);
        return;
      }

      NamingRule.Name = name;
      // Only ValidationError results block acceptance. Other result kinds returned by the rule are
      // ignored.
      var validationErrors = NamingRule.ValidateName().Where(res => res is ValidationError);
      bool isValid = !validationErrors.Any();

      string error = null;

      if (!isValid)
      {
        var validationError = validationErrors.First();
        if (validationError is InvalidNameError)
        {
          // For example, "   " gets the "must have a name" text, while a non-blank rejected name
          // gets "cannot be used".
          error = string.IsNullOrWhiteSpace(name) ? UiStrings.Global__Relation_must_have_a_name〳Period〵.UiString() : UiStrings.Global__Name_cannot_be_used〳Period〵.UiString();
        }
        else
        {
          // Any other error shows the rule's own default text.
          error = validationError.DefaultErrorText;
        }
      }

      // A null error clears the display, so a valid name removes any earlier error.
      ShowError(error);
      EnableDisableAcceptButton(isValid);
    }

    private void ShowError(string errorText)
    {
      // An empty text restores the border captured in the constructor and clears the message.
      if (string.IsNullOrEmpty(errorText))
      {
        NameField.BorderBrush = DefaultBorderBrush;
        NameField.BorderThickness = DefaultBorderThickness;
        ValidationErrorText.Text = null;
        return;
      }

      NameField.BorderBrush = Brushes.Red;
      NameField.BorderThickness = new Thickness(1.01);
      ValidationErrorText.Text = errorText;
    }
  }
}

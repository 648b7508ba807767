/*
 * A WPF user control that shows one entity-recognition category row, or a header row when built
 * with the parameterless constructor. The category constructor copies the category's display name,
 * type name and description into the control, starts it checked, and sets the box and label
 * margins from the given top offset. All of this happens before InitializeComponent, so the XAML
 * bindings first read values that are already set. Reset restores the checked state and the code
 * prefix captured at construction, undoing any edits made since.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
  using System.Windows;
  using System.Windows.Controls;








  public partial class EntityRecognitionCategoryView : UserControl
  {
    public static readonly DependencyProperty CategoryNameProperty =
      DependencyProperty.Register("CategoryName", typeof(string), typeof(EntityRecognitionCategoryView), new PropertyMetadata(string.Empty));
    /// <summary>
    /// Keeps the type name captured by the category constructor so Reset can restore CodePrefix
    /// after it has been edited; it is never set for a header row.
    /// </summary>
    private string OriginalCodePrefix;

    public static readonly DependencyProperty CodePrefixProperty =
      DependencyProperty.Register("CodePrefix", typeof(string), typeof(EntityRecognitionCategoryView), new PropertyMetadata(string.Empty));
    public static readonly DependencyProperty IsCategoryCheckedProperty =
      DependencyProperty.Register("IsCategoryChecked", typeof(bool), typeof(EntityRecognitionCategoryView), new PropertyMetadata(false));
    public static readonly DependencyProperty IsHeaderProperty =
      DependencyProperty.Register("IsHeader", typeof(bool), typeof(EntityRecognitionCategoryView), new PropertyMetadata(false));
    public static readonly DependencyProperty LabelMarginProperty =
      DependencyProperty.Register("LabelMargin", typeof(Thickness), typeof(EntityRecognitionCategoryView), new PropertyMetadata(new Thickness(0, 16, 0, 0)));
    public static readonly DependencyProperty BoxMarginProperty =
      DependencyProperty.Register("BoxMargin", typeof(Thickness), typeof(EntityRecognitionCategoryView), new PropertyMetadata(new Thickness(0, 16, 0, 0)));
    /// <summary>
    /// A header row sets only IsHeader; every other property keeps its registered default: empty
    /// strings, unchecked, and margins of 16 at the top.
    /// </summary>
    public EntityRecognitionCategoryView()
    {
      this.IsHeader = true;
      InitializeComponent();
    }

    /// <summary>
    /// The two margins share the same top offset but differ on the left, so the checkbox sits
    /// further right than the label; for example, a top of 10 gives a BoxMargin of (32,10,0,0) and
    /// a LabelMargin of (18,10,0,0).
    /// </summary>
    public EntityRecognitionCategoryView(EntityRecognitionCategory category, int top)
    {
      this.IsHeader = false;
      this.CategoryName = category.DisplayName;
      this.CodePrefix = category.TypeName;
      this.OriginalCodePrefix = category.TypeName;
      this.Category = category;
      this.Tooltip = category.Description;
      this.IsCategoryChecked = true;
      this.BoxMargin = new Thickness(32, top, 0, 0);
      this.LabelMargin = new Thickness(18, top, 0, 0);
      InitializeComponent();
    }

    public delegate void CategoryCheckedChangedDelegate();

    public EntityRecognitionCategory Category { get; private set; }
    public string Tooltip { get; private set; }
    public string CategoryName
    {
      get => (string)GetValue(CategoryNameProperty);
      set => SetValue(CategoryNameProperty, value);
    }
    public string CodePrefix
    {
      get => (string)GetValue(CodePrefixProperty);
      set => SetValue(CodePrefixProperty, value);
    }
    public bool IsCategoryChecked
    {
      get => (bool)GetValue(IsCategoryCheckedProperty);
      set => SetValue(IsCategoryCheckedProperty, value);
    }
    public bool IsHeader
    {
      get => (bool)GetValue(IsHeaderProperty);
      set => SetValue(IsHeaderProperty, value);
    }
    /// <summary>
    /// A plain CLR property computed from IsHeader on each read; it raises no change notification
    /// of its own.
    /// </summary>
    public bool IsNotHeader => !this.IsHeader;
    public Thickness LabelMargin
    {
      get => (Thickness)GetValue(LabelMarginProperty);
      set => SetValue(LabelMarginProperty, value);
    }
    public Thickness BoxMargin
    {
      get => (Thickness)GetValue(BoxMarginProperty);
      set => SetValue(BoxMarginProperty, value);
    }

    /// <summary>
    /// Reset re-checks the category and puts back the type name from construction.
    /// </summary>
    public void Reset()
    {
      this.IsCategoryChecked = true;
      this.CodePrefix = this.OriginalCodePrefix;
    }
  }
}

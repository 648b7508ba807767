using RENVETIX.ElsaTia.UI.Controls;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views;

public partial class RenameSemanticDomainDialog : DialogContentUserControl
{
    public static readonly DependencyProperty SemanticDomainNameProperty = DependencyProperty.Register(
        nameof(SemanticDomainName),
        typeof(string),
        typeof(RenameSemanticDomainDialog),
        new PropertyMetadata(null));

    /// <summary>
    /// Gets or sets the name of the semantic domain that is to be renamed.
    /// </summary>
    public string SemanticDomainName
    {
        get { return (string)GetValue(SemanticDomainNameProperty); }
        set { SetValue(SemanticDomainNameProperty, value); }
    }

    /// <summary>
    /// The dialog binds to its own properties, so the data context is set to itself before the XAML
    /// is loaded.
    /// </summary>
    public RenameSemanticDomainDialog()
    {
        DataContext = this;
        InitializeComponent();
    }
}

/*
 * Dialog content control that exposes an ObjectTypeAnalysis array as a WPF dependency property. It
 * sets itself as its own DataContext before InitializeComponent, so the XAML bindings resolve
 * directly against AnalysisResult.
 */
using System.Windows;
using static RENVETIX.ElsaTia.Model.Internals.ProjectLibraryAnalysis;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Backstage.LibraryCleanup;

public partial class ProjectLibraryCleanupConfirmationDialog : DialogContentUserControl
{
    public static readonly DependencyProperty AnalysisResultProperty
        = DependencyProperty.Register(nameof(AnalysisResult), typeof(ObjectTypeAnalysis[]),
            typeof(ProjectLibraryCleanupConfirmationDialog));

    public ObjectTypeAnalysis[]? AnalysisResult
    {
        get => (ObjectTypeAnalysis[]?)GetValue(AnalysisResultProperty);
        set => SetValue(AnalysisResultProperty, value);
    }
    
    public ProjectLibraryCleanupConfirmationDialog()
    {
        DataContext = this;
        InitializeComponent();
    }

}

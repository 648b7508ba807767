/*
 * Shows a whole PDF document in the preview pane. The provider owns one view model, hands it to
 * each control it creates, gives it the visual's DPI and the current document or context on every
 * Display, and then refreshes the image binding. The control reports its size to the view model on
 * load and on every resize, and switches between an image and a text fallback.
 */
using RENVETIX.ElsaTia.BusinessFramework.PDF;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Preview;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.Preview;

public partial class PDFDocumentPreviewControl : UserControl
{
    public PDFDocumentPreviewControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// DataContext is assigned before InitializeComponent, so the XAML bindings are created with
    /// the view model already in place. The parameterless constructor leaves DataContext unset, and
    /// the size handlers then do nothing.
    /// </summary>
    public PDFDocumentPreviewControl(PDFDocumentPreviewViewModel viewModel)
    {
        DataContext = viewModel;
        InitializeComponent();
    }

    private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        if (DataContext is PDFDocumentPreviewViewModel viewModel)
        {
            viewModel.UpdateQuality(e.NewSize);
        }
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        // Loaded carries no size, so the control's ActualWidth and ActualHeight supply the first
        // size the view model sees.
        if (sender is UserControl userControl)
        {
            var size = new Size(userControl.ActualWidth, userControl.ActualHeight);
            if (DataContext is PDFDocumentPreviewViewModel viewModel)
            {
                viewModel.UpdateQuality(size);
            }
        }
    }

    /// <summary>
    /// Exactly one of PART_Image and PART_Text ends up visible: the image when ImageSource is
    /// non-null, otherwise the view model's Text.
    /// </summary>
    internal void UpdateFromModel(PDFDocumentPreviewViewModel viewModel)
    {
        if (viewModel.ImageSource != null)
        {
            PART_Image.Source = viewModel.ImageSource;
            PART_Image.Visibility = Visibility.Visible;
            PART_Text.Visibility = Visibility.Collapsed;
        }
        else
        {
            PART_Text.Text = viewModel.Text;
            PART_Image.Visibility = Visibility.Collapsed;
            PART_Text.Visibility = Visibility.Visible;
        }
    }
}


public class PDFDocumentPreviewProvider : IDocumentPreviewProvider
{
    private readonly ProjectUiSession Session;
    /// <summary>
    /// One view model is shared by every control that CreateVisual returns, and Clear and
    /// DisposeVisual act on it whatever visual is passed.
    /// </summary>
    private PDFDocumentPreviewViewModel ViewModel;
    public PDFDocumentPreviewProvider(ProjectUiSession session, DocumentPreviewProviderService.PreviewPreference preference)
    {
        Session = session;
        ViewModel = new PDFDocumentPreviewViewModel(Session, preference);
    }

    public void Clear(IPreviewer previewer, Visual visual)
    {
        ViewModel.Clear();
    }

    public Visual CreateVisual(IPreviewer previewer)
    {
        return new PDFDocumentPreviewControl(ViewModel);
    }

    public void Display(IPreviewer previewer, Visual visual, LocationContext context, bool forceUpdate)
    {
        // DPI is set before Update so the view model works with the visual's current scaling. The
        // image binding is then pushed to the target by hand unless the view model is optimized
        // for lists.
        ViewModel.SetDpi(VisualTreeHelper.GetDpi(visual));
        ViewModel.Update(context);
        if (visual is PDFDocumentPreviewControl previewControl)
        {
            if (!ViewModel.IsOptimizedForList)
            {
                previewControl.PART_Image.GetBindingExpression(Image.SourceProperty).UpdateTarget();
            }
        }
    }

    public void Display(IPreviewer previewer, Visual visual, Source source, ILocation location, bool forceUpdate)
    {
        ViewModel.SetDpi(VisualTreeHelper.GetDpi(visual));
        ViewModel.Update(source as Document, location);
        if (visual is PDFDocumentPreviewControl previewControl)
        {
            if (!ViewModel.IsOptimizedForList)
            {
                previewControl.PART_Image.GetBindingExpression(Image.SourceProperty).UpdateTarget();
            }
        }
    }

    public void DisposeVisual(IPreviewer previewer, Visual visual)
    {
        ViewModel.Dispose();
    }

    public PreviewMerit GetMerit(IPreviewer previewer, Source source, ILocation location)
    {
        // Preferred needs a source with a medium, a current content handle, PDF media type and no
        // location. Any location yields None, so this provider only offers previews of a whole
        // document.
        if (source == null)
        {
            return PreviewMerit.None;
        }

        if (source.Medium == null)
        {
            return PreviewMerit.None;
        }

        if (source.Medium.CurrentContentHandle == null)
        {
            return PreviewMerit.None;
        }

        if (source.Medium.MediaType != MediaContentType.Pdf)
        {
            return PreviewMerit.None;
        }

        if (location != null)
        {
            return PreviewMerit.None;
        }

        return PreviewMerit.Preferred;
    }
}

/*
 * Previews quotations attached to network nodes and asks the preview service for label previews.
 * When its DataContext becomes a QuotationVM that is not loading in the background, it switches
 * its own BackgroundLoading off. After the template is applied it refreshes its preview providers.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using RENVETIX.ElsaTia.UI.Documents.Preview;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Views
{
   [ExcludeFromCodeCoverage]
   internal class NodeQuotationPreviewer : LocationContextPreviewer
   {
      protected override DocumentPreviewProviderService.PreviewPreference Preference => DocumentPreviewProviderService.PreviewPreference.Label;

      public NodeQuotationPreviewer()
      {
         DataContextChanged += QuotationPreviewer_DataContextChanged;
      }

      private void QuotationPreviewer_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
      {
         var viewModel = e.NewValue as QuotationVM;

         // This only ever turns BackgroundLoading off; a later view model that is still loading,
         // or a value that is not a QuotationVM, leaves the current setting unchanged.
         if (viewModel != null && !viewModel.BackgroundLoading)
         {
            BackgroundLoading = false;
         }
      }

      public override void OnApplyTemplate()
      {
         base.OnApplyTemplate();

         OnExportUpdatePreviewProviders();
      }
   }
}

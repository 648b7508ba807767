/*
 * Code-behind for the ribbon templates of a debug document viewer host, with click and check
 * handlers wired from the XAML. The diagnostic export option handlers copy each checkable menu
 * item's IsChecked state into a matching static flag on DiagnosticDocumentExporter. That state is
 * process-wide and shared by every host, not kept per template. The layout statistics handlers
 * forward this instance's DocumentViewerHost to public static methods that take the host as an
 * argument.
 */
using System.Windows;
using Fluent;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer
{
   /// <summary>
   /// Interaction logic for DebugDocumentViewerHostRibbonTemplates.xaml
   /// </summary>
   public partial class DebugDocumentViewerHostRibbonTemplates : DocumentRibbonTemplatesBase
   {
      static DebugDocumentViewerHostRibbonTemplates()
      {
      }

      /// <summary>
      /// Parameterless form for XAML instantiation; no host is passed to the base class.
      /// </summary>
      public DebugDocumentViewerHostRibbonTemplates()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Hands the viewer host to the base class before the markup loads, so bindings and handlers
      /// can reach it.
      /// </summary>
      public DebugDocumentViewerHostRibbonTemplates(DocumentViewerHost host) : base(host)
      {
         InitializeComponent();
      }

      #region Case-specific document functions
      #region PDF
      
      private void PDF_AnalyzeTextClusters_Click(object sender, RoutedEventArgs e)
      {
      }
      #endregion

      private void DebugDocument_Click(object sender, RoutedEventArgs e)
      {
      }

      private void Text_DebugTest_Click(object sender, RoutedEventArgs e)
      {
      }

      private void Text_TraceKeyboardFocus_Checked(object sender, RoutedEventArgs e)
      {
      }

      private void Text_TraceKeyboardFocus_Unchecked(object sender, RoutedEventArgs e)
      {
      }
      #endregion
      #region Text:
      private void Text_OpenDebugView_Click(object sender, RoutedEventArgs e)
      {
      }

      #region Analysis and ATLAS text document persistence
      private void Text_LoadDocument_Click(object sender, RoutedEventArgs e)
      {
      }

      private void Text_SaveDocument_Click(object sender, RoutedEventArgs e)
      {
      }

      private void Text_SaveDiagnosticInfo_Click(object sender, RoutedEventArgs e)
      {
      }

      private void Text_SaveAText_Click(object sender, RoutedEventArgs e)
      {
      }

      private void Text_SaveEditedATextIncludeFormatting_Click(object sender, RoutedEventArgs e)
      {
      }

      private void Text_SaveEditedATextExcludeFormatting_Click(object sender, RoutedEventArgs e)
      {
      }

      private void Text_SaveEditedAText(bool forAnalysis)
      {
      }
      #endregion

      #region Diagnostic document exports
      private void Text_ExportDocStructure(object sender, RoutedEventArgs e)
      {

      }

      private void ExportOptParagraphRange_Clicked(object sender, RoutedEventArgs e)
      {
         // Each option handler follows the same pattern. It casts the sender to the Fluent
         // MenuItem, which throws if the handler is wired to another control type. It then stores
         // the item's IsChecked value in a static exporter flag. Checking the item sets the flag
         // to true and unchecking it sets false, and the value stays in effect for later exports
         // from any host until changed.
         DiagnosticDocumentExporter.ExportParagraphRange = ((MenuItem)sender).IsChecked;
      }

      private void ExportOptParagraphProperties_Clicked(object sender, RoutedEventArgs e)
      {
         DiagnosticDocumentExporter.ExportParagraphProperties = ((MenuItem)sender).IsChecked;
      }

      private void ExportOptParagraphListInfo_Clicked(object sender, RoutedEventArgs e)
      {
         // The "ListInfo" menu item maps to the ExportParagraphListDetails flag; the names differ.
         DiagnosticDocumentExporter.ExportParagraphListDetails = ((MenuItem)sender).IsChecked;
      }

      private void ExportOptExtendedListInfo_Clicked(object sender, RoutedEventArgs e)
      {
         // Controls the extended list details, separately from the basic paragraph list flag
         // above.
         DiagnosticDocumentExporter.ExportExtendedListDetails = ((MenuItem)sender).IsChecked;
      }

      private void ExportOptRunRange_Clicked(object sender, RoutedEventArgs e)
      {
         DiagnosticDocumentExporter.ExportRunRange = ((MenuItem)sender).IsChecked;
      }

      private void ExportOptRunProperties_Clicked(object sender, RoutedEventArgs e)
      {
         DiagnosticDocumentExporter.ExportRunProperties = ((MenuItem)sender).IsChecked;
      }

      private void ExportOptRunText_Clicked(object sender, RoutedEventArgs e)
      {
         DiagnosticDocumentExporter.ExportRunText = ((MenuItem)sender).IsChecked;
      }

      private void ExportOptPiecetableText_Clicked(object sender, RoutedEventArgs e)
      {
         // Controls piece-table text output, separate from the run text flag.
         DiagnosticDocumentExporter.ExportPiecetableText = ((MenuItem)sender).IsChecked;
      }

      private void ExportOptBookmarkProperties_Clicked(object sender, RoutedEventArgs e)
      {
         DiagnosticDocumentExporter.ExportBookmarkProperties = ((MenuItem)sender).IsChecked;
      }

      private void ExportOptObjectType_Clicked(object sender, RoutedEventArgs e)
      {
         DiagnosticDocumentExporter.ExportObjectType = ((MenuItem)sender).IsChecked;
      }

      private void ExportOptTableProperties_Clicked(object sender, RoutedEventArgs e)
      {
         DiagnosticDocumentExporter.ExportTableProperties = ((MenuItem)sender).IsChecked;
      }

      private void ExportOptTableStyle_Clicked(object sender, RoutedEventArgs e)
      {
         DiagnosticDocumentExporter.ExportTableStyle = ((MenuItem)sender).IsChecked;
      }
      private void ExportOptTableLayout_Clicked(object sender, RoutedEventArgs e)
      {
         DiagnosticDocumentExporter.ExportTableLayout = ((MenuItem)sender).IsChecked;
      }

      private void ExportOptRowProperties_Clicked(object sender, RoutedEventArgs e)
      {
         // The row option maps to ExportTableRowProperties, which carries a Table prefix the menu
         // name lacks.
         DiagnosticDocumentExporter.ExportTableRowProperties = ((MenuItem)sender).IsChecked;
      }

      private void ExportOptCellProperties_Clicked(object sender, RoutedEventArgs e)
      {
         // Cell properties and cell layout are separate flags, so either can be exported without
         // the other.
         DiagnosticDocumentExporter.ExportTableCellProperties = ((MenuItem)sender).IsChecked;
      }

      private void ExportOptCellLayout_Clicked(object sender, RoutedEventArgs e)
      {
         DiagnosticDocumentExporter.ExportTableCellLayout = ((MenuItem)sender).IsChecked;
      }

      #endregion

      #region Text diagnostics
      private void Text_Diag_ShowDocumentStructure(object sender, RoutedEventArgs e)
      {
      }

      private void Text_Diag_ShowLayoutInformation(object sender, RoutedEventArgs e)
      {
      }

      private void Text_Diag_OpenLayoutInspector(object sender, RoutedEventArgs e)
      {
      }

      private void Text_Diag_OpenDocumentStructureInspector(object sender, RoutedEventArgs e)
      {
      }

      private void Text_Diag_InspectEditEvents(object sender, RoutedEventArgs e)
      {
      }

      private void Text_Diag_OpenRunMappingsInspector(object sender, RoutedEventArgs e)
      {
      }

      #endregion
      #endregion
      #region Multimedia
      private void DocumentViewerHost_OpenMultimediaDebugger_Click(object sender, RoutedEventArgs e)
      {
      }
      #endregion
      #region Thumbnail
      private void ShowThumbnail_Clicked(object sender, RoutedEventArgs e)
      {
      }

      #endregion

      #region Focus and Document context
      private void DocumentViewerHost_OpenSelectionDebugger_Click(object sender, RoutedEventArgs e)
      {
      }

      private void DocumentViewerHost_OpenDebugView_Click(object sender, RoutedEventArgs e)
      {
      }

      #endregion
      #region RefreshLayoutStatistics
      private void RefreshLayoutStatistics_Enable_Click(object sender, RoutedEventArgs e)
      {
         // Uses the DocumentViewerHost available to this instance; the static method takes it as a
         // parameter, so it can also be called for a host outside this template.
         EnableRefreshLayoutStatistics(DocumentViewerHost);
      }

      private void RefreshLayoutStatistics_Disable_Click(object sender, RoutedEventArgs e)
      {
         // Mirrors the enable handler for the same host.
         DisableRefreshLayoutStatistics(DocumentViewerHost);
      }

      private void RefreshLayoutStatistics_Show_Click(object sender, RoutedEventArgs e)
      {
      }

      /// <summary>
      /// Static and public, so it works only on the host passed in and keeps no state on the
      /// template.
      /// </summary>
      public static void EnableRefreshLayoutStatistics(DocumentViewerHost documentViewerHost)
      {
      }

      public static void DisableRefreshLayoutStatistics(DocumentViewerHost documentViewerHost)
      {
      }
      #endregion


      private void OpenTimer_Click(object sender, RoutedEventArgs e)
      {
      }
   }
}

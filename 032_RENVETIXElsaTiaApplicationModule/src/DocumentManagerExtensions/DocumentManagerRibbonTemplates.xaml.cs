/*
 * Supplies the document manager's ribbon templates with a merge command. The command is enabled
 * only while exactly one item is selected. Running it asks the user to pick a target document from
 * the open project and then runs a MergeDocumentAction inside the UI service's work runner. Only
 * the view-model constructor creates the command; the parameterless one leaves it unset.
 */
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Documents;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentManagerExtensions
{
   public partial class DocumentManagerRibbonTemplates : RibbonTemplateCollection
   {
      /// <summary>
      /// Backing dependency property, so the XAML ribbon items can bind to the merge command; it is
      /// assigned in the view-model constructor.
      /// </summary>
      public static readonly DependencyProperty MergeDocumentCommandProperty = DependencyProperty.Register(nameof(MergeDocumentCommand), typeof(ObserverCommand), typeof(DocumentManagerRibbonTemplates), new PropertyMetadata(default));

      /// <summary>
      /// Without a view model, ViewModel and MergeDocumentCommand stay null, so none of the merge
      /// handlers are attached.
      /// </summary>
      public DocumentManagerRibbonTemplates() { InitializeComponent(); }

      public DocumentManagerRibbonTemplates(DocumentsManagerViewModel viewModel)
      {
         ViewModel = viewModel;
         // SelectedItems is passed as the observed subject, so the command's enabled state is tied
         // to the manager's selection; the command is set before the markup loads its bindings.
         MergeDocumentCommand = ViewModel.CreatePropertyObserverCommand(MergeDocument_CanExecute,
                                   MergeDocument_Execute, subject => subject.SelectedItems);

         InitializeComponent();
      }

      public DocumentsManagerViewModel ViewModel { get; }

      /// <summary>
      /// Cast on every access; an InvalidCastException results if the interaction service exposes a
      /// UI service of another type.
      /// </summary>
      public IUiService UiService => (IUiService)ViewModel.InteractionService.UiService;

      public ObserverCommand MergeDocumentCommand
      {
         get => (ObserverCommand)GetValue(MergeDocumentCommandProperty);
         set => SetValue(MergeDocumentCommandProperty, value);
      }

      private void MergeDocument_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
      {
         // Merging is skipped unless a session exists and is open, because the target list and the
         // action both need it.
         if (ViewModel.Session == null || ViewModel.Session.State != SessionState.Open) return;

         Entity? selectedItem = ViewModel.SelectedItems.FirstOrDefault();

         if (selectedItem == null) return;

         // Only the first selected entity is used, which matches the single-selection rule in
         // CanExecute; a selected entity that is not a Document is ignored silently.
         if(!(selectedItem is Document source)) return;

         Document target = GetMergeDocument(source);

         // Null here means the dialog was cancelled or nothing was chosen.
         if (target == null) return;

         UiService.ExecuteWork(false, "Merge Documents".NlsNeutral().UiString(), "Merge Documents".NlsNeutral().UiString(), RENVETIX.ElsaTia.Common.UiString.Empty, "Documents Merged".NlsNeutral().UiString(), RENVETIX.ElsaTia.Common.UiString.Empty, RENVETIX.ElsaTia.Common.UiString.Empty, ws =>
         {
            // Runs inside the work callback with the work state ws; the outcome is reported as
            // CompleteSuccess once Execute returns.
            var action = new MergeDocumentAction(ViewModel.Session, source, target);
            action.Execute(ws);
            return WorkUnit.WorkOutcome.CompleteSuccess;
         });

      }

      private void MergeDocument_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
      {
         // For example, 0 or 2 selected items disable the button, and 1 enables it, even if that
         // item is not a Document.
         e.CanExecute = ViewModel.SelectedItems.Count == 1;
      }

      private Document GetMergeDocument(Document document)
      {
         // Offers every project document except the source itself, so a document cannot be merged
         // into itself; this relies on Session.Project being set once the session is open.
         var dialog = new GetMergeTargetDialog(ViewModel.Session.Project.Documents.Where(d => d != document).ToList());
         var result = UiService.ShowDialog(AtlasDialog.ModalDialog(dialog, "Merge Documents".NlsNeutral(), MessageButtons.OKCancel));

         // Only an explicit true (OK) returns the choice; false or null gives null.
         // SelectedDocument may itself be null, which the caller checks.
         return result == true ? dialog.SelectedDocument : null;
      }
   }
}

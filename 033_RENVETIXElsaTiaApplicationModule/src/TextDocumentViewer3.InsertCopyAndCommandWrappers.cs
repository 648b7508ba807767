/*
 * Carries out the viewer's insert, copy and command-wrapper logic. Insert-date and
 * insert-quotation edit the current single selection of the loaded document. Insert-quotation can
 * first move the caret to a numbered paragraph. CustomCopy puts the selected quotation, or its
 * selected sub-annotation entity, on the clipboard as text, RTF and session data. Command and
 * StateCommand wrap delegates as ICommand, and RichEditCommandWrapper and its subclasses wrap rich
 * edit UI commands from the control's CommandProvider. Each of these registers itself with the
 * owner when constructed, gates on a loaded document and, for edit-only ones, on edit mode, and
 * republishes its state through UpdateState.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using DevExpress.Office.Internal;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Office.UI;
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.API.Native.Implementation;
using NLog;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using RENVETIX.ElsaTia.ApplicationModules.TranscriptImport;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Core.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Text;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.TextEditor;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Diagnostics;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.Text;
using RENVETIX.ElsaTia.UI.TranscriptNavigation;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text {
   internal partial class TextDocumentViewer3 {
      public partial class CommandsImplementation {
         /// <summary>
         /// Replaces the current selection with the timestamp text. BeginUpdateDocument and
         /// EndUpdateDocument bracket the edit, and the finally block makes sure the sub-document
         /// is ended even when Replace throws.
         /// </summary>
         private void InsertDateTime_Execute(object parameter){
            var selection = GetSelection();
            if(selection == null) return;
            var updateableSubDocument = selection.BeginUpdateDocument();
            if(updateableSubDocument == null) return;
            try
            {
               updateableSubDocument.Replace(selection, TextEditorViewModel.GetTimestampString());
            }
            finally
            {
               selection.EndUpdateDocument(updateableSubDocument);
            }
         }

         /// <summary>
         /// Needs only a loaded document with a single selection; the edit-mode gate, if any, comes
         /// from the wrapping Command.
         /// </summary>
         private bool InsertQuotation_CanExecute(object parameter){
            return GetSelection() != null;
         }

         private void InsertQuotation_Execute(object parameter){
            // A null parameter maps to 0, which keeps the current selection; any other parameter
            // is parsed from its string form with int.Parse.
            var desiredParagraphNumber=parameter != null?int.Parse(parameter.ToString()):0;
               InsertQuotations(desiredParagraphNumber);
         }

         /// <summary>
         /// Moves the caret when a 1-based paragraph number is given, then replaces the selection
         /// with the viewer's quotation RTF. For example, with 5 paragraphs, 3 puts the caret at
         /// the start of the third paragraph, and 9 puts it at the end of the last paragraph. Zero
         /// or a negative number leaves the selection unchanged.
         /// </summary>
         private void InsertQuotations(int desiredParagraphNumber=0)
         {
            if(!Viewer.IsDocumentLoaded)return;
            var document = Viewer.DocumentControl?.Document;
            if(document == null) return;
            if(desiredParagraphNumber > 0)
            {
               if(document.Paragraphs.Count >= desiredParagraphNumber) // desired paragraph exist
               {
                  // Converts the 1-based number to a 0-based index; the Count test above keeps it
                  // in range.
                  var desiredParagraph = document.Paragraphs.ElementAt(desiredParagraphNumber - 1);
                  Paragraph selectedStartParagraph = null;
                  Paragraph selectedEndParagraph = null;
                  var currentSelection = document.SingleSelection;
                  if(currentSelection != null)
                  {
                     selectedStartParagraph = document.Paragraphs.Get(currentSelection.Start);
                     selectedEndParagraph = document.Paragraphs.Get(currentSelection.End);
                  }
                  // The selection is moved only when neither its start nor its end lies in the
                  // target paragraph, so a range already touching that paragraph is left as it is.
                  if(desiredParagraph != null && desiredParagraph != selectedStartParagraph && desiredParagraph != selectedEndParagraph)
                  {
                     // case when desired paragraph selected or start or end of selection
                     var range = document.CreateRange(desiredParagraph.Range.Start, 0);
                     // A zero-length range at the paragraph start acts as a caret position.
                     document.Selection = range;
                  }

               }
               else
               {
                  var lastPara = document.Paragraphs.LastOrDefault();
                  if(lastPara != null)
                  {
                     // Used when the number is past the last paragraph: the caret goes to the end
                     // of the last paragraph's range.
                     var range = document.CreateRange(lastPara.Range.End, 0);
                     document.Selection = range ;
                  }
               }
            }
            // Nothing is inserted when the document reports no selection, whether or not the steps
            // above moved it.
            if(!document.HasSelection()) return;
            var rtfText = Viewer.GetRichTextofQuotations();
            // An empty or whitespace-only RTF string means there is nothing to insert, so the pane
            // is not activated either.
            if(string.IsNullOrWhiteSpace(rtfText)) return;

            // Activates the primary pane before the edit when it is not active; with no host the
            // null-conditional chain skips both the test and MakeActive.
            if(!(Viewer.DocumentViewerHost?.PrimaryItem.IsActive ?? false)) {
               // make target document  Pane Active
               Viewer.DocumentViewerHost?.PrimaryItem.MakeActive();
            }
            // The replacement runs inside one BeginUpdate/EndUpdate pair, and the finally block
            // closes the update even if the RTF insert throws.
            document.BeginUpdate();
            try {
               document.ReplaceSelectionByNativeRtfText(rtfText);
            } finally {
               document.EndUpdate();
            }
         }

         /// <summary>
         /// Returns null when no document is loaded or there is no document; otherwise returns the
         /// document's SingleSelection, which may itself be null. With a null Viewer the first test
         /// yields false through ?? and the document check then returns null.
         /// </summary>
         private DocumentRange GetSelection(){
            if(!Viewer?.IsDocumentLoaded ?? false) return null;
            var document = Viewer?.DocumentControl?.Document;
            if(document == null) return null;
            var selection = document.SingleSelection;
            return selection;
         }

         /// <summary>
         /// Returns false without copying when any of these hold: there is no host or annotation
         /// manager, a free selection exists, or the first selected group is not a quotation group.
         /// Otherwise it copies one entity and shows a short notification.
         /// </summary>
         public bool CustomCopy(){
            var host = Viewer?.DocumentViewerHost;
            if(host == null) return false;
            var annotationManager = host.AnnotationManager;
            if(annotationManager == null) return false;
            if(annotationManager.FreeSelection != null) return false;
            var quotationGroup = annotationManager.SelectedAnnotationGroups.FirstOrDefault() as QuotationAnnotationGroup;
            if(quotationGroup == null) return false;
            var fullAnnotation = quotationGroup.Annotations.OfType<FullQuotationAnnotation>().FirstOrDefault();
            // Prefers the first selected sub-annotation of the first full quotation annotation; a
            // null anywhere in this chain falls back to the group's own quotation.
            Entity entity = fullAnnotation?.SubAnnotation.FirstOrDefault(m => m.IsSelected)?.Entity;
            if(entity == null) entity = quotationGroup.Quotation;
            if(entity == null) return false;
            CopyEntity(entity, host.Session);
            ((IBasicUiService)host.UiService).Notify(UiStrings.Global__Copy.UiString(), NotificationDuration.Short);
            return true;
         }

         /// <summary>
         /// Builds one DataObject carrying session data, text formats and the entity. A quotation
         /// gets provider text, or its name when that text is empty, and gets RTF plus the
         /// QuotationData flag only when rich text is produced. Any other entity type gets just its
         /// name as text.
         /// </summary>
         private void CopyEntity(Entity entity, ProjectUiSession session){
            var dataObject = new DataObject();
            var dragDropData = dataObject.CreateSessionData(session);
            if(entity.EntityType == EntityType.Quotation)
            {
               var text = QuotationDragDropDataProvider.GetTextRepresentation(entity as Quotation, session);
               if(!string.IsNullOrEmpty(text))
                  dataObject.SetData(DataFormats.UnicodeText, text);
               else
                  dataObject.SetData(DataFormats.UnicodeText, entity.Name);
               var richText = QuotationDragDropDataProvider.GetRichTextRepresentation(new[] { entity as Quotation }, session);
               if(!string.IsNullOrEmpty(richText))
               {
                  dataObject.SetData(DataFormats.Rtf, richText);
                  dataObject.SetData(DragDropFormats.QuotationData, true);
               }
            }
            else
            {
               dataObject.SetData(DataFormats.UnicodeText, entity.Name);
            }
            // Adds the entity to the session payload created at the start before the whole object
            // goes to the clipboard.
            dragDropData.AddItem(entity);
            dataObject.CopyToClipboard();
         }

         /// <summary>
         /// Takes a snapshot of the selection once at construction, so every command updated with
         /// the same context sees the same selection.
         /// </summary>
         private class UpdateContext
         {
            public CommandsImplementation Commands { get; }
            public DocumentRange Selection { get; }

            public UpdateContext(CommandsImplementation commands){
               Commands = commands;
               Selection=commands.GetSelection();
            }
         }

         /// <summary>
         /// Wraps a pair of delegates as ICommand with document-loaded and optional edit-mode
         /// gates. Constructing one adds it to Owner.Commands, which is how it takes part in state
         /// refreshes.
         /// </summary>
         private class Command:INotifyPropertyChanged,ICommand
         {
            protected readonly CommandsImplementation Owner;
            protected readonly bool EditModeOnly;
            private readonly Func<object, bool> CanExecuteTest;
            private readonly Action<object> ExecuteAction;
            public event EventHandler CanExecuteChanged;

            public Command(CommandsImplementation owner, bool editModeOnly,Func<object,bool> canExecute,Action<object> execute){
               Owner = owner;
               EditModeOnly = editModeOnly;
               // Null delegates become always-executable and do-nothing defaults, so later calls
               // need no null checks.
               CanExecuteTest = canExecute ?? (_ => true);
               ExecuteAction = execute ?? (_ => { });
               Owner.Commands.Add(this);
            }

            /// <summary>
            /// Sends a routed command to the document control as its target for both CanExecute and
            /// Execute. The target is read from the owner's viewer at call time.
            /// </summary>
            public Command(CommandsImplementation owner,bool editModeOnly,RoutedCommand command):this(owner,
               editModeOnly,p => command.CanExecute(p,owner.Viewer.DocumentControl),p =>
               {
                  command.Execute(p,owner.Viewer.DocumentControl);
               }
            ){}

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(string propertyName){
               PropertyChanged?.Invoke(this,new PropertyChangedEventArgs(propertyName));
            }

            /// <summary>
            /// Checks a loaded document first, then edit mode when required, and only then calls
            /// the delegate test, so the delegate never runs without a loaded document.
            /// </summary>
            public bool CanExecute(object parameter){
               if(!Owner.Viewer.IsDocumentLoaded) return false;
               if(EditModeOnly && !Owner.Viewer.IsInEditMode) return false;
               return CanExecuteOverride(parameter);
            }

            protected virtual bool CanExecuteOverride(object parameter){
               return CanExecuteTest(parameter);
            }

            /// <summary>
            /// Checks CanExecute again, so a direct call that skipped the UI check still respects
            /// the gates.
            /// </summary>
            public void Execute(object parameter){
               if(!CanExecute(parameter))return;
               ExecuteOverride(parameter);
            }

            protected virtual void ExecuteOverride(object parameter){
               ExecuteAction(parameter);
            }

            public UpdateContext UpdateContext { get;private set; }

            /// <summary>
            /// Stores the context, lets subclasses recompute derived state, and raises
            /// CanExecuteChanged last, so listeners re-query after that state is set.
            /// </summary>
            public void UpdateState(UpdateContext updateContext){
               UpdateContext = updateContext;
               UpdateStateOverride(updateContext);
               CanExecuteChanged?.Invoke(this,EventArgs.Empty);
            }

            protected virtual void UpdateStateOverride(UpdateContext updateContext){
            }
         }

         /// <summary>
         /// Adds an IsOn flag that is recomputed from the update context on every UpdateState; a
         /// null test means the flag is always off.
         /// </summary>
         private class StateCommand:Command
         {
            private bool _IsOn;
            private readonly Func<UpdateContext, bool> IsOnTest;

            public bool IsOn{
               get => _IsOn;
               private set{
                  // Raises PropertyChanged only when the value actually changes; setting the same
                  // value again is silent.
                  var changed=!(_IsOn==value);
                  _IsOn=value;
                  if(changed) OnPropertyChanged(nameof(IsOn));
               }
            }
            public StateCommand(CommandsImplementation owner,bool editModeOnly,Func<object,bool> canExecute,Action<object> execute,Func<UpdateContext,bool> isOn):base(owner,editModeOnly,canExecute,execute){
               IsOnTest=isOn ?? (_=>false);
            }

            protected override void UpdateStateOverride(UpdateContext updateContext){
               base.UpdateStateOverride(updateContext);
               IsOn=IsOnOverride(updateContext);
            }

            protected virtual bool IsOnOverride(UpdateContext updateContext){
               return IsOnTest(updateContext);
            }

            public override string ToString(){
               // Appends the on/off state to the base type name, for diagnostic output.
               return base.ToString()+(IsOn?" [ON]".NlsNeutral():" [OFF]".NlsNeutral());
            }
         }

         /// <summary>
         /// Always edit-mode only. The factory ignores the provider and returns the given custom
         /// command, and the short constructor sets ListStyle to None.
         /// </summary>
         private class WrappedRichEditUiListCommand:RichEditCommandWrapper,IUpdatableCommand
         {
            public TextMarkerStyle ListStyle { get; }

            public WrappedRichEditUiListCommand(CommandsImplementation owner,CustomRichEditUICommand innerCommand):this(owner,TextMarkerStyle.None,
               innerCommand
            ){}

            public WrappedRichEditUiListCommand(CommandsImplementation owner,TextMarkerStyle listStyle,CustomRichEditUICommand innerCommand):base(owner,true,
               _ => innerCommand
            ){
               ListStyle=listStyle;
            }

            /// <summary>
            /// The cast holds because the constructor passes a CustomRichEditUICommand as the
            /// wrapped command.
            /// </summary>
            public void UpdateUi(){
               ((CustomRichEditUICommand)RichEditCommand).UpdateUi();
            }
         }

         /// <summary>
         /// Resolves the inner rich edit command from the control's CommandProvider at
         /// construction, so the document control must already exist. It then follows the inner
         /// command's events and registers itself in Owner.RichEditCommands.
         /// </summary>
         private class RichEditCommandWrapper:INotifyPropertyChanged,ICommand{
            protected readonly CommandsImplementation Owner;
            protected readonly RichEditUICommand RichEditCommand;
            protected readonly bool EditModeOnly;

            public event EventHandler CanExecuteChanged;

            public RichEditCommandWrapper(CommandsImplementation owner,bool editModeOnly,Func<CommandProvider, ICommand> richEditCommand){
               Owner=owner;
               EditModeOnly=editModeOnly;
               // The factory must return a RichEditUICommand, otherwise this cast throws.
               RichEditCommand=(RichEditUICommand)richEditCommand(Owner.Viewer.DocumentControl.CommandProvider);
               RichEditCommand.PropertyChanged+=RichEditCommand_PropertyChanged;
               RichEditCommand.CanExecuteChanged+=RichEditCommand_CanExecuteChanged;
               Owner.RichEditCommands.Add(this);
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(string propertyName){
               PropertyChanged?.Invoke(this,new PropertyChangedEventArgs(propertyName));
            }

            public bool CanExecute(object parameter){
               if(!Owner.Viewer.IsDocumentLoaded) return false;
               if(EditModeOnly && !Owner.Viewer.IsInEditMode) return false;
               return RichEditCommand.CanExecute(parameter);
            }

            public void Execute(object parameter){
               if(!CanExecute(parameter)) return;
               ExecuteOverride(parameter);
            }

            protected virtual void ExecuteOverride(object parameter){
               ExecuteWithValue(parameter);
            }

            protected virtual void ExecuteWithValue(object value){
               // The inner command receives its value through a BarSplitButtonEditItem's
               // EditValue, with the document control as target.
               var item = new BarSplitButtonEditItem();
               item.EditValue=value;
               RichEditCommand.Execute(item,Owner.Viewer.DocumentControl);
            }

            /// <summary>
            /// The result of CanExecute(null) is discarded; listeners are then told to re-query
            /// CanExecute on this wrapper.
            /// </summary>
            public void UpdateState(){
               RichEditCommand.CanExecute(null);
               CanExecuteChanged?.Invoke(this,EventArgs.Empty);
            }

            /// <summary>
            /// Inner changes are ignored while no document is loaded, or outside edit mode for
            /// edit-only wrappers. Any exception from the refresh is caught and dropped.
            /// </summary>
            private void RichEditCommand_CanExecuteChanged(object sender,EventArgs e){
               if(!Owner.Viewer.IsDocumentLoaded)return;
               if(EditModeOnly && !Owner.Viewer.IsInEditMode) return;
               try {
                  UpdateState();
               } catch(Exception) {
               }
            }

            protected virtual void RichEditCommand_PropertyChanged(object sender,PropertyChangedEventArgs e){
               try {
                  RichEditCommand_PropertyChanged(e.PropertyName);
               } catch(Exception) {
               }
            }

            /// <summary>
            /// Mirrors the inner command's IsChecked into IsOn, which raises its own change
            /// notification.
            /// </summary>
            protected virtual void RichEditCommand_PropertyChanged(string propertyName)
            {
               if(propertyName == nameof(RichEditUICommand.IsChecked))
               {
                  IsOn=RichEditCommand.IsChecked;
               }
            }

            private bool _IsOn;
            public bool IsOn{
               get => _IsOn;
               private set{
                  var changed=!(_IsOn==value);
                  _IsOn=value;
                  if(changed) OnPropertyChanged(nameof(IsOn));
               }
            }
         }

         /// <summary>
         /// Adds a typed Value mirrored from the inner command's EditValue. The setter returns
         /// early on an equal value and calls OnValueChanged before raising PropertyChanged.
         /// </summary>
         private class RichEditCommandWrapper<TValue>:RichEditCommandWrapper
         {
            private TValue _Value;
            public TValue Value{
               get => _Value;
               set{
                  if(EqualityComparer<TValue>.Default.Equals(_Value,value)) return;
                  var oldValue=_Value;
                  _Value=value;
                  OnValueChanged(oldValue,value);
                  OnPropertyChanged(nameof(Value));
               }
            }

            public RichEditCommandWrapper(CommandsImplementation owner,bool editModeOnly,Func<CommandProvider,ICommand> richEditCommand):base(owner,
               editModeOnly,richEditCommand
            ){}
            protected virtual void OnValueChanged(TValue oldValue,TValue newValue){
            }
            protected override void RichEditCommand_PropertyChanged(string propertyName){
               base.RichEditCommand_PropertyChanged(propertyName);
               if(propertyName == nameof(RichEditUICommand.EditValue))
               {
                  Value=(TValue)RichEditCommand.EditValue;
               }
            }

         }

         /// <summary>
         /// Builds the font list once per instance from FontManager, sorted by family source. Inner
         /// value changes are turned into CurrentFont for the UI, and the SettingFont flag keeps
         /// that update from being executed back as a font change.
         /// </summary>
         private class FontFaceCommand:RichEditCommandWrapper<string>
         {
            public FontInfo[] AvailableFontFamilies { get; }

            private FontInfo _CurrentFont;
            public FontInfo CurrentFont{
               get => _CurrentFont;
               private set{
                  var changed=!(_CurrentFont==value);
                  _CurrentFont=value;
                  if(changed) OnPropertyChanged(nameof(CurrentFont));
               }
            }

            private bool SettingFont;

            private static FontInfo[] GetAvailableFontFamilies(){
               var list=new List<FontInfo>();
               foreach(var n in FontManager.GetLocalizedFontNames()){
                  var ff = FontManager.GetFontFamily(n);
                  list.Add(new FontInfo(ff));
               }
               return list
                     .OrderBy(fi => fi.FontFamily.Source)
                     .ToArray();
            }

            public FontFaceCommand(CommandsImplementation owner):base(owner,true,cp => cp.FontName){
               AvailableFontFamilies=GetAvailableFontFamilies();
            }
            protected override void OnValueChanged(string oldValue,string newValue){
               base.OnValueChanged(oldValue,newValue);
               // update current font name
               var currentFont = FontInfo.FindFontInfo(AvailableFontFamilies,newValue);
               // While SettingFont is true, ExecuteOverride returns at once, so a selection change
               // raised during this property update does not reapply the font. The previous flag
               // value is restored afterwards so nested calls keep their guard.
               var oldSettingFont=SettingFont;
               SettingFont=true;
               try {
                  CurrentFont=currentFont;
               } finally {
                  SettingFont=oldSettingFont;
               }
            }

            protected override void ExecuteOverride(object parameter){
               if(SettingFont) return;

               // Expects a SelectionChangedEventArgs whose source is a Selector holding a
               // FontInfo. It applies that font's first name, the same name FindFontInfo matches
               // on.
               if(!(parameter is SelectionChangedEventArgs args)) return;
               var fi = (args.Source as Selector)?.SelectedItem as FontInfo;
               if(fi == null) return;
               var name = fi.Names.FirstOrDefault();
               if(name == null) return;
               ExecuteWithValue(name);
            }
         }

         /// <summary>
         /// Wraps a WPF font family together with its name list. Equality compares the family and
         /// then the name sequences.
         /// </summary>
         public class FontInfo:IEquatable<FontInfo>
         {
            public System.Windows.Media.FontFamily FontFamily { get; }
            public string[] Names{ get; }

            public FontInfo(System.Windows.Media.FontFamily font)
            {
               FontFamily=font;
               Names=font.GetFontFamilyNames().ToArray();
            }

            public bool Equals(FontInfo other){
               if(other == null) return false;
               if(other == this) return true;
               if(FontFamily!=other.FontFamily) return false;
               return Names.ElementEquals(other.Names);
            }

            public override bool Equals(object obj){
               return Equals(obj as FontInfo);
            }

            /// <summary>
            /// XORs the family hash with the hash of each non-null name; null parts are skipped.
            /// </summary>
            public override int GetHashCode(){
               var hashCode=0;
               if(FontFamily != null) hashCode=FontFamily.GetHashCode();
               if(Names!=null)
                  foreach(var n in Names)
                     if(n!=null) hashCode^=n.GetHashCode();
               return hashCode;
            }

            /// <summary>
            /// Performs a linear search on each font's first name only. It returns null for a null
            /// name, an empty name list or no match.
            /// </summary>
            internal static FontInfo FindFontInfo(FontInfo[] availableFontFamilies,string name){
               if(name == null) return null;
               foreach(var fi in availableFontFamilies)
                  if(fi.Names.Length!=0 && fi.Names[0]==name)
                     return fi;
               return null;
            }

            public override string ToString(){
               return FontFamily?.ToString() ?? string.Empty;
            }
         }

         /// <summary>
         /// Offers the font sizes as display strings and mirrors the inner float size as
         /// CurrentSize.
         /// </summary>
         private class FontSizeCommand:RichEditCommandWrapper<float?>
         {
            public string[] AvailableFontSizes { get; }
            /// <summary>
            /// Shows at most one decimal place, so 12 becomes "12" and 10.5 becomes "10.5".
            /// </summary>
            public const string FormatString="0.#";
            private string _CurrentSize;
            public string CurrentSize{
               get => _CurrentSize;
               set{
                  var changed=_CurrentSize!=value;
                  _CurrentSize=value;
                  if(changed) OnPropertyChanged(nameof(CurrentSize));
               }
            }

            public FontSizeCommand(CommandsImplementation owner):base(owner,true,cp => cp.FontSize){
               var documentControl=Owner.Viewer.DocumentControl;
               // The implicit conversion yields null only when there is no document control, and
               // then the built-in size list is used.
               IOfficeFontSizeProvider fontSizeProvider=documentControl;
               if(fontSizeProvider == null)
               {
                  AvailableFontSizes=new float[]
                  {
                     8,9,10,11,12,14,16,18,20,
                     22,24,26,28,36,48,72
                  }.Select(e => e.ToString(FormatString,CultureInfo.InvariantCulture)).ToArray();
               }else
               {
                  AvailableFontSizes=fontSizeProvider.GetPredefinedFontSizes()
                     .Select(e => e.ToString(FormatString,CultureInfo.InvariantCulture)).ToArray();
               }
            }
            protected override void OnValueChanged(float? oldValue,float? newValue){
               base.OnValueChanged(oldValue,newValue);
               if(newValue!=null)
               {
                  // Clamps the size through FromPointsClamped before formatting. CurrentSize uses
                  // the current culture while AvailableFontSizes uses the invariant one, so 10.5
                  // shows as "10,5" in a culture with a decimal comma.
                  var size=global::RENVETIX.ElsaTia.Common.Text.DocumentModel.FontSize.FromPointsClamped((double)newValue.Value);
                  CurrentSize=size.Points.ToString(FormatString,CultureInfo.CurrentCulture);
               }else
               {
                  CurrentSize=null;
               }
            }

            /// <summary>
            /// Needs a SizeInformation carrying a size. A size equal to the current Value is not
            /// sent again.
            /// </summary>
            protected override void ExecuteOverride(object parameter){
               var si = parameter as SizeInformation;
               if(si == null || !si.Size.HasValue) return;
               var value = (float)si.Size.Value;
               if(value == Value) return;
               ExecuteWithValue(value);
            }
         }
      }
   }
}

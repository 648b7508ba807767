/*
 * Backs the survey import dialog: SurveyImportDialogViewModel holds the dialog options and one
 * SurveyDialogRowItem per imported column, and each row offers the shared ColumnTypes list as
 * choices. SetData turns an importer result into row items and dialog options. When the answer
 * separator, the header row count or a column's type changes, the view model sends a matching
 * update to Importer, gets a fresh result and calls SetData again, so every edit rebuilds the
 * rows. The CurrentlyUpdating and Initializing flags stop callbacks fired during such a rebuild
 * from starting another update, and rows report type changes so ImportButtonActivated follows
 * every row's IsValid.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.SurveyImport.Helper;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.SurveyImport.ViewModels;

/// <summary>
/// One imported column as shown in the dialog: its label, its header text, the body value on
/// display, all body values in BodyRowContent, and the column type picked for it. ParentViewModel
/// has to be set for type changes to reach the importer and the import button state.
/// </summary>
public class SurveyDialogRowItem : DependencyObject, INotifyPropertyChanged
{
   /// <summary>
   /// Typed as SurveyColumnTypeText, so only text entries from ColumnTypes can become the current
   /// type; the subtitles and separators in the same list are other types. Each change runs
   /// CurrentColumnTypeChanged.
   /// </summary>
   public static readonly DependencyProperty ColumnTypeProperty =
      DependencyProperty.Register(nameof(CurrentColumnType), typeof(SurveyColumnTypeText), typeof(SurveyDialogRowItem),
                                  new PropertyMetadata(null, CurrentColumnTypeChanged));

   public static readonly DependencyProperty HeaderProperty =
      DependencyProperty.Register(nameof(Header), typeof(string), typeof(SurveyDialogRowItem),
                                  new PropertyMetadata(string.Empty));

   public static readonly DependencyProperty BodyProperty =
      DependencyProperty.Register(nameof(Body), typeof(string), typeof(SurveyDialogRowItem),
                                  new PropertyMetadata(string.Empty));

   /// <summary>
   /// Registered under the name ColumnLabel, and the ColumnLabel property reads and writes through
   /// this field.
   /// </summary>
   public static readonly DependencyProperty ColumnLetterProperty =
      DependencyProperty.Register(nameof(ColumnLabel), typeof(string), typeof(SurveyDialogRowItem),
                                  new PropertyMetadata(string.Empty));

   public static readonly DependencyProperty ColumnTypesProperty =
      DependencyProperty.Register(nameof(ColumnTypes), typeof(ObservableCollection<SurveyColumnTypeBaseElement>),
                                  typeof(SurveyDialogRowItem),
                                  new PropertyMetadata(null));

   /// <summary>
   /// Starts true; CurrentColumnTypeChanged sets it to false while the type is Undefined.
   /// </summary>
   public static readonly DependencyProperty IsValidProperty =
      DependencyProperty.Register(nameof(IsValid), typeof(bool), typeof(SurveyDialogRowItem), new PropertyMetadata(true));

   /// <summary>
   /// BodyRowContent starts empty; SetCurrentBodyRow reads from it by position.
   /// </summary>
   public SurveyDialogRowItem() => BodyRowContent = new();

   public SurveyColumnTypeText CurrentColumnType
   {
      get => (SurveyColumnTypeText)GetValue(ColumnTypeProperty);
      set => SetValue(ColumnTypeProperty, value);
   }

   /// <summary>
   /// Turns the chosen entry back into a type index by its text, not by its position in
   /// ColumnTypes, because that list also holds separators and subtitles: Name sits at position 4
   /// in ColumnTypes but has index 2 in SurveyColumnTypeHelper. The text has to be one of the seven
   /// mapped strings or the lookup throws.
   /// </summary>
   private static void CurrentColumnTypeChanged
   (
      DependencyObject d,
      DependencyPropertyChangedEventArgs e
   )
   {
      if (d is not SurveyDialogRowItem item)
      {
         return;
      }

      var helper = new SurveyColumnTypeHelper();

      // The index is stored before the instance handler runs, because RowTypeChanged casts it to
      // SurveyColumnType for the update it sends.
      item.CurrentColumnTypeIndex = helper.GetColumnIndex(item.CurrentColumnType.Text);
      item.CurrentColumnTypeChanged(item);
   }

   /// <summary>
   /// Order of steps: the parent first sends the importer update, then this row's validity is set,
   /// then the parent recomputes the import button over its rows. RowTypeChanged returns at once
   /// while the parent is updating or initializing, but validity is still recomputed.
   /// </summary>
   private void CurrentColumnTypeChanged(SurveyDialogRowItem item)
   {
      ParentViewModel?.RowTypeChanged(item);

      // Undefined (index 0) makes the row invalid; any other type, Ignored included, makes it
      // valid.
      if (item.CurrentColumnTypeIndex == 0)
      {
         item.IsValid = false;
      }
      else
      {
         item.IsValid = true;
      }

      if (ParentViewModel != null)
      {
         ParentViewModel.CheckInValidRowItems();
      }
   }

   public string Header
   {
      get { return (string)GetValue(HeaderProperty); }
      set
      {
         SetValue(HeaderProperty, value);
      }
   }

   public string Body
   {
      get { return (string)GetValue(BodyProperty); }
      set
      {
         SetValue(BodyProperty, value);
      }
   }

   /// <summary>
   /// Set by the ColumnTypeProperty callback from the helper's 0 to 6 mapping; as a plain property,
   /// changing it alone raises no notification.
   /// </summary>
   public int CurrentColumnTypeIndex
   {
      get;
      set;
   }

   public string ColumnLabel
   {
      get { return (string)GetValue(ColumnLetterProperty); }
      set { SetValue(ColumnLetterProperty, value); }
   }

   public ObservableCollection<SurveyColumnTypeBaseElement> ColumnTypes
   {
      get { return (ObservableCollection<SurveyColumnTypeBaseElement>)GetValue(ColumnTypesProperty); }
      set { SetValue(ColumnTypesProperty, value); }
   }

   public bool IsValid
   {
      get { return (bool)GetValue(IsValidProperty); }
      set { SetValue(IsValidProperty, value); }
   }

   /// <summary>
   /// The column's body values in row order; Body shows one of them, chosen 1-based by
   /// SetCurrentBodyRow.
   /// </summary>
   public List<string> BodyRowContent
   {
      get;
      set;
   }

   public SurveyImportDialogViewModel ParentViewModel
   {
      get;
      set;
   }

   public event PropertyChangedEventHandler? PropertyChanged;

   protected void OnPropertyChanged(string propertyName)
   {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
   }
}

public class SurveyImportDialogViewModel : DependencyObject
{
   /// <summary>
   /// Enabled by default; CheckInValidRowItems turns it off while any row is invalid.
   /// </summary>
   public static readonly DependencyProperty ImportButtonActivatedProperty =
      DependencyProperty.Register(nameof(ImportButtonActivated), typeof(bool), typeof(SurveyImportDialogViewModel),
                                  new PropertyMetadata(true));

   /// <summary>
   /// Defaults to 1; its change callback asks the importer to re-read with the new header row count
   /// unless an update or initialization is in progress.
   /// </summary>
   public static readonly DependencyProperty NumberOfHeaderRowsProperty =
      DependencyProperty.Register("NumberOfHeaderRows", typeof(int), typeof(SurveyImportDialogViewModel),
                                  new PropertyMetadata(1, NumberOfHeaderRowsChanged));

   public static readonly DependencyProperty AnswerSeparatorProperty =
      DependencyProperty.Register(nameof(AnswerSeparator), typeof(ObservableCollection<string>),
                                  typeof(SurveyImportDialogViewModel), new PropertyMetadata(null));

   public static readonly DependencyProperty CurrentAnswerSeparatorProperty =
      DependencyProperty.Register(nameof(CurrentAnswerSeparator), typeof(string), typeof(SurveyImportDialogViewModel),
                                  new PropertyMetadata(string.Empty));

   public static readonly DependencyProperty CommentSeparatorProperty =
      DependencyProperty.Register(nameof(CommentSeparator), typeof(string), typeof(SurveyImportDialogViewModel), new PropertyMetadata("blub".NlsNeutral()));

   /// <summary>
   /// SetDialogOptions sets this to the number of body values the first row holds.
   /// </summary>
   public static readonly DependencyProperty NumberOfBodyRowsProperty =
      DependencyProperty.Register(nameof(NumberOfBodyRows), typeof(int), typeof(SurveyImportDialogViewModel),
                                  new PropertyMetadata(1));

   public static readonly DependencyProperty SurveyDialogRowItemsProperty =
      DependencyProperty.Register(nameof(SurveyDialogRowItems), typeof(ObservableCollection<SurveyDialogRowItem>),
                                  typeof(SurveyImportDialogViewModel), new (null));

   public static readonly DependencyProperty ColumnTypesProperty =
      DependencyProperty.Register(nameof(ColumnTypes), typeof(ObservableCollection<SurveyColumnTypeBaseElement>),
                                  typeof(SurveyImportDialogViewModel), new PropertyMetadata(null));

   /// <summary>
   /// Row items start empty and both choice lists are filled before any data arrives, because
   /// SetData hands ColumnTypes to the row builder.
   /// </summary>
   public SurveyImportDialogViewModel()
   {
      SurveyDialogRowItems = new();

      InitializeColumnTypes();
      InitializeAnswerSeparatorCollection();
   }

   private void InitializeAnswerSeparatorCollection()
   {
      AnswerSeparator = new();
      AnswerSeparator.Add(",".NlsNeutral());
      AnswerSeparator.Add(";".NlsNeutral());
   }

   /// <summary>
   /// Combo box choices: seven text entries grouped under three subtitles and split by three
   /// separators, which the template selector renders differently. The text entries follow the
   /// order of SurveyColumnTypeHelper's indices 0 to 6, but their positions in this list differ
   /// from those indices.
   /// </summary>
   private void InitializeColumnTypes()
   {
      ColumnTypes = new();

      ColumnTypes.Add(new SurveyColumnTypeText(UiStrings.Global__Undefined.UiString()));
      ColumnTypes.Add(new SurveyColumnTypeText(UiStrings.Global__Ignored.UiString()));
      ColumnTypes.Add(new SurveyColumnTypeSeparator());
      ColumnTypes.Add(new SurveyColumnTypeSubtitle(UiStrings.SurveyImportDialogViewModel__DOCUMENT_ATTRIBUTES.UiString()));
      ColumnTypes.Add(new SurveyColumnTypeText(UiStrings.Global__Name.UiString()));
      ColumnTypes.Add(new SurveyColumnTypeText(UiStrings.Global__Comment.UiString()));
      ColumnTypes.Add(new SurveyColumnTypeSeparator());
      ColumnTypes.Add(new SurveyColumnTypeSubtitle(UiStrings.SurveyImportDialogViewModel__DOCUMENT_GROUPS.UiString()));
      ColumnTypes.Add(new SurveyColumnTypeText(UiStrings.Global__Single〳Hyphen〵Answer_Question.UiString()));
      ColumnTypes.Add(new SurveyColumnTypeText(UiStrings.Global__Multiple〳Hyphen〵Answer_Question.UiString()));
      ColumnTypes.Add(new SurveyColumnTypeSeparator());
      ColumnTypes.Add(new SurveyColumnTypeSubtitle(UiStrings.SurveyImportDialogViewModel__CODED_DOCUMENT_CONTENT.UiString()));
      ColumnTypes.Add(new SurveyColumnTypeText(UiStrings.Global__Open〳Hyphen〵Ended_Question.UiString()));
   }

   public int NumberOfHeaderRows
   {
      get { return (int)GetValue(NumberOfHeaderRowsProperty); }
      set { SetValue(NumberOfHeaderRowsProperty, value); }
   }

   /// <summary>
   /// The button stays enabled only if every row is valid, and with no rows it stays enabled. The
   /// loop goes on past the first invalid row, which leaves the result the same.
   /// </summary>
   internal void CheckInValidRowItems()
   {
      var valid = true;

      foreach (var item in SurveyDialogRowItems)
      {
         if (!item.IsValid)
         {
            valid = false;
         }
      }

      ImportButtonActivated = valid;
   }

   public bool ImportButtonActivated
   {
      get { return (bool)GetValue(ImportButtonActivatedProperty); }
      set { SetValue(ImportButtonActivatedProperty, value); }
   }

   /// <summary>
   /// Forwards the static callback to the instance method that sends the header row update.
   /// </summary>
   private static void NumberOfHeaderRowsChanged
   (
      DependencyObject d,
      DependencyPropertyChangedEventArgs e
   ) => ((SurveyImportDialogViewModel)d).NumberOfHeaderRowsChanged();

   public ObservableCollection<string> AnswerSeparator
   {
      get { return (ObservableCollection<string>)GetValue(AnswerSeparatorProperty); }
      set { SetValue(AnswerSeparatorProperty, value); }
   }

   public string CommentSeparator
   {
      get { return (string)GetValue(CommentSeparatorProperty); }
      set { SetValue(CommentSeparatorProperty, value); }
   }

   /// <summary>
   /// newValue is 1-based: a value of 1 shows BodyRowContent[0] in every row. Each row needs at
   /// least newValue entries, otherwise the index is out of range.
   /// </summary>
   internal void SetCurrentBodyRow(int newValue)
   {
      foreach (var item in SurveyDialogRowItems)
      {
         item.Body = item.BodyRowContent[newValue - 1];
      }
   }

   public string CurrentAnswerSeparator
   {
      get { return (string)GetValue(CurrentAnswerSeparatorProperty); }
      set { SetValue(CurrentAnswerSeparatorProperty, value); }
   }

   public int NumberOfBodyRows
   {
      get { return (int)GetValue(NumberOfBodyRowsProperty); }
      set { SetValue(NumberOfBodyRowsProperty, value); }
   }

   public ObservableCollection<SurveyDialogRowItem> SurveyDialogRowItems
   {
      get { return (ObservableCollection<SurveyDialogRowItem>)GetValue(SurveyDialogRowItemsProperty); }
      set { SetValue(SurveyDialogRowItemsProperty, value); }
   }

   public ObservableCollection<SurveyColumnTypeBaseElement> ColumnTypes
   {
      get { return (ObservableCollection<SurveyColumnTypeBaseElement>)GetValue(ColumnTypesProperty); }
      set { SetValue(ColumnTypesProperty, value); }
   }

   public SurveyImportOptions ImportOptions
   {
      get;
      set;
   }

   public SurveyImporter Importer
   {
      get;
      set;
   }

   public bool CurrentlyUpdating
   {
      get;
      set;
   }

   public bool Initializing
   {
      get;
      set;
   }

   /// <summary>
   /// Replaces the whole SurveyDialogRowItems collection with rows that SurveyImportDataToRowItems
   /// builds from the data, ColumnTypes and this view model, then applies the options.
   /// </summary>
   public void SetData((SurveyImportOptions options, Dictionary<string, SurveyColumnContents> result) data)
   {
      var helper = new SurveyImportDataToRowItems(data, ColumnTypes, this);

      SurveyDialogRowItems = helper.RowItems;

      // The body row count comes from the first row: a first row holding 5 body values gives
      // NumberOfBodyRows 5, and no rows give 0.
      var numberOfRowContents = helper.RowItems.Count > 0 ? helper.RowItems[0].BodyRowContent.Count : 0;

      SetDialogOptions(data.options, numberOfRowContents);
   }

   private void SetDialogOptions(SurveyImportOptions item1, int numberOfRowContents)
   {
      ImportOptions   = item1;
      // The comment separator is reset to this fixed value on every call, whatever it held before.
      CommentSeparator = "::".NlsNeutral();

      CurrentAnswerSeparator = SurveyAnswersSeparatorHelper.GetSurveyAnswerSeparatorAsText(item1.AnswersSeparator);
      NumberOfBodyRows       = numberOfRowContents;
      // A secondary header row gives 2 header rows, otherwise 1. Setting a different value fires
      // NumberOfHeaderRowsChanged, and because callers raise CurrentlyUpdating around SetData that
      // callback returns without a second importer update.
      NumberOfHeaderRows     = item1.HasSecondaryHeaderRow ? 2 : 1;
   }

   public void SetImporter(SurveyImporter importer) => Importer = importer;

   internal void ChangeAnswerSeparator(string separator)
   {
      // CurrentAnswerSeparator changes even when the flags stop the importer update below.
      CurrentAnswerSeparator = separator;

      if (CurrentlyUpdating || Initializing)
      {
         return;
      }

      // ";" becomes Semicolon and any other text becomes Comma before the importer re-reads the
      // data.
      var result = Importer.Update(ImportOptions, new SurveyImportAnswersSeparatorUpdate(SurveyAnswersSeparatorHelper.GetTextAsSurveyAnswerSeparator(separator)));

      // The flag is raised only around SetData, after Importer.Update has returned, so callbacks
      // fired while rows and options are rebuilt skip their own updates.
      CurrentlyUpdating = true;
      SetData(result);
      CurrentlyUpdating = false;
   }

   private void NumberOfHeaderRowsChanged()
   {
      if (CurrentlyUpdating || Initializing)
      {
         return;
      }

      // Any count other than 1 is sent as having a secondary header row: 2 sends true and 1 sends
      // false.
      var result = Importer.Update(ImportOptions, new SurveyImportHeaderRowCountUpdate(NumberOfHeaderRows != 1));

      CurrentlyUpdating = true;
      SetData(result);
      CurrentlyUpdating = false;
   }

   /// <summary>
   /// Called by a row after its type changes; sends the column label with CurrentColumnTypeIndex
   /// cast to SurveyColumnType, which relies on the helper's indices matching the SurveyColumnType
   /// values.
   /// </summary>
   public void RowTypeChanged(SurveyDialogRowItem item)
   {
      if (CurrentlyUpdating || Initializing)
      {
         return;
      }

      var result = Importer.Update(ImportOptions,
                                   new SurveyImportColumnTypeUpdate(item.ColumnLabel,
                                                                    (SurveyColumnType)item.CurrentColumnTypeIndex));

      CurrentlyUpdating = true;
      SetData(result);
      CurrentlyUpdating = false;
   }
}

/*
 * Adapts a generic list control to quotation view models. Simple search is a case-insensitive
 * substring test on each quotation's search content. The default action and drop hooks hand the
 * underlying quotation to quotation services. Drag data is built by the base list and then given
 * plain text, RTF and a marker format. The static comparers unwrap view models to their
 * quotations; most delegate to QuotationList, while the user-name comparers sort empty names last
 * and break ties by quotation ID.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows;
  using System.Windows.Controls;

  using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
  using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
  using RENVETIX.ElsaTia.Common;
  using RENVETIX.ElsaTia.Model.CoreModel;
  using RENVETIX.ElsaTia.Model.CoreModel.Folders;
  using RENVETIX.ElsaTia.UI;
  using RENVETIX.ElsaTia.UI.Controls.Lists;
  using RENVETIX.ElsaTia.UI.DragAndDrop;
  using RENVETIX.ElsaTia.UI.Services;
  using RENVETIX.ElsaTia.UI.Services.DragDrop;

  /// <summary>
  ///   Interaction logic for ManagerQuotationModelList.xaml
  /// </summary>
  public partial class ManagerQuotationModelList
  {
    /// <summary>Initializes a new instance of the <see cref="ManagerQuotationModelList"/> class.</summary>
    public ManagerQuotationModelList()
    {
      this.InitializeComponent();
    }

    /// <inheritdoc />
    public override Type ItemType => typeof(QuotationViewModel);

    /// <inheritdoc />
    protected override Predicate<object> GetSimpleSearchFilter(string text) => obj =>
    {
      var vm = obj as QuotationViewModel;
      // A null view model, quotation or search content never matches; otherwise the text may
      // appear anywhere in the content, ignoring case under the current culture.
      return (vm != null) && (vm.Quotation != null) && (vm.Quotation.SearchCriteriaContent != null) && (vm.Quotation.SearchCriteriaContent.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) != -1);
    };

    /// <inheritdoc />
    protected override void DefaultItemActionAsync(object item, bool wasMouseInitiated)
    {
      // Items that are not quotation view models are ignored without any action.
      if (!(item is QuotationViewModel vm))
      {
        return;
      }

      DefaultQuotationActionService.Execute(this.Session, new DefaultQuotationActionService.Parameters()
      {
        Quotation = vm.Quotation,
        UiService = this.UiService,
        WasMouseInitiated = wasMouseInitiated
      });
    }

    /// <inheritdoc />
    protected override DragDropEffects? DefaultOnQueryDrop(DragEventArgs e, int itemIndex, object item)
    {
      var vm = item as QuotationViewModel;

      // The true flag asks the service only to evaluate the drop. A non-quotation item gives a
      // null target quotation, and the nullable result is returned unchanged.
      return QuotationDragDropService.Execute(this.Session, new DragDropService<Quotation>.Parameters(this.UiService, vm?.Quotation, e, true, this)).Result;
    }

    /// <inheritdoc />
    protected override DragDropEffects DefaultOnPerformDrop(DragEventArgs e, int itemIndex, object item)
    {
      var vm = item as QuotationViewModel;

      // The false flag performs the drop, and a null service result becomes DragDropEffects.None
      // through GetValueOrDefault.
      return QuotationDragDropService.Execute(this.Session, new DragDropService<Quotation>.Parameters(this.UiService, vm?.Quotation, e, false, this)).Result.GetValueOrDefault();
    }

    /// <inheritdoc />
    protected override DataObject GetDragDataObject(IEnumerable<object> selection, DataObject dataObject, DragDropData data)
    {
      // The selection is extended with each view model's quotation, so the base data holds both
      // the view models and their model objects.
      var dataObj = base.GetDragDataObject(selection.Concat(selection.OfType<QuotationViewModel>().Select(vm => vm.Quotation)), dataObject, data);

      if (dataObj != null)
      {
        // set custom formats
        var plainText = string.Join(StringExtensions.NlsNeutral("\r\n"), selection.OfType<QuotationViewModel>().Select(item => item.Quotation?.FullDisplayName).ExceptNulls());

        // Null display names are dropped before joining with CRLF, so names "A" and "B" give
        // "A\r\nB". A blank result adds no text format.
        if (!string.IsNullOrWhiteSpace(plainText))
        {
          dataObj.SetData(DataFormats.UnicodeText, plainText);
        }

        var richText = QuotationDragDropDataProvider.GetRichTextRepresentation(selection.OfType<QuotationViewModel>().Select(item => item.Quotation).ToArray(), this.Session);

        if (!string.IsNullOrWhiteSpace(richText))
        {
          dataObj.SetData(DataFormats.Rtf, richText);
          // The quotation marker is set only together with RTF, so quotations that yield no rich
          // text carry no marker.
          dataObj.SetData(DragDropFormats.QuotationData, true);
        }
      }

      // A null object from the base is returned as is, without the custom formats.
      return dataObj;
    }
    /// <summary>
    /// Each comparer accepts null view models and passes a null quotation on to QuotationList.
    /// </summary>
    public static int CompareQuotationID(QuotationViewModel a, QuotationViewModel b)
    {
      return QuotationList.CompareQuotationID(a?.Quotation, b?.Quotation);
    }
    public static int CompareQuotationName(QuotationViewModel a, QuotationViewModel b)
    {
      return QuotationList.CompareQuotationName(a?.Quotation, b?.Quotation);
    }
    public static int ComparePlainText(QuotationViewModel a, QuotationViewModel b)
    {
      return QuotationList.ComparePlainText(a?.Quotation, b?.Quotation);
    }
    public static int CompareSourceName(QuotationViewModel a, QuotationViewModel b)
    {
      return QuotationList.CompareSourceName(a?.Quotation, b?.Quotation);
    }
    public static int CompareDensity(QuotationViewModel a, QuotationViewModel b)
    {
      return QuotationList.CompareDensity(a?.Quotation, b?.Quotation);
    }
    public static int CompareLocationStart(QuotationViewModel a, QuotationViewModel b)
    {
      return QuotationList.CompareLocationStart(a?.Quotation, b?.Quotation);
    }

    public static int CompareLocationEnd(QuotationViewModel a, QuotationViewModel b)
    {
      return QuotationList.CompareLocationEnd(a?.Quotation, b?.Quotation);
    }

    public static int CompareQuotationContentLength(QuotationViewModel a, QuotationViewModel b)
    {
      return QuotationList.CompareQuotationContentLength(a?.Quotation, b?.Quotation);
    }

    public static int CompareAuthorName(QuotationViewModel a, QuotationViewModel b)
    {
      return CompareUserName(a, b, viewModel => viewModel.Quotation?.Author);
    }

    public static int CompareCreatorName(QuotationViewModel a, QuotationViewModel b)
    {
      return CompareUserName(a, b, viewModel => viewModel.Quotation?.Creator);
    }

    public static int CompareUserName(QuotationViewModel a, QuotationViewModel b, Func<QuotationViewModel, User> userSelector)
    {
      // A null view model or null user gives a null name, which CompareUserNames treats the same
      // as an empty name.
      var nameA = a == null ? null : userSelector(a)?.Name;
      var nameB = b == null ? null : userSelector(b)?.Name;

      var result = CompareUserNames(nameA, nameB);

      if (result == 0)
      {
        // Equal names, including two empty ones, fall back to the quotation ID, so rows with the
        // same user keep a defined order.
        return CompareQuotationID(a, b);
      }

      return result;
    }

    public static int CompareUserNames(string nameA, string nameB)
    {
      var nameAIsNullOrEmpty = string.IsNullOrEmpty(nameA);
      var nameBIsNullOrEmpty = string.IsNullOrEmpty(nameB);

      if (nameAIsNullOrEmpty || nameBIsNullOrEmpty)
      {
        if (nameAIsNullOrEmpty != nameBIsNullOrEmpty)
        {
          // An empty name sorts after a non-empty one: CompareUserNames(null, "Ann") returns 1 and
          // CompareUserNames("Ann", "") returns -1.
          return nameAIsNullOrEmpty ? 1 : -1;
        }

        return 0;
      }

      // The comparison is culture-aware and ignores case, so "ann" and "Ann" compare as 0 and
      // CompareUserName then tie-breaks on the ID.
      return string.Compare(nameA, nameB, StringComparison.CurrentCultureIgnoreCase);
    }

    public static int CompareCreationDate(QuotationViewModel a, QuotationViewModel b)
    {
      return QuotationList.CompareCreationDate(a?.Quotation, b?.Quotation);
    }

    public static int CompareModificationDate(QuotationViewModel a, QuotationViewModel b)
    {
      return QuotationList.CompareModificationDate(a?.Quotation, b?.Quotation);
    }
    public static int CompareQuotationTagList(QuotationViewModel a, QuotationViewModel b)
    {
      return QuotationList.CompareQuotationTagList(a?.Quotation, b?.Quotation);
    }
  }
}

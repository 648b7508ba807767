/*
 * Represents one quotation row in the split-codes grid. It holds an original-tag cell at index 0,
 * which starts checked, and a list of new-tag cells. Every cell toggle comes back through
 * CodingChecked, which adjusts the row's states and notifies the parent SplitCodeViewModel. In
 * mutually exclusive mode, checking a cell clears the others, and unchecking re-checks the
 * original when no new tag remains checked.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.SplitCodes
{
  public class QuotationViewModel : DependencyObject
  {
    #region Properties

    private SplitCodeViewModel Parent;

    public Quotation Quotation { get; private set; }
    public CodingViewModel OriginalTag { get; private set; }
    public List<CodingViewModel> NewTags { get; private set; }

    public static int MinColumnWidth { get; set; }

    /// <summary>
    /// Raises a column narrower than MinColumnWidth to that width; wider columns keep their width.
    /// </summary>
    public static void SetMinWidth(ListView listView, GridViewColumn column)
    {
      var minWidth = MinColumnWidth;

      {
        if (column.Width < minWidth)
        {
          column.Width = minWidth;
        }
      }
    }

    #endregion

    #region Constructor

    /// <summary>
    /// The original cell gets index 0 so that column 0 of CellDataTemplateSelector finds it. Its
    /// name is the tag's LocalName, and NewTags starts empty.
    /// </summary>
    public QuotationViewModel(SplitCodeViewModel parent, Quotation quotation, Tag original)
    {
      Parent = parent;
      Quotation = quotation;
      OriginalTag = new CodingViewModel(this, original.LocalName, 0, isChecked: true);
      NewTags = new List<CodingViewModel>();
    }

    /// <summary>
    /// Same as the tag constructor, but the original cell carries a plain name and no Tag.
    /// </summary>
    public QuotationViewModel(SplitCodeViewModel parent, Quotation quotation, string undecidedTagName)
    {
      Parent = parent;
      Quotation = quotation;
      OriginalTag = new CodingViewModel(this, undecidedTagName, 0, isChecked: true);
      NewTags = new List<CodingViewModel>();
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// Builds the row label as the display number, the converted reference, a comma, then the
    /// display name.
    /// </summary>
    public string QuotationName
    {
      get
      {
        string reference = (string)new QuotationReferenceConverter().Convert(Quotation, null, null, CultureInfo.InvariantCulture);
        string number = Quotation.DisplayNumber;
        string name = Quotation.DisplayName;

        return string.Format("{0} {1}, {2}".NlsNeutral(), number, reference, name);
      }
    }

    public MediaContentType? QuotationMediaType
    {
      get
      {
        return Quotation?.Document?.Medium?.MediaType;
      }
    }

    public Location QuotationLocation
    {
      get
      {
        return Quotation.Location;
      }
    }

    public bool QuotationHasComments
    {
      get
      {
        return Quotation.HasComments;
      }
    }

    public bool IsCodeChecked
    {
      get
      {
        return OriginalTag.IsChecked;
      }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Checking any new tag first clears the original cell, in every mode, before the parent is
    /// notified. For example, with exclusive mode on, checking new tag 2 clears the original and
    /// every other new tag. Unchecking tag 2 then re-checks the original because no new tag is left
    /// checked. Unchecking the original with no new tag checked re-checks it at once.
    /// </summary>
    public void CodingChecked(CodingViewModel codingModel)
    {
      if (codingModel != OriginalTag && codingModel.IsChecked)
      {
        OriginalTag.IsChecked = false;
      }
      Parent.CodingChecked(this);

      if (Parent.IsMutuallyExclusiveChecked)
      {
        if (codingModel.IsChecked)
        {
          if (codingModel == OriginalTag)
          {
            foreach (var m in NewTags)
            {
              m.IsChecked = false;
            }
          }
          else
          {
            OriginalTag.IsChecked = false;
            foreach (var m in NewTags)
            {
              if (m != codingModel)
              {
                m.IsChecked = false;
              }
            }
          }
        }
        else
        {
          if (!NewTags.Any(m => m.IsChecked))
          {
            OriginalTag.IsChecked = true;
          }
        }
      }
    }

    #endregion
  }
}

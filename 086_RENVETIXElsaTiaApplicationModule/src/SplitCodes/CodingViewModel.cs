/*
 * Represents one checkbox cell in the split-codes grid: a name taken from an existing Tag or from
 * a plain string, a column index, and a checked state. Its command reports each toggle to the
 * owning QuotationViewModel, which enforces the row's checking rules.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Extensions;
using RENVETIX.ElsaTia.UI;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.SplitCodes
{
  public class CodingViewModel : DependencyObject
  {
    #region Dependency Properties   

    public static readonly DependencyProperty IsCheckedProperty =
        DependencyProperty.Register(nameof(IsChecked), typeof(bool), typeof(CodingViewModel),
            new PropertyMetadata(false));

    public static readonly DependencyProperty CodingCheckedCommandProperty =
        DependencyProperty.Register(nameof(CodingCheckedCommand), typeof(GenericCommand), typeof(CodingViewModel),
            new PropertyMetadata(null));

    #endregion

    #region Public Properties

    public int Index { get; private set; }

    public string Name { get; private set; }

    public Tag Tag { get; private set; }

    private QuotationViewModel Parent;

    #endregion

    #region Constructors

    /// <summary>
    /// Shared base constructor, which sets the owner, column index, initial state and the command.
    /// The name and tag constructors chain to it.
    /// </summary>
    public CodingViewModel(QuotationViewModel parent, int index, bool isChecked)
    {
      Parent = parent;
      Index = index;
      IsChecked = isChecked;
      CodingCheckedCommand = new GenericCommand(CodingChecked_Execute);
    }

    public CodingViewModel(QuotationViewModel parent, string name, int index, bool isChecked) : this(parent, index, isChecked)
    {
      Tag = null;
      Name = name;
      CodingCheckedCommand = new GenericCommand(CodingChecked_Execute);
    }

    /// <summary>
    /// Name is copied from the tag once at construction, while TagName reads Tag.Name live whenever
    /// a tag is present.
    /// </summary>
    public CodingViewModel(QuotationViewModel parent, Tag tag, int index, bool isChecked) : this(parent, index, isChecked)
    {
      Tag = tag;
      Name = tag.Name;
      CodingCheckedCommand = new GenericCommand(CodingChecked_Execute);
    }

    #endregion

    public string TagName
    {
      get
      {
        return Tag == null ? Name : Tag.Name;
      }
    }

    public bool IsChecked
    {
      get => (bool)GetValue(IsCheckedProperty);
      set => SetValue(IsCheckedProperty, value);
    }

    public GenericCommand CodingCheckedCommand
    {
      get => (GenericCommand)GetValue(CodingCheckedCommandProperty);
      set => SetValue(CodingCheckedCommandProperty, value);
    }

    /// <summary>
    /// Runs from CodingCheckedCommand after the checkbox binding has changed IsChecked, so the
    /// parent sees the new state.
    /// </summary>
    private void CodingChecked_Execute()
    {
      Parent.CodingChecked(this);
    }

    /// <summary>
    /// Drops a leading parent prefix: a Name of "Colors: Red" with a parent LocalName of "Colors"
    /// becomes "Red". Only the second-to-last segment is compared, so "A: B: C" with parent "B"
    /// becomes "C". A null parent never matches, and the name is kept.
    /// </summary>
    internal void CreateConformingName(Tag parent)
    {
      if (Name.Contains(":"))
      {
        string[] localTagNamesSplit = Name.Split(":");
        if (localTagNamesSplit.Length > 1)
        {
          if (localTagNamesSplit[localTagNamesSplit.Length - 2].Trim().Equals(parent?.LocalName))
          {
            Name = localTagNamesSplit[localTagNamesSplit.Length - 1].Trim();
          }
        }
      }

    }
  }
}

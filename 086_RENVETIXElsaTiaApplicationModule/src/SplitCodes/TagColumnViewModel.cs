/*
 * View model for one column in the split-codes list view. A column is either a plain named column
 * or one backed by a Tag, and both constructors chain into a shared one. Its delete command hands
 * the column back to the owning SplitCodeViewModel for removal. A static minimum width is shared
 * by all columns.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.SplitCodes
{
    public class TagColumnViewModel : DependencyObject
    {
        /// <summary>
        /// Back-reference used only by the delete command, so removal goes through the owner.
        /// </summary>
        private SplitCodeViewModel Parent;

        public string Name { get; private set; }

        public Tag Tag { get; private set; }
        public int Index { get; private set; }
        public bool HasDeleteButton { get; private set; }
        public bool IsSmart { get; private set; }
        public bool HasComments { get; private set; }
        /// <summary>
        /// Sets the fields that both column kinds share. It also gives every instance its own
        /// delete command.
        /// </summary>
        public TagColumnViewModel(SplitCodeViewModel parent, int index, bool hasDeleteButton, bool hasComments)
        {
            Parent = parent;
            HasDeleteButton = hasDeleteButton;
            HasComments = hasComments;
            IsSmart = false;
            Index = index;
            DeleteColumnComand = new GenericCommand(DeleteColumn_Execute);
        }

        /// <summary>
        /// Name-only column with no tag. Comments are always off for this kind of column.
        /// </summary>
        public TagColumnViewModel(SplitCodeViewModel parent, string name, bool hasDeleteButton, int index) : this(parent, index, hasDeleteButton, false)
        {
            Tag = null;
            Name = name;
        }

        /// <summary>
        /// The tag is dereferenced in the chained call, before the body runs, so it must not be
        /// null.
        /// </summary>
        public TagColumnViewModel(SplitCodeViewModel parent, Tag tag, bool hasDeleteButton, int index) : this(parent, index, hasDeleteButton, tag.HasComments)
        {
            Tag = tag;
            Name = tag.Name;
        }

        public GenericCommand DeleteColumnComand
        {
            get { return (GenericCommand)GetValue(DeleteColumnComandProperty); }
            set { SetValue(DeleteColumnComandProperty, value); }
        }

        // Using a DependencyProperty as the backing store for DeleteColumnComand.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DeleteColumnComandProperty =
            DependencyProperty.Register("DeleteColumnComand", typeof(GenericCommand), typeof(TagColumnViewModel), new PropertyMetadata(null));


        private void DeleteColumn_Execute()
        {
            Parent.RemoveColumn(this);

        }

        /// <summary>
        /// Static, so one value applies to every column in every view. It is 0 until set, and at 0
        /// no column is widened.
        /// </summary>
        public static int MinColumnWidth { get; set; }

        public static void SetMinWidth(ListView listView, GridViewColumn column)
        {
            double minColumnWidth = TagColumnViewModel.MinColumnWidth;
            // Only widens columns. For example, with a minimum of 40, a width of 25 becomes 40 and
            // a width of 60 stays 60. An auto width (NaN) fails the comparison and is left
            // unchanged.
            if (column.Width < minColumnWidth)
                column.Width = minColumnWidth;
        }
    }
}

/*
 * Cell-info control for a two-dimensional diagram. RowEntity and ColumnEntity are written into the
 * DiagramPointInfoViewModel's FirstEntity and SecondEntity, while the inherited Value and
 * ValueItem go through DiagramInfo. The constructor takes the view model from PART_Border's data
 * context right after InitializeComponent. Both entity handlers then use it without a null check.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.Views
{
    public partial class DiagramCellInfo : DiagramInfo
    {
        public Entity RowEntity
        {
            get => (Entity)GetValue(RowEntityProperty);
            set => SetValue(RowEntityProperty, value);
        }

        public static readonly DependencyProperty RowEntityProperty =
            DependencyProperty.Register(nameof(RowEntity), typeof(Entity), typeof(DiagramCellInfo),
                new PropertyMetadata(default(Entity), RowEntityChanged));

        private static void RowEntityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DiagramCellInfo)d).RowEntityChanged((Entity)e.OldValue, (Entity)e.NewValue);
        }

        private void RowEntityChanged(Entity oldValue, Entity newValue)
        {
            // The row entity fills the view model's first entity slot.
            ViewModel.FirstEntity = newValue;
        }

        public Entity ColumnEntity
        {
            get => (Entity)GetValue(ColumnEntityProperty);
            set => SetValue(ColumnEntityProperty, value);
        }

        public static readonly DependencyProperty ColumnEntityProperty =
            DependencyProperty.Register(nameof(ColumnEntity), typeof(Entity), typeof(DiagramCellInfo),
                new PropertyMetadata(default(Entity), ColumnEntityChanged));

        private static void ColumnEntityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DiagramCellInfo)d).ColumnEntityChanged((Entity)e.OldValue, (Entity)e.NewValue);
        }

        private void ColumnEntityChanged(Entity oldValue, Entity newValue)
        {
            // The column entity fills the second slot, pairing with the row entity above.
            ViewModel.SecondEntity = newValue;
        }

        public DiagramCellInfo()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because PART_Border and its data context exist only
            // once the markup has loaded.
            ViewModel = (Diagrams.ViewModels.DiagramPointInfoViewModel)PART_Border.DataContext;
        }
    }
}

/*
 * Chart cell that keeps a row and a column coordinate on top of DataPoint, for grid-like diagrams.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels
{
    class DataCell : DataPoint
    {
        private Entity _ColumnEntity;
        private bool _ShowStripe;
        private bool _IsLabel;

        /// <summary>
        /// The row entity is stored in the inherited Entity, so setting it in the constructor also
        /// refreshes LabelItem from the row.
        /// </summary>
        public Entity RowEntity => base.Entity;
        public string RowArgument { get; }
        public Entity ColumEntity { get; }
        public Entity ColumnEntity
        {
            get { return _ColumnEntity; }
            set { bool changed = _ColumnEntity != value; _ColumnEntity = value; if (changed) { OnPropertyChanged(nameof(ColumnEntity)); } }
        }
        public string ColumnArgument => Argument;
        public bool HasColumnColor => base.HasColor;
        public Color Background { get; }
        public bool ShowStripe
        {
            get { return _ShowStripe; }
            set { bool changed = _ShowStripe != value; _ShowStripe = value; if (changed) { OnPropertyChanged(nameof(ShowStripe)); } }
        }
        public bool IsLabel
        {
            get { return _IsLabel; }
            set { bool changed = _IsLabel != value; _IsLabel = value; if (changed) { OnPropertyChanged(nameof(IsLabel)); } }
        }
        /// <summary>
        /// The column argument becomes the inherited Argument and the row color the inherited
        /// Color; ChartViewModel compares cells by RowEntity and ColumnEntity when deciding whether
        /// the selection changed.
        /// </summary>
        public DataCell(string rowArgument, Color rowColor, Entity rowEntity, string argument, Entity columnEntity, bool isLabel, bool showStripe, Color backgroundColor, double value) : base (argument, value, rowColor)
        {
            Entity = rowEntity;
            RowArgument = rowArgument;
            ColumnEntity = columnEntity;
            ShowStripe = showStripe;
            IsLabel = isLabel;
            BackgroundColor = backgroundColor;
        }
    }
}

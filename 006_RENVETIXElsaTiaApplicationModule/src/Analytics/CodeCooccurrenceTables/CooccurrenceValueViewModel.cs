using System;
using System.Collections.Generic;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;
using RENVETIX.ElsaTia.Model.Cooccurrence;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.CodeCooccurrenceTables
{
    /// <summary>
    /// One cell of the code co-occurrence table: the co-occurrence of its row and column entity.
    /// The count and coefficient are the plain or the clustered ones, as <see cref="ClusterQuotations"/>
    /// last chose.
    /// </summary>
    public sealed class CooccurrenceValueViewModel : AnalyticsViewModelBase
    {
        private readonly CooccurrenceValue Value;
        private bool _Clustered;
        private bool _ShowCoefficient;
        private bool _ShowCount = true;
        private ColorChannel _ColorChannel;
        private Color _ColorMapColor = Colors.Transparent;

        /// <summary>
        /// An empty cell, without entities and with nothing co-occurring.
        /// </summary>
        public CooccurrenceValueViewModel()
            : this(null, null, new CooccurrenceValue())
        {
        }

        public CooccurrenceValueViewModel(Entity row, Entity column, CooccurrenceValue value)
        {
            Row = row;
            Column = column;
            Value = value ?? new CooccurrenceValue();
        }

        /// <summary>
        /// The entity of the cell's row.
        /// </summary>
        public Entity Row { get; }

        /// <summary>
        /// The entity of the cell's column.
        /// </summary>
        public Entity Column { get; }

        /// <summary>
        /// The number of co-occurrences (clustered when the quotations are clustered).
        /// </summary>
        public int Count => _Clustered ? Value.ClusteredCount : Value.Count;

        /// <summary>
        /// The co-occurrence coefficient (clustered when the quotations are clustered).
        /// </summary>
        public double Coefficient => _Clustered ? Value.ClusteredCoefficient : Value.Coefficient;

        /// <summary>
        /// The sets of quotations that co-occur.
        /// </summary>
        public IReadOnlyCollection<HashSet<Quotation>> CoocurringQuotations => Value.CoocurringQuotations;

        /// <summary>
        /// The number of quotations of the row entity.
        /// </summary>
        public int RowContextCount => GetQuotationCount(Row);

        /// <summary>
        /// The number of quotations of the column entity.
        /// </summary>
        public int ColumnContextCount => GetQuotationCount(Column);

        public bool ShowCoefficient
        {
            get => _ShowCoefficient;
            set
            {
                if (_ShowCoefficient == value) return;
                _ShowCoefficient = value;
                OnPropertyChanged(nameof(ShowCoefficient));
            }
        }

        public bool ShowCount
        {
            get => _ShowCount;
            set
            {
                if (_ShowCount == value) return;
                _ShowCount = value;
                OnPropertyChanged(nameof(ShowCount));
            }
        }

        /// <summary>
        /// The colour channel that the count drives in the cell's background.
        /// </summary>
        public ColorChannel ColorChannel
        {
            get => _ColorChannel;
            set
            {
                if (_ColorChannel == value) return;
                _ColorChannel = value;
                OnPropertyChanged(nameof(ColorChannel));
            }
        }

        /// <summary>
        /// The colour of the count on the table's colour map.
        /// </summary>
        public Color ColorMapColor
        {
            get => _ColorMapColor;
            set
            {
                if (_ColorMapColor == value) return;
                _ColorMapColor = value;
                OnPropertyChanged(nameof(ColorMapColor));
            }
        }

        /// <summary>
        /// Switches between the plain and the clustered count and coefficient.
        /// </summary>
        public void ClusterQuotations(bool cluster)
        {
            if (_Clustered == cluster) return;
            _Clustered = cluster;
            Refresh();
        }

        /// <summary>
        /// Whether this is the cell of the row and column entity.
        /// </summary>
        public bool IsValueFor(Entity row, Entity column)
        {
            return ReferenceEquals(Row, row) && ReferenceEquals(Column, column);
        }

        /// <summary>
        /// Whether this is the cell of the row and column entity with the given ids.
        /// </summary>
        public bool IsValueFor(Guid rowId, Guid columnId)
        {
            return Row != null && Column != null && Row.Id == rowId && Column.Id == columnId;
        }

        protected override void Refresh()
        {
            OnPropertyChanged(nameof(Count));
            OnPropertyChanged(nameof(Coefficient));
        }

        private static int GetQuotationCount(Entity entity)
        {
            return entity is IQueryContext<Quotation> context ? context.AllQueryElements.Count : 0;
        }
    }
}

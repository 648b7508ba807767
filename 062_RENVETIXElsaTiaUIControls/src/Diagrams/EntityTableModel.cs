/*
 * Stores cells of a two-level table keyed first by column entity and then by row entity, so any
 * pair of entities maps to at most one Cell. The two-key indexer fills the table: it creates a
 * column's inner dictionary on first use and adds a cell only for a new row. GetCell and both
 * readers return null or an empty sequence for unknown keys instead of throwing.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams
{
    public class EntityTableModel 
    {
        /// <summary>
        /// One table entry. RowCount and ColumnCount are fixed at construction, while Value stays a
        /// public field that callers can change after the cell is stored.
        /// </summary>
        public class Cell
        {
            public Entity RowEntity { get; }
            public int RowCount { get; }
            public Entity  ColumnEntity { get; }
            public int ColumnCount { get; }
            public double Value;

            /// <summary>
            /// Shorthand that records both counts as 0.
            /// </summary>
            public Cell(Entity row, Entity column, double value) 
                : this(row, 0, column, 0, value) 
            { 
            }

            public Cell(Entity row, int rowCount, Entity column, int columnCount, double value)
            {
                Value = value;
                RowEntity = row;
                RowCount = rowCount;
                ColumnEntity = column;
                ColumnCount = columnCount;
            }
        }
        /// <summary>
        /// The outer key is the column and the inner key is the row, which is the reverse of the
        /// argument order of the indexer and GetCell.
        /// </summary>
        private readonly Dictionary<Entity, Dictionary<Entity, Cell>> Table = new();

        /// <summary>
        /// Returns the live key collection, so it reflects columns added after it was read.
        /// </summary>
        public IReadOnlyCollection<Entity> ColumnEntities
            => Table.Keys;
        /// <summary>
        /// Lists the row entities stored under a column; for a column never written it yields an
        /// empty array instead of throwing.
        /// </summary>
        public IEnumerable<Entity> this[Entity column]
            => !Table.ContainsKey(column) ? Array.Empty<Entity>() : Table[column].Keys;

        public Cell this[Entity row, Entity column]
        {
            get => this.GetCell(row, column);
            set
            {
                if (!Table.ContainsKey(column))
                    Table[column] = new Dictionary<Entity, Cell>();
                // A second write for the same row and column is silently ignored, so the first
                // Cell stored for a pair is kept. A null row or column reaches the Dictionary
                // indexer, which throws.
                if (!Table[column].ContainsKey(row))
                    Table[column][row] = value;
            }
        }

        public Cell GetCell(Entity row, Entity column)
        {
            // Null keys are checked first, so a null row or column returns null instead of causing
            // a Dictionary exception.
            if (column == null || !Table.ContainsKey(column))
                return null;
            if (row == null || !Table[column].ContainsKey(row))
                return null;
            return Table[column][row];
        }
    }
}

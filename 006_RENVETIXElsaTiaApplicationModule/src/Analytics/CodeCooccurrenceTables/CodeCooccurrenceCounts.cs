/*
 * Stores co-occurrence view models in a sparse two-level map keyed by row entity, then column
 * entity, and derives per-row and per-column sums of their Count values plus the largest single
 * count. Callers fill it with Add and then call CalculateTotals before reading totals or
 * MaxDataValue, because those are refreshed only there. The total getters return 0 for entities
 * they do not know, and enumeration yields every stored view model row by row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.CodeCooccurrenceTables
{
    internal class CodeCooccurrenceCounts : IEnumerable<CooccurrenceValueViewModel>
    {
        /// <summary>
        /// The outer key is the row entity and the inner key the column entity; only pairs passed
        /// to Add exist, so missing cells take no space.
        /// </summary>
        private Dictionary<Entity, Dictionary<Entity, CooccurrenceValueViewModel>> Data;
        public Dictionary<Entity, Int32> RowTotals;
        public Dictionary<Entity, Int32> ColumnTotals;
        public Int32 MaxDataValue { get; set; }

        public CodeCooccurrenceCounts()
        {
            Data = new Dictionary<Entity, Dictionary<Entity, CooccurrenceValueViewModel>>();
            RowTotals = new Dictionary<Entity, int>();
            ColumnTotals = new Dictionary<Entity, Int32>();
        }

        /// <summary>
        /// Adding the same row and column pair again replaces the earlier view model rather than
        /// summing counts.
        /// </summary>
        public void Add(Entity rowEntity, Entity columnEntity, CooccurrenceValueViewModel viewModel)
        {
            Dictionary<Entity, CooccurrenceValueViewModel> columns;
            if(Data.ContainsKey(rowEntity) == false)
            {
                columns = new Dictionary<Entity, CooccurrenceValueViewModel>();
                Data[rowEntity] = columns;
            }
            else
            {
                columns = Data[rowEntity];
            }
            columns[columnEntity] = viewModel;
        }

        public void CalculateTotals()
        {
            // The maximum starts at 0, so it stays 0 for an empty table and counts at or below 0
            // never raise it.
            MaxDataValue = 0;
            this.ColumnTotals.Clear();
            foreach (KeyValuePair<Entity, Dictionary<Entity, CooccurrenceValueViewModel>> keyValuePair in Data)
            {
                Int32 rowTotal = 0;
                this.RowTotals[keyValuePair.Key] = 0;
                foreach (KeyValuePair<Entity, CooccurrenceValueViewModel> columnKeyValuePair in keyValuePair.Value)
                {
                    Int32 newValue = columnKeyValuePair.Value.Count;
                    rowTotal += newValue;
                    if (this.ColumnTotals.ContainsKey(columnKeyValuePair.Key) == false)
                    {
                        this.ColumnTotals[columnKeyValuePair.Key] = 0;
                    }
                    // Example: row A with X=3, Y=5 and row B with X=2 gives row totals A=8, B=2,
                    // column totals X=5, Y=5 and MaxDataValue 5.
                    Int32 columnTotal = this.ColumnTotals[columnKeyValuePair.Key] + newValue;
                    this.ColumnTotals[columnKeyValuePair.Key] = columnTotal;
                    if (newValue > MaxDataValue)
                    { 
                        MaxDataValue = newValue;
                    }
                }
                this.RowTotals[keyValuePair.Key] = rowTotal;
            }
        }

        public CooccurrenceValueViewModel Get(Entity rowEntity, Entity columnEntity)
        {
            // Throws KeyNotFoundException when either entity was never added, unlike the total
            // getters, which fall back to 0.
            return Data[rowEntity][columnEntity];
        }

        public Int32 GetRowTotal(Entity entity)
        {
            if (RowTotals.Count == 0)
            {
                return 0;
            }
            if (RowTotals.ContainsKey(entity))
            {
                return RowTotals[entity];
            }
            return 0;
        }

        public Int32 GetColumnTotal(Entity entity)
        {
            if(this.ColumnTotals.Count == 0)
            {
                return 0;
            }
            if(this.ColumnTotals.ContainsKey(entity))
            {
                return ColumnTotals[entity];
            }
            return 0;
        }

        public IEnumerator<CooccurrenceValueViewModel> GetEnumerator()
        {
            // Calling Add while this iterator is running changes the dictionaries and makes the
            // enumeration throw InvalidOperationException.
            foreach(Entity key in Data.Keys)
            {
                Dictionary<Entity, CooccurrenceValueViewModel> columns = Data[key];
                foreach(CooccurrenceValueViewModel viewModel in columns.Values)
                {
                    yield return viewModel;
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}

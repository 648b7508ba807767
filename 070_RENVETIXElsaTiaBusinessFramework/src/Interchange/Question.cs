/*
 * Describes one survey column: its name, which must not be null, an optional comment, its column
 * and cell data types, and an optional list of distinct values that stays null when not supplied.
 * All values are stored as given, without trimming.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Interchange
{
    public class Question
    {
        public Question(string name, string comment, SurveyColumnType columnType, SurveyCellDataType dataType, IReadOnlyList<string> distinctValues = null)
        {
            ArgumentNullException.ThrowIfNull(name);
            this.Name = name;
            this.Comment = comment;
            this.ColumnType = columnType;
            this.DataType = dataType;
            this.DistinctValues = distinctValues;
        }

        public string Name { get; }

        public string Comment { get; }

        public SurveyColumnType ColumnType { get; }

        public SurveyCellDataType DataType { get; }

        public IReadOnlyList<string> DistinctValues { get; }
    }
}

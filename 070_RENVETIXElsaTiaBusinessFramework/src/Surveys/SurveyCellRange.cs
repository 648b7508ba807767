/*
 * Pairs a cell's row and column with a Range value.
 */
using RENVETIX.ElsaTia.Common;
using System;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys
{
    public readonly record struct SurveyCellRange(int Row, int Column, Range CellRange);
}

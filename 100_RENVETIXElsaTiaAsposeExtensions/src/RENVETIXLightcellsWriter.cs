/*
 * Buffers string cells in a fixed-size grid and streams them into the first worksheet of a new
 * XLSX workbook through Aspose.Cells light-cells saving. AddStringCell fills grid slots, and
 * WriteToFile hands the grid to a DataProvider that Aspose calls row by row and cell by cell while
 * saving.
 */
using System;
using Aspose.Cells;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
	public class RENVETIXLightcellsWriter
	{
		private Workbook workbook;
		private OoxmlSaveOptions saveOptions;
		/// <summary>
		/// The elements are ValueType, so RENVETIXStringCell must be a struct; slots that are never
		/// filled stay null.
		/// </summary>
		private ValueType[,] data;

		private int maxRows;
		private int maxColumns;

		public RENVETIXLightcellsWriter()
		{

		}

		public RENVETIXLightcellsWriter(int maxRows, int maxColumns)
		{
			workbook = new Workbook();
			this.maxRows = maxRows;
			this.maxColumns = maxColumns;
			data = new ValueType[maxRows, maxColumns];
		}

		public void WriteToFile(string filename)
		{
			saveOptions = new OoxmlSaveOptions();
			saveOptions.LightCellsDataProvider = new DataProvider(workbook, data, maxRows, maxColumns);
			workbook.Save(filename, saveOptions);
		}

		/// <summary>
		/// row and col must lie inside the sizes given to the constructor.
		/// </summary>
		public void AddStringCell(RENVETIXStringCell cell, int row, int col)
		{
			data[row, col] = cell;
		}

		private class DataProvider : LightCellsDataProvider
		{
			private int _row = -1;
			private int _column = -1;
			private int maxRows;
			private int maxColumns;
			private ValueType[,] data;
			private Workbook workbook;

			public DataProvider(Workbook workbook, ValueType[,] data, int maxRows, int maxColumns)
			{
				this.workbook = workbook;
				this.maxRows = maxRows;
				this.maxColumns = maxColumns;
				this.data = data;
			}

			public bool IsGatherString()
			{
				return false;
			}

			/// <summary>
			/// Example with 3 columns: returns 0, 1 and 2, then -1 to end the row, and resets the
			/// cursor for the next row.
			/// </summary>
			public int NextCell()
			{
				_column++;
				if (_column < maxColumns)
				{
					return _column;
				}

				_column = -1;

				return _column;
			}

			/// <summary>
			/// Returns each row index below maxRows and resets the column cursor; -1 then ends the
			/// sheet.
			/// </summary>
			public int NextRow()
			{
				_row++;
				if (_row < maxRows)
				{
					_column = -1;
					return _row;
				}

				return -1;
			}

			public void StartCell(Cell cell)
			{
				// Empty slots are skipped, and every filled slot is assumed to be a
				// RENVETIXStringCell.
				if (data[_row, _column] != null)
				{
					RENVETIXStringCell c = (RENVETIXStringCell) data[_row, _column];
					if (c.content != null)
					{
						cell.PutValue(c.content);
					}
				}
			}

			public void StartRow(Row row)
			{
			}

			/// <summary>
			/// Only sheet 0 is written.
			/// </summary>
			public bool StartSheet(int sheetIndex)
			{
				if (sheetIndex == 0)
				{
					return true;
				}

				return false;
			}
		}
	}
}

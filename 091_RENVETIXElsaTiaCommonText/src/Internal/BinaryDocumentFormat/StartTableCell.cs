/*
 * Instruction that starts a table cell, with a cell style index and the number of columns and rows
 * the cell spans.
 */
using System.IO;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

internal class StartTableCell : Instruction
{
    public int TableCellStyleIndex { get; set; }
    public int ColumnSpan          { get; set; }
    public int RowSpan             { get; set; }

    public StartTableCell()
    {
    }

    /// <summary>
    /// tableStyleIndex is stored in TableCellStyleIndex, and Emit resolves it against the reader's
    /// table cell styles, not its table styles.
    /// </summary>
    public StartTableCell(
        int tableStyleIndex,
        int colSpan,
        int rowSpan)
    {
        this.TableCellStyleIndex = tableStyleIndex;
        this.ColumnSpan         = colSpan;
        this.RowSpan            = rowSpan;
    }

    public override string ToString()
    {
        return $"{base.ToString()} Style=#{this.TableCellStyleIndex} Cols={this.ColumnSpan} Rows={this.RowSpan}";
    }

    public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter)
    {
        BinaryHelperV1.EncodeWorkerV1(this, instructionWriter, extendedInformationWriter);
    }

    public override int Emit(EmitArguments args, int currentTextOffset)
    {
        // The cell style comes from TableCellStyles, and both spans go to the builder unchanged.
        // The offset passes through.
        args.Builder.StartTableCell(
            args.Reader.TableCellStyles[this.TableCellStyleIndex],
            this.ColumnSpan,
            this.RowSpan);

        return currentTextOffset;
    }
}

/*
 * Opens a table cell with a style index and column and row spans, resolving the style from the
 * reader's table cell styles only when emitted. Emitting leaves the text offset unchanged, and V1
 * encoding passes the extended information writer along with the instruction writer.
 */
using System.IO;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    /// <summary>
    /// Starts a table cell.
    /// </summary>
    internal class StartTableCell : Instruction
    {
        public int TableCellStyleIndex
        {
            get;
            set;
        }

        public int ColumnSpan
        {
            get;
            set;
        }

        public int RowSpan
        {
            get;
            set;
        }

        public StartTableCell()
        {
        }

        /// <summary>
        /// The tableStyleIndex argument is stored in TableCellStyleIndex, so it selects from the
        /// reader's TableCellStyles.
        /// </summary>
        public StartTableCell(int tableStyleIndex, int colSpan, int rowSpan)
        {
            this.TableCellStyleIndex = tableStyleIndex;
            this.ColumnSpan = colSpan;
            this.RowSpan = rowSpan;
        }

        public override string ToString()
        {
            return base.ToString() + string.Format(" Style=#{0} Cols={1} Rows={2}", 
                this.TableCellStyleIndex,
                this.ColumnSpan, 
                this.RowSpan);
        }

        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter)
        {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter, extendedInformationWriter);
        }

        public override int Emit(EmitArguments args, int currentTextOffset)
        {
            // Spans are passed through as stored, with no check on their values here.
            args.Builder.StartTableCell(
                args.Reader.TableCellStyles[this.TableCellStyleIndex],
                this.ColumnSpan,
                this.RowSpan);
            return currentTextOffset;
        }
    }
}

/*
 * Opens a table in the builder with a style taken by index from the reader's table styles and a
 * list of column definitions passed on as stored. V1 encoding is given the extended information
 * writer as well as the instruction writer. Emitting it consumes no text, so the offset returned
 * equals the one passed in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    /// <summary>
    /// Starts a table.
    /// </summary>
    internal class StartTable : Instruction
    {
        public int TableStyleIndex
        {
            get;
            set;
        }

        public IReadOnlyList<TableColumnDefinition> ColumnDefinitions
        {
            get;
            set;
        }

        public StartTable()
        {
        }

        public StartTable(int styleIndex, IReadOnlyList<TableColumnDefinition> columnDefinitions)
        {
            this.TableStyleIndex = styleIndex;
            this.ColumnDefinitions = columnDefinitions;
        }

        public override string ToString()
        {
            // A null ColumnDefinitions falls back to an empty array, printing "Columns=" with
            // nothing after it instead of throwing.
            return base.ToString() + string.Format(StringExtensions.NlsNeutral(" Style=#{0} Columns={1}"),
                this.TableStyleIndex,
                string.Join(StringExtensions.NlsNeutral(", "), this.ColumnDefinitions?.Select(cd => cd.Width.ToString()) ?? Array.Empty<string>()));
        }

        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter)
        {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter, extendedInformationWriter);
        }

        public override int Emit(EmitArguments args, int currentTextOffset)
        {
            args.Builder.StartTable(
                args.Reader.TableStyles[this.TableStyleIndex],
                this.ColumnDefinitions);
            return currentTextOffset;
        }
    }
}

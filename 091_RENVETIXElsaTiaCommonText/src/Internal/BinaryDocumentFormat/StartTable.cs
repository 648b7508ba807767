/*
 * Instruction that starts a table, with an index into the reader's table styles and a list of
 * column definitions.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

internal class StartTable : Instruction
{
    public int                                  TableStyleIndex    { get; set; }
    public IReadOnlyList<TableColumnDefinition> ColumnDefinitions { get; set; }

    public StartTable()
    {
    }

    public StartTable(
        int                                  styleIndex,
        IReadOnlyList<TableColumnDefinition> columnDefinitions)
    {
        this.TableStyleIndex    = styleIndex;
        this.ColumnDefinitions = columnDefinitions;
    }

    public override string ToString()
    {
        return $"{base.ToString()}" +
               $" Style=#{this.TableStyleIndex}" +
               $" Columns={string.Join( ", ", this.ColumnDefinitions?.Select( cd => cd.Width.ToString() ) ?? [] )}";
    }

    public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter)
    {
        BinaryHelperV1.EncodeWorkerV1(this, instructionWriter, extendedInformationWriter);
    }

    public override int Emit(EmitArguments args, int currentTextOffset)
    {
        // The style is resolved through the reader's TableStyles, and the column list is passed on
        // as stored. No text is consumed.
        args.Builder.StartTable(args.Reader.TableStyles[this.TableStyleIndex], this.ColumnDefinitions);
        return currentTextOffset;
    }
}

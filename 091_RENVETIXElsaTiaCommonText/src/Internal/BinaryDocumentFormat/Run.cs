/*
 * Base for instructions that carry a run id; ToString appends the id after the type name.
 */
namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

internal abstract class Run : Instruction
{
    public int RunId { get; set; }

    public Run()
    {
    }

    public Run( int id )
    {
        RunId = id;
    }

    public override string ToString()
    {
        return $"{base.ToString()} #{RunId}";
    }
}

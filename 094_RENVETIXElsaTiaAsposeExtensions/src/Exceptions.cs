/*
 * Lists the failure kinds that IConverterCallback.Exception receives, from format and parsing
 * problems to memory and protection issues.
 */
using RENVETIX.ElsaTia.AsposeExtensions;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public enum Exceptions
    {
        PRE97,
        UNKNOWNFORMAT,
        CANTPARSE,
        ASSETERROR,
        FINALIZEERROR,
        SOMEIMAGES,
        ALLIMAGES,
        XMLMALFORMED,
        PROTECTED,
        CONTAINSMULTIMEDIA,
        CONTAINSPDF,
        CONTAINSMEDIAANDPDF,
        OUTOFMEMORY,
        CHANGEDDOCUMENT
    }
}

/*
 * Names the states of a tag-by-tag text parser, covering tags, image attributes, URLs and spans.
 */
namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public enum TextParserStates
    {
        NORMAL,
        TAGBEGIN,
        TAGATTRIBUTE,
        TAGEND,
        OPENTAGBEGIN,
        CLOSETAGBEGIN,
        IMAGETAG,
        SRCATTRIBUTE,
        WIDTHATTRIBUTE,
        HEIGHTATTRIBUTE,
        UNWANTEDOPEN,
        SRCURL,
        SPANTAG,
        STYLEATTRIBUTE
    }
}

/*
 * Specializes SubAnnotation for a tag reached through a link; its icon name is "Code", not a name
 * matching the tag type.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Annotations
{
    class TagSubAnnotation : SubAnnotation
    {
        public TagSubAnnotation(Link link, Tag tag)
            : base(link, tag)
        { }

        public override string EntityBaseIconName
        {
            get { return "Code".NlsNeutral(); }
        }
    }
}

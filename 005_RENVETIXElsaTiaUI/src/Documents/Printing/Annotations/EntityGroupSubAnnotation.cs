/*
 * Sub-annotation for a group. The group gives the name, the comment flag and the colour, and no
 * entity gives a user, so User stays null.
 */
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;

public abstract class EntityGroupSubAnnotation : SubAnnotation
{
    protected EntityGroupSubAnnotation(Group group) : base(null, group) { }
}

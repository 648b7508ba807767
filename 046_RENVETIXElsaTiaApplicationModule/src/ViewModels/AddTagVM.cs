/*
 * Entity view model for a single tag, with a typed Tag accessor and a predicate test on that tag.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;

public class AddTagVM : EntityVM
{
    public AddTagVM(Model.CoreModel.Tag tag, Action<EntityVM>? action) : base(tag, action)
    {
    }
    /// <summary>
    /// Hides the base member; it is null when the entity is not a Tag.
    /// </summary>
    public new Model.CoreModel.Tag? Tag => Entity as Model.CoreModel.Tag;
    public new bool Filter(Predicate<Model.CoreModel.Tag> predicate)
    {
        // The predicate receives null when the entity is not a Tag.
        return predicate(Tag!);
    }
}

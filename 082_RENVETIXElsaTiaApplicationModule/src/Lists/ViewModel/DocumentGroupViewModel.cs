/*
 * Wraps a document group for binding, subscribes to the model's property changes on construction,
 * and exposes the wrapped group as Group.
 */
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;

public class DocumentGroupViewModel : EntityViewModel<DocumentGroup>
{
    public DocumentGroupViewModel(DocumentGroup documentGroup)
        : base(documentGroup)
    {
        RegisterForModelPropertyChanges();
    }

    public DocumentGroup Group => Model;
}

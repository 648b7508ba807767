/*
 * Wraps a memo group as a list view model, registering for model property changes at construction
 * and exposing the model as Group.
 */
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel
{
  public class MemoGroupViewModel : EntityViewModel<MemoGroup>
  {
    public MemoGroupViewModel(MemoGroup memoGroup) : base(memoGroup, null)
    {
      RegisterForModelPropertyChanges();
    }

    public MemoGroup Group { get { return Model; } }
  }
}

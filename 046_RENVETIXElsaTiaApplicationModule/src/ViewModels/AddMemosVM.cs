/*
 * Wraps a memo as an EntityVM and lets a Predicate<Memo> test it; Memo is null when the entity is
 * not a Memo.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
    public class AddMemosVM : EntityVM
    {
        public AddMemosVM(Memo memo, Action<EntityVM> action):base(memo, action)
        {

        }
        public Memo Memo => Entity as Memo;

        public bool Filter(Predicate<Memo> predicate)
            => predicate.Invoke(Memo);
    }
}

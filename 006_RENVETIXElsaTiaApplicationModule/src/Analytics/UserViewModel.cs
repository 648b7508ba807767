/*
 * Wraps a User together with a fixed coding count for analytics lists.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics
{
    public class UserViewModel : EntityViewModel<User>
    {
        public UserViewModel(User user, int count, Action<IEntityViewModel> action) : base(user, action)
        {
            this.CodingCount = count;
        }


        public User User => Model;

        public int CodingCount { get; }
    }
}

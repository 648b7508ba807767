/*
 * Wraps a User for list display together with a coding count supplied by the caller.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel
{
	using RENVETIX.ElsaTia.Model.CoreModel;
	using RENVETIX.ElsaTia.UI.ViewModels;

	public class UserViewModel : EntityViewModel<User>
	{
		public UserViewModel(User user, int count) : base(user)
		{
			// The count is fixed at construction and never recomputed, so it does not follow later
			// changes.
			CodingCount = count;
		}

		public User User => Model;

		public int CodingCount { get; }
	}
}

using RENVETIX.ElsaTia.ApplicationModules.Managers.TagGroups;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using System.Windows;
using RENVETIX.ElsaTia.I18N;
namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
	/// <summary>
	/// Ribbon for Tag Group Manager app module.
	/// </summary>
	public class TagGroupsManagerRibbonViewModel : GroupsManagerRibbonViewModel
	{
		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="manager">
		/// The TagGroupManager for this managerribbon.
		/// </param>
		public TagGroupsManagerRibbonViewModel(TagGroupsManager manager)
			: base(manager)
		{
		}
		#endregion
		}
}

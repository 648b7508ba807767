using RENVETIX.ElsaTia.ApplicationModules.Managers.Common;
using RENVETIX.ElsaTia.ApplicationModules.Managers.TagGroups;
using RENVETIX.ElsaTia.UI.Controls.CommonApp;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.EditorToolbar;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Common.Ribbon;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.Controls.Behavior;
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

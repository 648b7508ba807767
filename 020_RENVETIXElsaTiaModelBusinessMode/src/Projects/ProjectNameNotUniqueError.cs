/*
 * Error for a project name that is already taken; it exposes that name as TakenName and supplies a
 * localized default message asking for a unique name.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
	public class ProjectNameNotUniqueError : NameNotUniqueError
	{
		public string TakenName => base.Name;

		public ProjectNameNotUniqueError(string name) : base(name)
		{
		}

		public override UiString DefaultErrorText => string.Format(UiStrings.ProjectNameNotUniqueError__Please_modify_the_name_to_be_unique〳Exclamation〵).UiString();
	}
}

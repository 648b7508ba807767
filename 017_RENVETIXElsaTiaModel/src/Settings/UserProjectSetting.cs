/*
 * Project setting whose values live in the session's UserSettingValues dictionary rather than
 * SharedSettingValues.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;


namespace RENVETIX.ElsaTia.Model.Settings
{
	public sealed class UserProjectSetting<TValue> : ProjectSetting<TValue>
	{
		public UserProjectSetting(IProjectSettingDefinition<TValue> settingDefinition)
			:	base(settingDefinition)
		{
		}

		internal override IDictionary<Guid, ProjectSettingValue>	GetSettingValues(ProjectSession session)
		{
			return session.UserSettingValues;
		}
	}
}

/*
 * Project setting whose values live in the session's SharedSettingValues dictionary, as opposed to
 * the UserSettingValues used by UserProjectSetting.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;


namespace RENVETIX.ElsaTia.Model.Settings
{
	public sealed class SharedProjectSetting<TValue> : ProjectSetting<TValue>
	{
		public SharedProjectSetting(IProjectSettingDefinition<TValue> settingDefinition)
			:	base(settingDefinition)
		{
		}

		internal override IDictionary<Guid, ProjectSettingValue>	GetSettingValues(ProjectSession session)
		{
			return session.SharedSettingValues;
		}
	}
}

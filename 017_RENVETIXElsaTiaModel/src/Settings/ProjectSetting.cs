/*
 * Binds a setting definition to one of a project session's value dictionaries, chosen by the
 * subclass. Each accessor checks the session, fetches that dictionary and lets the definition look
 * up, decode or store the value. Each new instance is enrolled in the process-wide SettingManager.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;


namespace RENVETIX.ElsaTia.Model.Settings
{
	public abstract class ProjectSetting<TValue>
	{
		private readonly IProjectSettingDefinitionInternal<TValue>	_SettingDefinition;

		public IProjectSettingDefinition<TValue>	SettingDefinition
		{
			get { return _SettingDefinition; }
		}


		public ProjectSetting(IProjectSettingDefinition<TValue> settingDefinition)
		{
			{
				Contract.RequiresNotNull(settingDefinition, nameof(settingDefinition));
				// The definition must also implement the internal interface, because the accessors
				// need its dictionary-taking methods.
				Contract.RequiresType<IProjectSettingDefinition<TValue>, IProjectSettingDefinitionInternal<TValue>>(settingDefinition, nameof(settingDefinition));
				_SettingDefinition = (IProjectSettingDefinitionInternal<TValue>)settingDefinition;
			}

			// Registration reads SettingDefinition.Id, so it must follow the assignment above; a
			// second setting with the same Id makes this constructor throw.
			SettingManager.Current.Register(this);
		}

		public TValue GetValue(ProjectSession session)
		{
			Contract.RequiresNotNull(session, nameof(session));

			return _SettingDefinition.GetValue(GetSettingValues(session), session);
		}

		public void SetValue(ProjectSession session, TValue value)
		{
			Contract.RequiresNotNull(session, nameof(session));

			_SettingDefinition.SetValue(GetSettingValues(session), session, value);
		}

		public void RemoveValue(ProjectSession session)
		{
			Contract.RequiresNotNull(session, nameof(session));

			_SettingDefinition.RemoveValue(GetSettingValues(session), session);
		}

		public bool HasValue(ProjectSession session)
		{
			Contract.RequiresNotNull(session, nameof(session));

			return _SettingDefinition.HasValue(GetSettingValues(session), session);
		}

		internal abstract IDictionary<Guid, ProjectSettingValue>	GetSettingValues(ProjectSession session);
	}
}

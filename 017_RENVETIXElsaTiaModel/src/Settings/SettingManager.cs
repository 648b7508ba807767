/*
 * Process-wide registry, reached through Current, that rejects a second setting object with an Id
 * already taken; application and project settings share one Id space.
 */
using System;
using System.Collections.Concurrent;
using RENVETIX.ElsaTia.Common;


namespace RENVETIX.ElsaTia.Model.Settings
{
	internal class SettingManager
	{
		internal static readonly SettingManager	Current = new SettingManager();

		private readonly ConcurrentDictionary<Guid, object>	Settings = new ConcurrentDictionary<Guid, object>();


		private SettingManager()
		{
		}

		internal void	Register<TValue>(ApplicationSetting<TValue> setting)
		{
			Contract.RequiresNotNull(setting, nameof(setting));

			Register(setting, setting.SettingDefinition.Id);
		}

		internal void	Register<TValue>(ProjectSetting<TValue> setting)
		{
			Contract.RequiresNotNull(setting, nameof(setting));

			Register(setting, setting.SettingDefinition.Id);
		}

		private void	Register(object setting, Guid id)
		{
			// TryAdd is atomic on the concurrent dictionary, so among concurrent registrations of
			// one Id exactly one succeeds.
			if (!Settings.TryAdd(id, setting))
				throw new Exception($"There is already another setting with ID {id}.".NlsNeutral());
		}
	}
}

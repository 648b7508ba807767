using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;


namespace RENVETIX.ElsaTia.Model.Settings
{
	/// <summary>
	/// Typed handle on a setting definition whose values belong to the application session (not to
	/// a project); the values are kept in <see cref="ApplicationSession"/> and stored in the local
	/// library.
	/// </summary>
	public sealed class ApplicationSetting<TValue>
	{
		private readonly IApplicationSettingDefinitionInternal<TValue>	_SettingDefinition;

		public IApplicationSettingDefinition<TValue>	SettingDefinition
		{
			get { return _SettingDefinition; }
		}


		public ApplicationSetting(IApplicationSettingDefinition<TValue> settingDefinition)
		{
			Contract.RequiresNotNull(settingDefinition, nameof(settingDefinition));
			// Every operation below is routed through the internal interface, so the definition
			// must implement it.
			Contract.RequiresType<IApplicationSettingDefinition<TValue>, IApplicationSettingDefinitionInternal<TValue>>(settingDefinition, nameof(settingDefinition));
			_SettingDefinition = (IApplicationSettingDefinitionInternal<TValue>)settingDefinition;

			// Registration comes last so the definition is already assigned; a second setting with
			// the same definition Id throws here.
			SettingManager.Current.Register(this);
		}

		/// <summary>
		/// The stored value, or the definition's default when none is stored.
		/// </summary>
		public TValue GetValue(ApplicationSession session)
		{
			Contract.RequiresNotNull(session, nameof(session));

			return _SettingDefinition.GetValue(session);
		}

		public void SetValue(ApplicationSession session, TValue value)
		{
			Contract.RequiresNotNull(session, nameof(session));

			_SettingDefinition.SetValue(session, value);
		}

		public void RemoveValue(ApplicationSession session)
		{
			Contract.RequiresNotNull(session, nameof(session));

			_SettingDefinition.RemoveValue(session);
		}

		public bool HasValue(ApplicationSession session)
		{
			Contract.RequiresNotNull(session, nameof(session));

			return _SettingDefinition.HasValue(session);
		}
	}
}

using System;
using System.Security.Cryptography;
using System.Text;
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
		/// A setting keyed by name: the definition Id is derived from the name (MD5 of its UTF-8
		/// bytes), so the same name always finds the same stored value.
		/// </summary>
		public ApplicationSetting(string name)
			:	this(CreateDefinition(name))
		{
		}

		private static IApplicationSettingDefinition<TValue>	CreateDefinition(string name)
		{
			Contract.RequiresNotNull(name, nameof(name));

			Guid	id = new Guid(MD5.HashData(Encoding.UTF8.GetBytes(name)));
			object	definition;
			if (typeof(TValue) == typeof(bool))
				definition = new BooleanSettingDefinition(id);
			else if (typeof(TValue) == typeof(int))
				definition = new IntegerSettingDefinition(id);
			else if (typeof(TValue) == typeof(double))
				definition = new DoubleSettingDefinition(id);
			else if (typeof(TValue) == typeof(string))
				definition = new StringSettingDefinition(id);
			else if (typeof(TValue) == typeof(DateTime))
				definition = new DateTimeSettingDefinition(id);
			else
				throw new NotSupportedException($"No setting definition for values of type {typeof(TValue)}.".NlsNeutral());

			return (IApplicationSettingDefinition<TValue>)definition;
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

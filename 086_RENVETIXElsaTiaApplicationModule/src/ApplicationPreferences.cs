/*
 * Shows a preferences page with two drop-down choices that set how the Concepts and Opinion Mining
 * windows open, each stored as an integer setting in the application session. The constructor
 * stores the session and fills WindowOpenOptions. It then picks the current option for each
 * drop-down from the stored value and only after that loads the XAML. When the user picks an
 * option, the dependency property callback passes the matching setting to the
 * WindowOpenOptionPropertyChanged extension. That method writes the option's enum value back into
 * the session.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Concepts;
using RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.OpinionMining;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Preferences;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools
{
	/// <summary>
	/// Interaction logic for ApplicationPreferences.xaml
	/// </summary>
	public partial class ApplicationPreferences : UI.Preferences.ApplicationPreferences
	{
		#region Dependency properties

		/// <summary>
		/// The change callback also fires for the assignment in LoadWindowOpenOptions, so loading
		/// the stored choice goes through the same write-back path, which skips the write when the
		/// value is unchanged.
		/// </summary>
		public static readonly DependencyProperty WindowOpenOptionConceptsProperty = DependencyProperty.Register(
			nameof(WindowOpenOptionConcepts), typeof(DropDownPreference.Option<WindowOpenOption>), typeof(ApplicationPreferences),
			new PropertyMetadata(null, (d, e) => ConceptsControl.OpenOptionSetting.WindowOpenOptionPropertyChanged(d, e)));


		public static readonly DependencyProperty WindowOpenOptionOpinionMiningProperty = DependencyProperty.Register(
			nameof(WindowOpenOptionOpinionMining), typeof(DropDownPreference.Option<WindowOpenOption>), typeof(ApplicationPreferences),
			new PropertyMetadata(null, (d, e) => OpinionMiningControl.OpenOptionSetting.WindowOpenOptionPropertyChanged(d, e)));

		#endregion

		#region Properties

		public ApplicationUiSession Session { get; }

		public DropDownPreference.Option<WindowOpenOption>[] WindowOpenOptions { get; private set; }

		#endregion

		#region Constructors

		/// <summary>
		/// Leaves Session null and WindowOpenOptions unset, so the drop-downs have no options and
		/// no current selection.
		/// </summary>
		[Obsolete("Designer purpose only")]
		public ApplicationPreferences()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Session must be assigned before Initialize, because GetWindowOpenOption reads it.
		/// Initialize runs before InitializeComponent so the option array and current selections
		/// exist before the XAML is loaded.
		/// </summary>
		public ApplicationPreferences(ApplicationUiSession session, IUiService uiService)
			: base(uiService)
		{
			Session = session;
			Initialize();
			InitializeComponent();
		}

		#endregion

		#region Initialization

		private void Initialize()
		{
			LoadWindowOpenOptions();
		}

		#endregion

		#region Settings

		private void LoadWindowOpenOptions()
		{
			WindowOpenOptions = GetDefaultWindowOpenOptions();

			WindowOpenOptionConcepts = GetWindowOpenOption(ConceptsControl.OpenOptionSetting);
			WindowOpenOptionOpinionMining = GetWindowOpenOption(OpinionMiningControl.OpenOptionSetting);
		}

		public DropDownPreference.Option<WindowOpenOption> WindowOpenOptionConcepts
		{
			get => (DropDownPreference.Option<WindowOpenOption>)GetValue(WindowOpenOptionConceptsProperty);
			set => SetValue(WindowOpenOptionConceptsProperty, value);
		}

		public DropDownPreference.Option<WindowOpenOption> WindowOpenOptionOpinionMining
		{
			get => (DropDownPreference.Option<WindowOpenOption>)GetValue(WindowOpenOptionOpinionMiningProperty);
			set => SetValue(WindowOpenOptionOpinionMiningProperty, value);
		}

		/// <summary>
		/// Treats the stored integer as an index into WindowOpenOptions and falls back to entry 1
		/// when there is no session, no stored value, or an out-of-range value. For example, a
		/// stored 7 with three options yields entry 1. The fallback requires the array to hold at
		/// least two entries.
		/// </summary>
		private DropDownPreference.Option<WindowOpenOption> GetWindowOpenOption(ApplicationSetting<int> setting)
		{
			if(Session == null)
			{
				return WindowOpenOptions[1];
			}

			if(Session.HasSetting(setting))
			{
				int index = Session.GetSetting(setting);
				if(index < 0 || index >= WindowOpenOptions.Length)
				{
					// invalid setting -> return the default value
					return WindowOpenOptions[1];
				}

				return WindowOpenOptions[index];
			}

			// return the default value
			return WindowOpenOptions[1];
		}

		#endregion
	}


	public static class Extensions
	{
		/// <summary>
		/// The cast assumes the changed object is an ApplicationPreferences. A missing session or a
		/// cleared selection (null option) leaves the setting untouched. Otherwise the option's
		/// enum value is stored as an int, and only when it differs from the current setting.
		/// </summary>
		public static void WindowOpenOptionPropertyChanged(this ApplicationSetting<int> setting, DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ApplicationPreferences ctrl = (ApplicationPreferences)d;
			if(ctrl.Session == null)
			{
				return;
			}

			WindowOpenOption? option = ((DropDownPreference.Option<WindowOpenOption>)e.NewValue)?.Value;
			if(option == null)
			{
				return;
			}

			var oldValue = ctrl.Session.GetSetting(setting);
			var newValue = (int)option;
			if(oldValue != newValue)
			{
				ctrl.Session.SetSetting(setting, newValue);
			}
		}
    }
}

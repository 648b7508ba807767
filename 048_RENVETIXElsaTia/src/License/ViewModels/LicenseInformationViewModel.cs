/*
 * Shows the license and offline lease of a UI session and offers commands to sign out and restart,
 * check for an updated license, extend offline availability, email the license owner and copy the
 * license id. Session is the one input set from outside. The constructor binds every other
 * displayed dependency property to a path that starts at Session, so setting Session feeds
 * License, then Lease, then the details. Change callbacks on those properties raise
 * PropertyChanged for the computed text properties, which are plain getters and would otherwise
 * never refresh. Both renewal commands run through the interaction provider's UI service and
 * report the result by status.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Core.Licensing;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using SecureClipboard = RENVETIX.ElsaTia.Common.SecureClipboard;

namespace RENVETIX.ElsaTia.License.ViewModels;

internal class LicenseInformationViewModel : DependencyObject, INotifyPropertyChanged, IAvatarViewModel
{
	/// <summary>
	/// Supplies the UI service that both renewal commands pass to RenewLease and use for their
	/// success or warning messages.
	/// </summary>
	private readonly ILicenseUpdateInteractionProvider InteractionProvider;

	#region PROPERTY CHANGE NOTIFICATION <SUMMARY>

	public event PropertyChangedEventHandler PropertyChanged;

	/// <summary>
	/// Only the computed, non-dependency properties need this. Dependency properties report their
	/// own changes to the binding engine.
	/// </summary>
	protected void OnPropertyChanged(string propertyName)
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
	#endregion

	#region CONSTRUCTION <SUMMARY>

	public LicenseInformationViewModel(ILicenseUpdateInteractionProvider interactionProvider)
	{
		InteractionProvider = interactionProvider;

		// The bindings form a chain. License comes from Session, Lease comes from License, and the
		// remaining values come from Lease, so a new Session or a renewed lease flows through
		// every property below.
		this.Bind(LicenseProperty, this, self => self.Session.License);
		this.Bind(LeaseProperty, this, self => self.License.Lease);
		this.Bind(LicenseExpirationDateProperty, this, self => self.Lease.License.ExpirationDate);
		this.Bind(RemainingTrialDaysProperty, this, self => self.Lease.License.RemainingTrialDays);
		this.Bind(LicenseClassProperty, this, self => self.Lease.License.LicenseClass);
		this.Bind(LeaseExpirationDateProperty, this, self => self.Lease.ExpirationAt);
		this.Bind(AvatarNameProperty, this, self => self.Lease.Requester.DisplayName);
		this.Bind(AvatarPictureProperty, this, self => self.Lease.Requester.Picture);
		this.Bind(IsInGracePeriodProperty, this, self => self.License.IsInGracePeriod);
		this.Bind(IsInRestrictedModeProperty, this, self => self.License.IsInRestrictedMode);

		// AvatarInfo joins two values, the requester's email first and the display id second. The
		// converter relies on this order.
		var multiBinding = new MultiBinding();
		multiBinding.Bindings.Add(this.CreateBinding(self => self.Lease.Requester.Email));
		multiBinding.Bindings.Add(this.CreateBinding(self => self.Lease.Requester.DisplayId));
		multiBinding.Converter = new AvatarInfoConverter();
		BindingOperations.SetBinding(this, AvatarInfoProperty, multiBinding);

		SignOutAndRestartCommand = new GenericCommand(SignOutAndRestart_Execute);
		CheckUpdateLicenseCommand = new GenericCommand(CheckUpdateLicense_Execute);
		SendEmailToOwnerCommand = new GenericCommand(SendEmailToOwner_Execute);
		ExtendLeaseCommand = new GenericCommand(ExtendLease_Click);
		CopyToClipboardCommand = new GenericCommand(CopyToClipboard_Execute);

		// These are the day counts offered for extending offline availability. The selection
		// starts at the first entry, 7 days, which overrides the metadata default of 0 on
		// ExtendDays.
		ExtendDaysOptions = new[] {7, 14, 30, 60, 90, 120};
		ExtendDays = ExtendDaysOptions[0];
	}

	private class AvatarInfoConverter : IMultiValueConverter
	{
		public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (values == null)
			{
				return null;
			}

			if (values.Length < 2)
			{
				return null;
			}

			var name = values[0]?.ToString();
			var info = values[1]?.ToString();
			if (!string.IsNullOrWhiteSpace(info))
			{
				name += " (" + info + ")";
			}
				

			return name;
		}

		/// <summary>
		/// Only conversion toward the display is supported. A binding that tried to write
		/// AvatarInfo back would throw here.
		/// </summary>
		public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new System.NotSupportedException();
		}
	}
	#endregion

	#region BINDABLE PROPERTIES <SUMMARY>

	/// <summary>
	/// This is the only bindable property the constructor leaves unbound. The host must set it, and
	/// all other bindings and the command handlers depend on it.
	/// </summary>
	public static readonly DependencyProperty SessionProperty = DependencyProperty.Register(nameof(Session), typeof(ApplicationUiSession), typeof(LicenseInformationViewModel), new PropertyMetadata(null));
	public ApplicationUiSession Session
	{
		get => (ApplicationUiSession) GetValue(SessionProperty);
		set => SetValue(SessionProperty, value);
	}

	public static readonly DependencyProperty LicenseProperty = DependencyProperty.Register(nameof(License), typeof(ILicenseInformation), typeof(LicenseInformationViewModel), new PropertyMetadata(null, LicenseChanged));
	public ILicenseInformation License
	{
		get => (ILicenseInformation) GetValue(LicenseProperty);
		set => SetValue(LicenseProperty, value);
	}
	private static void LicenseChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		((LicenseInformationViewModel) d).LicenseChanged((ILicenseInformation) e.OldValue, (ILicenseInformation) e.NewValue);
	}
	private void LicenseChanged(ILicenseInformation oldValue, ILicenseInformation newValue)
	{
	}

	public static readonly DependencyProperty LeaseProperty = DependencyProperty.Register(nameof(Lease), typeof(Lease), typeof(LicenseInformationViewModel), new PropertyMetadata(null, LeaseChanged));
	public Lease? Lease
	{
		get => (Lease?) GetValue(LeaseProperty);
		set => SetValue(LeaseProperty, value);
	}
	private static void LeaseChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		((LicenseInformationViewModel) d).LeaseChanged((Lease?) e.OldValue, (Lease?) e.NewValue);
	}
	/// <summary>
	/// LicenseDisplayName is computed from Lease.License, so a new lease must announce it.
	/// </summary>
	private void LeaseChanged(Lease? oldValue, Lease? newValue)
	{
		OnPropertyChanged(nameof(LicenseDisplayName));
	}

	/// <summary>
	/// The Trial class check comes before the type checks, so a Trial-class license
	/// always shows as a trial whatever its type is. Any unknown type shows as "no license".
	/// </summary>
	public UiString LicenseDisplayName =>
		Lease?.License == null                                        ? UiStrings.Global__No_License.UiString() :
		Lease.License.LicenseClass == LicenseClass.Trial              ? UiStrings.Global__Trial_License.UiString() :
		Lease.License.LicenseType  == LicenseType.Commercial          ? UiStrings.LicenseInformationViewModel__Commercial_License.UiString() :
		Lease.License.LicenseType  == LicenseType.Educational         ? UiStrings.LicenseInformationViewModel__Educational_License.UiString() :
		Lease.License.LicenseType  == LicenseType.Student             ? UiStrings.LicenseInformationViewModel__Student_License.UiString() :
		Lease.License.LicenseType  == LicenseType.Government          ? UiStrings.LicenseInformationViewModel__Government_License.UiString() :
		Lease.License.LicenseType  == LicenseType.Campus              ? UiStrings.LicenseInformationViewModel__Campus_License.UiString() :
		Lease.License.LicenseType  == LicenseType.TrialVersion        ? UiStrings.Global__Trial_License.UiString() :
		Lease.License.LicenseType  == LicenseType.TrainingEducational ? UiStrings.LicenseInformationViewModel__Training_License.UiString() :
		Lease.License.LicenseType  == LicenseType.Beta                ? UiStrings.LicenseInformationViewModel__Beta_License.UiString() :
		                                                                UiStrings.Global__No_License.UiString();


	public static readonly DependencyProperty LicenseExpirationDateProperty = DependencyProperty.Register(nameof(LicenseExpirationDate), typeof(DateTime), typeof(LicenseInformationViewModel), new PropertyMetadata(default(DateTime), LicenseExpirationDateChanged));
	public DateTime LicenseExpirationDate
	{
		get => (DateTime) GetValue(LicenseExpirationDateProperty);
		set => SetValue(LicenseExpirationDateProperty, value);
	}
	private static void LicenseExpirationDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		((LicenseInformationViewModel) d).LicenseExpirationDateChanged((DateTime) e.OldValue, (DateTime) e.NewValue);
	}
	private void LicenseExpirationDateChanged(DateTime oldValue, DateTime newValue)
	{
		OnPropertyChanged(nameof(LeaseExpirationText));
		OnPropertyChanged(nameof(LicenseExpirationText));
	}

	/// <summary>
	/// RemainingTrialDays, LicenseClass and HasExpired all feed LicenseExpirationText, so each
	/// change callback re-raises that text.
	/// </summary>
	public static readonly DependencyProperty RemainingTrialDaysProperty = DependencyProperty.Register(nameof(RemainingTrialDays), typeof(int), typeof(LicenseInformationViewModel), new PropertyMetadata(0, RemainingTrialDaysChanged));
	public int RemainingTrialDays
	{
		get => (int) GetValue(RemainingTrialDaysProperty);
		set => SetValue(RemainingTrialDaysProperty, value);
	}
	private static void RemainingTrialDaysChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		((LicenseInformationViewModel) d).OnPropertyChanged(nameof(LicenseExpirationText));
	}

	public static readonly DependencyProperty LicenseClassProperty = DependencyProperty.Register(nameof(LicenseClass), typeof(LicenseClass), typeof(LicenseInformationViewModel), new PropertyMetadata(LicenseClass.Unknown, LicenseClassChanged));
	public LicenseClass LicenseClass
	{
		get => (LicenseClass) GetValue(LicenseClassProperty);
		set => SetValue(LicenseClassProperty, value);
	}
	private static void LicenseClassChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		((LicenseInformationViewModel) d).OnPropertyChanged(nameof(LicenseExpirationText));
	}

	public static readonly DependencyProperty IsInGracePeriodProperty = DependencyProperty.Register(nameof(IsInGracePeriod), typeof(bool), typeof(LicenseInformationViewModel), new PropertyMetadata(false, IsInGracePeriodChanged));
	public bool IsInGracePeriod
	{
		get => (bool) GetValue(IsInGracePeriodProperty);
		set => SetValue(IsInGracePeriodProperty, value);
	}
	/// <summary>
	/// The callback reads both flags from the object rather than taking e.NewValue. This works
	/// because the new value is already stored when the callback runs, and it keeps HasExpired
	/// equal to grace OR restricted whichever flag changes.
	/// </summary>
	private static void IsInGracePeriodChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		var viewModel = (LicenseInformationViewModel) d;
		viewModel.HasExpired = viewModel.IsInGracePeriod || viewModel.IsInRestrictedMode;
	}

	public static readonly DependencyProperty IsInRestrictedModeProperty = DependencyProperty.Register(nameof(IsInRestrictedMode), typeof(bool), typeof(LicenseInformationViewModel), new PropertyMetadata(false, IsInRestrictedModeChanged));
	public bool IsInRestrictedMode
	{
		get => (bool) GetValue(IsInRestrictedModeProperty);
		set => SetValue(IsInRestrictedModeProperty, value);
	}
	private static void IsInRestrictedModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		var viewModel = (LicenseInformationViewModel) d;
		viewModel.HasExpired = viewModel.IsInGracePeriod || viewModel.IsInRestrictedMode;
	}

	/// <summary>
	/// HasExpired is not bound to the session. Only the two callbacks above set it, so writing it
	/// directly would be overwritten on the next flag change.
	/// </summary>
	public static readonly DependencyProperty HasExpiredProperty = DependencyProperty.Register(nameof(HasExpired), typeof(bool), typeof(LicenseInformationViewModel), new PropertyMetadata(false, HasExpiredChanged));
	public bool HasExpired
	{
		get => (bool) GetValue(HasExpiredProperty);
		set => SetValue(HasExpiredProperty, value);
	}
	private static void HasExpiredChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		((LicenseInformationViewModel) d).OnPropertyChanged(nameof(LicenseExpirationText));
	}

	public UiString LicenseExpirationText
	{
		get
		{
			// Order matters. A never-expiring license wins even when HasExpired is true. Among
			// expired states, one where only the lease lapsed gets the "expires on, but" wording
			// before the plain "expired on" case. Dates are converted to local time and shown as a
			// long date.
			var text =
				LicenseExpirationDate.IsNever() ?                    UiStrings.LicenseInformationViewModel__License_does_not_expire〳Period〵.UiString() :
				HasExpired && HasOnlyLeaseExpired() ?                string.Format(UiStrings.LicenseInformationViewModel__License_expires_on_〳0〵_but_it_is_no_longer, LicenseExpirationDate.ToLocalTime().ToLongDateString()).UiString() :
				HasExpired ?                                         string.Format(UiStrings.LicenseInformationViewModel__License_expired_on_〳0〵, LicenseExpirationDate.ToLocalTime().ToLongDateString()).UiString() :
				 /* not HasExpired && not LicenseExpirationDate.IsNever() */
				                                                      string.Format(UiStrings.LicenseInformationViewModel__License_expires_on_〳0〵〳Period〵, LicenseExpirationDate.ToLocalTime().ToLongDateString()).UiString();

			// RemainingTrialDays defaults to 0, so a Trial-class license with no value bound
			// still appends "0" remaining days. Negative values suppress the line.
			if (LicenseClass == LicenseClass.Trial && RemainingTrialDays >= 0)
			{
				text = ((string) text + "\n".NlsNeutral() + string.Format(UiStrings.LicenseInformationViewModel__Remaining_trial_days〳Colon〵_〳0〵〳Period〵, RemainingTrialDays)).UiString();
			}

			return text;
		}
	}

	/// <summary>
	/// Returns true when the license itself still stands, so the expired state comes from the lease
	/// alone. That covers no lease, a never-expiring license, a lease ending before the license, or
	/// a license date still in the future. Returns false without a license, or when the license
	/// date has passed and the lease runs to it or beyond.
	/// </summary>
	private bool HasOnlyLeaseExpired()
	{
		if (License == null)
		{
			return false;
		}

		if (Lease == null)
		{
			return true;
		}

		if (LicenseExpirationDate.IsNever())
		{
			return true;
		}

		// For example, a lease ending ten days before the license returns true here, whatever the
		// current time.
		if (Lease.ExpirationAt < LicenseExpirationDate)
		{
			return true;
		}

		// The date is compared with UtcNow and shown through ToLocalTime, so it is handled as a
		// UTC value. For example, a license that ended yesterday, with a lease lasting at least as
		// long, falls through to false.
		if (LicenseExpirationDate > DateTime.UtcNow)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// This is bound to Lease.ExpirationAt. It feeds LeaseExpirationText and the success message of
	/// the extend command.
	/// </summary>
	public static readonly DependencyProperty LeaseExpirationDateProperty = DependencyProperty.Register(nameof(LeaseExpirationDate), typeof(DateTime), typeof(LicenseInformationViewModel), new PropertyMetadata(default(DateTime), LeaseExpirationDateChanged));
	public DateTime LeaseExpirationDate
	{
		get => (DateTime) GetValue(LeaseExpirationDateProperty);
		set => SetValue(LeaseExpirationDateProperty, value);
	}
	private static void LeaseExpirationDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		((LicenseInformationViewModel) d).LeaseExpirationDateChanged((DateTime) e.OldValue, (DateTime) e.NewValue);
	}
	private void LeaseExpirationDateChanged(DateTime oldValue, DateTime newValue)
	{
		OnPropertyChanged(nameof(LeaseExpirationText));
	}

	/// <summary>
	/// The "f" format gives the long date plus a short time in the current culture, because lease
	/// times are shown to the minute.
	/// </summary>
	public UiString LeaseExpirationText => 
		LeaseExpirationDate.IsNever() ? UiStrings.LicenseInformationViewModel__Available_offline_indefinitely〳Period〵.UiString() : 
		string.Format(UiStrings.LicenseInformationViewModel__Available_offline_until_〳0〵〳Period〵, LeaseExpirationDate.ToLocalTime().ToString("f".NlsNeutral())).UiString();

	/// <summary>
	/// A restriction on the lease by the license owner takes precedence over the local registry
	/// setting. The registry decides only when the lease is not restricted.
	/// </summary>
	public UiString AIFeaturesText =>
		Lease.OperatingMode == LeaseOperatingMode.Restricted ?  UiStrings.Global__AI_features_disabled_by_license_owner〳Period〵.UiString() :
		RegistryHelper.AIFeaturesEnabled ?                      UiStrings.Global__AI_features_enabled〳Period〵.UiString() :
		/* !RegistryHelper.AIFeaturesEnabled */                 UiStrings.Global__AI_features_disabled〳Period〵.UiString();

	public static readonly DependencyProperty AvatarNameProperty = DependencyProperty.Register(nameof(AvatarName), typeof(string), typeof(LicenseInformationViewModel), new PropertyMetadata(null));
	public string AvatarName
	{
		get => (string) GetValue(AvatarNameProperty);
		set => SetValue(AvatarNameProperty, value);
	}

	public static readonly DependencyProperty AvatarPictureProperty = DependencyProperty.Register(nameof(AvatarPicture), typeof(string), typeof(LicenseInformationViewModel), new PropertyMetadata(null));
	public string AvatarPicture
	{
		get => (string) GetValue(AvatarPictureProperty);
		set => SetValue(AvatarPictureProperty, value);
	}

	public static readonly DependencyProperty AvatarInfoProperty = DependencyProperty.Register(nameof(AvatarInfo), typeof(string), typeof(LicenseInformationViewModel), new PropertyMetadata(null));
	public string AvatarInfo
	{
		get => (string) GetValue(AvatarInfoProperty);
		set => SetValue(AvatarInfoProperty, value);
	}

	public System.Windows.Input.ICommand SignOutAndRestartCommand { get; }
	/// <summary>
	/// The cast works on Session's runtime type. A null Session skips both steps. The caches are
	/// cleared before the restart is requested.
	/// </summary>
	private void SignOutAndRestart_Execute()
	{
		((ApplicationSession) Session)?.LicenseService?.LicenseManager?.ClearCaches();
		Session?.RestartApplication();
	}

	public System.Windows.Input.ICommand CopyToClipboardCommand { get; }
	private void CopyToClipboard_Execute()
	{
		var string2Copy = Lease.License.DisplayId;
		// The clipboard is cleared before the license display id is written.
		SecureClipboard.Clear();
		SecureClipboard.SetText(string2Copy);
	}

	public System.Windows.Input.ICommand SendEmailToOwnerCommand { get; }
	/// <summary>
	/// Returns quietly if the lease, pool, owner or email is missing or empty. Otherwise it opens
	/// the address as a mailto URL with the system handler.
	/// </summary>
	private void SendEmailToOwner_Execute()
	{
		var email = (Lease?.LicensePool?.Owner?.Email);
		if (string.IsNullOrEmpty(email))
		{
			return;
		}

		email = "mailto:".NlsNeutral() + email;
		StartExternalApplication.OpenFileOrUrl(email, false);
	}

	public System.Windows.Input.ICommand CheckUpdateLicenseCommand { get; }
	/// <summary>
	/// This passes 0 minutes to RenewLease, while ExtendLease_Click passes a computed span. Both
	/// map each status to a message, and Canceled shows nothing.
	/// </summary>
	private void CheckUpdateLicense_Execute()
	{
		// Session is copied into a local before the callback, so the renewal uses the session
		// present at click time. A null session makes the command do nothing.
		var session = Session;
		if (session == null)
		{
			return;
		}

		InteractionProvider.AccessUiService(uiService =>
		{
			switch (InAppLicensingUserInterface.RenewLease(session, uiService, 0))
			{
				case InAppLicensingUserInterface.RenewStatus.Success:
					uiService.Notify(UiStrings.LicenseInformationViewModel_AvatarInfoConverter__The_license_was_updated〳Period〵.UiString());
					break;
				case InAppLicensingUserInterface.RenewStatus.Offline:
					uiService.Warn(UiStrings.LicenseInformationViewModel_AvatarInfoConverter__Could_not_update_your_license_as_your_computer_is.UiString(), UiStrings.Global__Check_for_Updated_License.UiString());
					break;
				case InAppLicensingUserInterface.RenewStatus.Failed:
					uiService.Warn(UiStrings.LicenseInformationViewModel_AvatarInfoConverter__Failed_to_update_the_license〳Period〵.UiString(), UiStrings.Global__Check_for_Updated_License.UiString());
					break;
				case InAppLicensingUserInterface.RenewStatus.Canceled:
					break;
			}
		});
	}

	public int[] ExtendDaysOptions { get; }

	public static readonly DependencyProperty ExtendDaysProperty = DependencyProperty.Register(nameof(ExtendDays), typeof(int), typeof(LicenseInformationViewModel), new PropertyMetadata(0));
	public int ExtendDays
	{
		get => (int) GetValue(ExtendDaysProperty);
		set => SetValue(ExtendDaysProperty, value);
	}

	public System.Windows.Input.ICommand ExtendLeaseCommand { get; }
	private void ExtendLease_Click()
	{
		var session = Session;
		if (session == null)
		{
			return;
		}

		// ExtendDays goes through AtLeast(1) and is then scaled to minutes. For example, 14 days
		// gives 14 * 24 * 60 = 20160 minutes, and 30 gives 43200.
		var minutes = ExtendDays.AtLeast(1) * 24 * 60;
		InteractionProvider.AccessUiService(uiService =>
		{
			switch (InAppLicensingUserInterface.RenewLease(session, uiService, minutes))
			{
				case InAppLicensingUserInterface.RenewStatus.Success:
					// LeaseExpirationDate is read when the message is built, after RenewLease has
					// returned, so the message shows whatever lease date the bindings hold at that
					// moment.
					uiService.Notify(LeaseExpirationDate.IsNever()
						? UiStrings.LicenseInformationViewModel_AvatarInfoConverter__The_license_will_be_available_offline_forever〳Period〵.UiString()
						: string.Format(UiStrings.LicenseInformationViewModel_AvatarInfoConverter__Offline_license_availability_was_extended_until_〳0〵〳Period〵, LeaseExpirationDate.ToLocalTime().ToLongDateString()).UiString());
					break;
				case InAppLicensingUserInterface.RenewStatus.Offline:
					uiService.Warn(UiStrings.LicenseInformationViewModel_AvatarInfoConverter__License_offline_availability_could_not_be_extended_as_this.UiString(), UiStrings.Global__Offline_Availability.UiString());
					break;
				case InAppLicensingUserInterface.RenewStatus.Failed:
					uiService.Warn(UiStrings.LicenseInformationViewModel_AvatarInfoConverter__License_offline_availability_could_not_be_extended〳Period〵.UiString(), UiStrings.Global__Offline_Availability.UiString());
					break;
				case InAppLicensingUserInterface.RenewStatus.Canceled:
					break;
			}
		});
	}
	#endregion
}

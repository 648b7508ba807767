using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using Microsoft.Xaml.Behaviors;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.License.ViewModels;
using RENVETIX.ElsaTia.License.Views;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Licensing;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Converters;
using RENVETIX.ElsaTia.UI.Controls.Custom;
using RENVETIX.ElsaTia.UI.Controls.Web;

namespace RENVETIX.ElsaTia.License.Views
{
	public class LicenseOfflineControl : UserControl, IComponentConnector
	{
		private bool _contentLoaded;

		public LicenseOfflineControl()
		{
			InitializeComponent();
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Application.LoadComponent(this, new Uri("/Elsatia;component/license/views/licenseofflinecontrol.xaml", UriKind.Relative));
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		internal Delegate _CreateDelegate(Type delegateType, string handler)
		{
			return Delegate.CreateDelegate(delegateType, this, handler);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			_contentLoaded = true;
		}
	}
	public class LicenseThankYouControl : UserControl, IComponentConnector
	{
		private bool _contentLoaded;

		public LicenseThankYouControl()
		{
			InitializeComponent();
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Application.LoadComponent(this, new Uri("/Elsatia;component/license/views/licensethankyoucontrol.xaml", UriKind.Relative));
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		internal Delegate _CreateDelegate(Type delegateType, string handler)
		{
			return Delegate.CreateDelegate(delegateType, this, handler);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			_contentLoaded = true;
		}
	}
	public class LicenseValidateOfflineControl : UserControl, IComponentConnector
	{
		private bool _contentLoaded;

		public LicenseValidateOfflineControl()
		{
			InitializeComponent();
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Application.LoadComponent(this, new Uri("/Elsatia;component/license/views/licensevalidateofflinecontrol.xaml", UriKind.Relative));
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		internal Delegate _CreateDelegate(Type delegateType, string handler)
		{
			return Delegate.CreateDelegate(delegateType, this, handler);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			_contentLoaded = true;
		}
	}
	public class LicenseWarningControl : UserControl, IComponentConnector
	{
		private bool _contentLoaded;

		public LicenseWarningControl()
		{
			InitializeComponent();
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Application.LoadComponent(this, new Uri("/Elsatia;component/license/views/licensewarningcontrol.xaml", UriKind.Relative));
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		internal Delegate _CreateDelegate(Type delegateType, string handler)
		{
			return Delegate.CreateDelegate(delegateType, this, handler);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			_contentLoaded = true;
		}
	}
	public class LicenseWelcomeControl : UserControl, IComponentConnector
	{
		private bool _contentLoaded;

		public LicenseWelcomeControl()
		{
			InitializeComponent();
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Application.LoadComponent(this, new Uri("/Elsatia;component/license/views/licensewelcomecontrol.xaml", UriKind.Relative));
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		internal Delegate _CreateDelegate(Type delegateType, string handler)
		{
			return Delegate.CreateDelegate(delegateType, this, handler);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			_contentLoaded = true;
		}
	}
	public class LiceseAuthorizeCodeFlowPkceControl : UserControl, IComponentConnector
	{
		private DoubleAnimation Animation;

		internal WebViewBrowser LoginBrowser;

		internal Grid LoadingPlaceholder;

		private bool _contentLoaded;

		public LiceseAuthorizeCodeFlowPkceControl()
		{
			InitializeComponent();
		}

		private void Control_Loaded(object sender, RoutedEventArgs e)
		{
			LicenseAuthenticateCodeFlowPkceViewModel licenseAuthenticateCodeFlowPkceViewModel = base.DataContext as LicenseAuthenticateCodeFlowPkceViewModel;
			LoginBrowser.Navigate(licenseAuthenticateCodeFlowPkceViewModel.AuthenticationUri);
		}

		private void Failed(string failedReason)
		{
			base.Dispatcher.InvokeAsync(delegate
			{
				(base.DataContext as LicenseAuthenticateCodeFlowPkceViewModel).Failed(failedReason);
			});
		}

		private void LoginBrowser_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
		{
			if (e.IsSuccess)
			{
				base.Dispatcher.InvokeAsync(delegate
				{
					LoginBrowser.Visibility = Visibility.Visible;
					DoubleAnimation doubleAnimation = new DoubleAnimation(0.0, TimeSpan.FromSeconds(0.5));
					doubleAnimation.Completed += delegate
					{
						LoadingPlaceholder.Visibility = Visibility.Collapsed;
					};
					LoadingPlaceholder.BeginAnimation(UIElement.OpacityProperty, doubleAnimation);
					Animation = doubleAnimation;
					base.Dispatcher.InvokeAsync(() => LoginBrowser.Focus(), DispatcherPriority.Background);
				});
				return;
			}
			WebView2 webView = sender as WebView2;
			Uri source = ((webView != null) ? webView.Source : null);
			Failed($"Load Error {e.WebErrorStatus} : {source?.GetLeftPart(UriPartial.Path)}");
		}

		private void LoginBrowser_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
		{
			LoginBrowser.CoreWebView2.CookieManager.DeleteAllCookies();
			LoginBrowser.CoreWebView2.FrameNavigationCompleted += CoreWebView2_FrameNavigationCompleted;
		}

		private void CoreWebView2_FrameNavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
		{
			if (!e.HttpStatusCode.IsBetween(100, 399))
			{
				WebView2 webView = sender as WebView2;
				Uri source = ((webView != null) ? webView.Source : null);
				Failed($"HTTP {e.HttpStatusCode}: {source?.GetLeftPart(UriPartial.Path)}");
			}
		}

		private void LoginBrowser_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
		{
			Uri authorizationUri = new Uri(e.Uri);
			base.Dispatcher.InvokeAsync(delegate
			{
				if (Settings.RedirectUri.IsBaseOf(authorizationUri))
				{
					(base.DataContext as LicenseAuthenticateCodeFlowPkceViewModel).AuthenticationResponse(authorizationUri);
				}
			});
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Application.LoadComponent(this, new Uri("/Elsatia;component/license/views/liceseauthorizecodeflowpkcecontrol.xaml", UriKind.Relative));
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			switch (connectionId)
			{
			case 1:
				((LiceseAuthorizeCodeFlowPkceControl)target).Loaded += Control_Loaded;
				break;
			case 2:
			{
				LoginBrowser = (WebViewBrowser)target;
				LoginBrowser.NavigationStarting += LoginBrowser_NavigationStarting;
				LoginBrowser.NavigationCompleted += LoginBrowser_NavigationCompleted;
				LoginBrowser.CoreWebView2InitializationCompleted += LoginBrowser_CoreWebView2InitializationCompleted;
				break;
			}
			case 3:
				LoadingPlaceholder = (Grid)target;
				break;
			default:
				_contentLoaded = true;
				break;
			}
		}
	}
	public class MultiLicenseControl : UserControl, IComponentConnector
	{
		internal ListBox LicenseListBox;

		private bool _contentLoaded;

		public MultiLicenseControl()
		{
			InitializeComponent();
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			LicenseListBox.Focus();
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Application.LoadComponent(this, new Uri("/Elsatia;component/license/views/multilicensecontrol.xaml", UriKind.Relative));
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		internal Delegate _CreateDelegate(Type delegateType, string handler)
		{
			return Delegate.CreateDelegate(delegateType, this, handler);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			switch (connectionId)
			{
			case 1:
				((MultiLicenseControl)target).Loaded += UserControl_Loaded;
				break;
			case 2:
				LicenseListBox = (ListBox)target;
				break;
			default:
				_contentLoaded = true;
				break;
			}
		}
	}
	internal class PasswordBindBehavior : Behavior<PasswordBox>
	{
		public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register("Password", typeof(string), typeof(PasswordBindBehavior), new PropertyMetadata((object)null));

		public string Password
		{
			get
			{
				return (string)GetValue(PasswordProperty);
			}
			set
			{
				SetValue(PasswordProperty, value);
			}
		}

		protected override void OnAttached()
		{
			base.AssociatedObject.PasswordChanged += OnPasswordChanged;
			base.OnAttached();
		}

		private void OnPasswordChanged(object sender, RoutedEventArgs e)
		{
			Password = base.AssociatedObject?.Password;
		}
	}
	public class PleaseWaitControl : UserControl, IComponentConnector
	{
		private bool _contentLoaded;

		public PleaseWaitControl()
		{
			InitializeComponent();
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Application.LoadComponent(this, new Uri("/Elsatia;component/license/views/pleasewaitcontrol.xaml", UriKind.Relative));
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "8.0.10.0")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			_contentLoaded = true;
		}
	}
	[ContentProperty("InnerInlines")]
	public class TextBlockWithHyperlinks : BindableTextBlock
	{
		public static readonly DependencyProperty NavigateHyperlinkCommandProperty;

		private readonly TextBlock InnerTextBlock = new TextBlock();

		public InlineCollection InnerInlines => InnerTextBlock.Inlines;

		public ICommand NavigateHyperlinkCommand
		{
			get
			{
				return (ICommand)GetValue(NavigateHyperlinkCommandProperty);
			}
			set
			{
				SetValue(NavigateHyperlinkCommandProperty, value);
			}
		}

		public string Urls { get; set; }

		public static GenericCommand<Uri> OpenHyperLinkCommand { get; }

		static TextBlockWithHyperlinks()
		{
			OpenHyperLinkCommand = new GenericCommand<Uri>(OpenHyperLink_Execute);
			NavigateHyperlinkCommandProperty = DependencyProperty.Register("NavigateHyperlinkCommand", typeof(ICommand), typeof(TextBlockWithHyperlinks), new PropertyMetadata(OpenHyperLinkCommand));
		}

		private static void OpenHyperLink_Execute(Uri uri)
		{
			StartExternalApplication.OpenFileOrUrl(uri.ToString(), false);
		}

		public override void EndInit()
		{
			base.EndInit();
			string[] urls = (from url in (Urls ?? "").Split(';')
				select url.Trim() into url
				where !string.IsNullOrWhiteSpace(url)
				select url).ToArray();
			MultiBinding multiBinding = new MultiBinding
			{
				Converter = new TextToHyperlinkConverter()
			};
			TextBlock sourceTextBlock = (string.IsNullOrEmpty(InnerTextBlock.Text) ? ((TextBlock)this) : InnerTextBlock);
			multiBinding.Bindings.Add(sourceTextBlock.CreateBinding());
			multiBinding.Bindings.AddRange(from url in urls
				select url.CreateBinding());
			multiBinding.Bindings.Add(this.CreateBinding((TextBlockWithHyperlinks self) => self.NavigateHyperlinkCommand));
			BindingOperations.SetBinding(this, BindableTextBlock.InlineListProperty, multiBinding);
		}
	}
	internal class TitleConverter : IValueConverter
	{
		public static readonly TitleConverter Default = new TitleConverter();

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			BackendStage? currentLicensingStage = LicenseService.CurrentLicensingStage;
			if (currentLicensingStage.HasValue && currentLicensingStage.Value != BackendStage.Production)
			{
				string text = null;
				currentLicensingStage = LicenseService.CurrentLicensingStage;
				if (currentLicensingStage.HasValue)
				{
					switch (currentLicensingStage.GetValueOrDefault())
					{
					case BackendStage.Testing:
						text = "TESTING".NlsNeutral();
						break;
					case BackendStage.Staging:
						text = "STAGING".NlsNeutral();
						break;
					}
				}
				return $"{value} ({text})";
			}
			return value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
namespace RENVETIX.ElsaTia.License.ViewModels
{
	internal class InformOfflineViewModel : LicenseViewModel
	{
		public enum OutcomeEnum
		{
			Exit,
			ValidateOffline,
			Retry
		}

		public GenericCommand RetryCommand { get; }

		public GenericCommand ValidateOfflineCommand { get; }

		public GenericCommand ChangeSettingsCommand { get; }

		public OutcomeEnum Outcome { get; private set; } = OutcomeEnum.Exit;

		public InformOfflineViewModel(LicenseWindowViewModel parent, ModalUiOperation modalUiOperation)
			: base(parent, modalUiOperation)
		{
			Title = UiStringExtensions.UiString(UiStrings.InformOfflineViewModel__No_Internet_Connection);
			RetryCommand = new GenericCommand(Retry_Execute);
			ValidateOfflineCommand = new GenericCommand(ValidateOffline_Execute);
			ChangeSettingsCommand = new GenericCommand(ChangeSettings_Execute);
		}

		private void Retry_Execute()
		{
			Outcome = OutcomeEnum.Retry;
			ModalUiOperation.Complete();
		}

		private void ValidateOffline_Execute()
		{
			Outcome = OutcomeEnum.ValidateOffline;
			ModalUiOperation.Complete();
		}

		internal void ChangeSettings_Execute()
		{
			try
			{
				System.Diagnostics.Process.Start(new ProcessStartInfo("ms-settings:network-status".NlsNeutral())
				{
					UseShellExecute = true
				});
			}
			catch (Exception)
			{
				string messageBoxText = UiStringExtensions.UiString(UiStrings.InformOfflineViewModel__Failed_to_open_connection_settings〳Period〵);
				string caption = UiStringExtensions.UiString(UiStrings.Global__Change_Connection_Settings);
				MessageBox.Show(messageBoxText, caption, MessageBoxButton.OK, MessageBoxImage.Information);
			}
		}
	}
	internal class LicenseAuthenticateCodeFlowPkceViewModel : LicenseAuthenticateViewModel
	{
		internal Uri AuthenticationUri { get; }

		internal Uri AuthorizationResponseUri { get; private set; }

		internal bool HasFailed { get; private set; }

		internal string FailedReason { get; private set; }

		internal LicenseAuthenticateCodeFlowPkceViewModel(LicenseWindowViewModel parent, ModalUiOperation modalUiOperation, Uri authenticationUri)
			: base(parent, modalUiOperation)
		{
			AuthenticationUri = authenticationUri;
			Title = UiStringExtensions.UiString(UiStrings.Global__Login);
		}

		internal void AuthenticationResponse(Uri authorizationUri)
		{
			AuthorizationResponseUri = authorizationUri;
			ModalUiOperation.Complete();
		}

		internal void Failed(string failedReason)
		{
			HasFailed = true;
			FailedReason = failedReason;
			ModalUiOperation.Complete();
		}
	}
}

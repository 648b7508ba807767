using System;
using System.Reflection;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.Properties;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    public partial class AboutAtlasControl : DialogContentUserControl
    {
        /// <summary>
        /// Each of the five properties is registered with an empty-string default, so bindings show
        /// nothing rather than null until the constructor assigns a value.
        /// </summary>
        public static readonly DependencyProperty LicenseDataProperty = DependencyProperty.Register("LicenseData",
            typeof(string), typeof(AboutAtlasControl), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ProductProperty = DependencyProperty.Register("Product",
            typeof(string), typeof(AboutAtlasControl), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty CompanyProperty = DependencyProperty.Register("Company",
            typeof(string), typeof(AboutAtlasControl), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty CopyrightProperty = DependencyProperty.Register("Copyright",
            typeof(string), typeof(AboutAtlasControl), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty VersionProperty = DependencyProperty.Register("Version",
            typeof(string), typeof(AboutAtlasControl), new PropertyMetadata(string.Empty));

        private readonly IUiService Service;

        public AboutAtlasControl(IUiService service)
        {
            Service = service;
            GetAssemblyInfo();
            LicenseData = Properties.Resources.LICENSE;
            // Binding to itself lets the XAML refer to LicenseData, Product and the others by
            // plain path.
            DataContext = this;
            InitializeComponent();
        }

        private void GetAssemblyInfo()
        {
            var atts = this.GetAssemblyAttribute<AssemblyCompanyAttribute>();

            var company = atts == null ? "Contoso Research Ltd" : atts.Company;
            // The suffix is appended both to the attribute value and to the fallback name.
            company += ", a Cydavio company";
            Company = company;

            var productAtts = this.GetAssemblyAttribute<AssemblyProductAttribute>();
            Product = productAtts == null ? "ATLAS.ti".NlsNeutral() : productAtts.Product;

            var copyrightAtts = this.GetAssemblyAttribute<AssemblyCopyrightAttribute>();
            Copyright = copyrightAtts == null ? "ATLAS.ti".NlsNeutral() : copyrightAtts.Copyright;

            Version = ApplicationInformation.VersionString;
        }

        #region Properties

        public string LicenseData
        {
            get => (string)GetValue(LicenseDataProperty);
            set => SetValue(LicenseDataProperty, value);
        }

        public string Product
        {
            get => (string)GetValue(ProductProperty);
            set => SetValue(ProductProperty, value);
        }

        public string Company
        {
            get => (string)GetValue(CompanyProperty);
            set => SetValue(CompanyProperty, value);
        }

        public string Copyright
        {
            get => (string)GetValue(CopyrightProperty);
            set => SetValue(CopyrightProperty, value);
        }

        public string Version
        {
            get => (string)GetValue(VersionProperty);
            set => SetValue(VersionProperty, value);
        }

        #endregion

        private T GetAssemblyAttribute<T>() where T : Attribute
        {
            // Inherited attributes are included. When several match, only the first is returned,
            // and when none match the result is null, which the callers turn into fallbacks.
            var atts = GetAssembly().GetCustomAttributes(typeof(T), true);
            if (atts == null || atts.Length == 0) return null;

            return (T)atts[0];
        }

        private Assembly GetAssembly()
        {
            // GetEntryAssembly can return null, for instance when the process was started from
            // unmanaged code, hence the fallback to the assembly containing this code.
            var asm = Assembly.GetEntryAssembly();
            return asm ?? Assembly.GetExecutingAssembly();
        }
    }
}

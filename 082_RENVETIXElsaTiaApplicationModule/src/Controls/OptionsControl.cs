/*
 * Hosts the options view. It exposes a bindable Session value, reports the options help topic
 * through IItemWithHelp, and passes preference selection on to the PreferencesControl element
 * declared in its markup.
 */
using System;
using System.Windows;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Custom;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    public partial class OptionsControl : IItemWithHelp
    {
        public static readonly DependencyProperty SessionProperty = DependencyProperty.Register("Session", typeof (ProjectUiSession), typeof (OptionsControl), new PropertyMetadata(null));

        public OptionsControl()
        {
            InitializeComponent();
        }

        public ProjectUiSession Session
        {
            get { return (ProjectUiSession) GetValue(SessionProperty); }
            set { SetValue(SessionProperty, value); }
        }

        public String GetHelpTopic()
        {
            return RENVETIX.ElsaTia.Common.HelpIdHelper.OptionsId;
        }

        /// <summary>
        /// When groupName and itemName are omitted, they are passed on as null, so a caller can
        /// target just a category.
        /// </summary>
        public void SelectPreference(string categoryName, string groupName = null, string itemName = null)
        {
            PreferencesControl.SelectPreference(categoryName, groupName, itemName);
        }
    }
}

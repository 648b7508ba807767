/*
 * Wraps a LibraryUpgrade as a library-related warning whose default error text comes from the
 * localized UI string table.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Windows;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public class LibraryUpgradeWarning : LibraryRelatedWarning
    {
        /// <summary>
        /// Set only by the constructor, which stores the given upgrade as is, including null.
        /// </summary>
        public LibraryUpgrade LibraryUpgrade { get; private set; }

        public LibraryUpgradeWarning(LibraryUpgrade upgrade)
        {
            LibraryUpgrade = upgrade;
        }
        public override UiString DefaultErrorText
        {
            get
            {
                return RENVETIX.ElsaTia.I18N.I18N.UiStrings.LibraryUpgradeWarning__get_DefaultErrorText.UiString();
            }
        }
    }
}

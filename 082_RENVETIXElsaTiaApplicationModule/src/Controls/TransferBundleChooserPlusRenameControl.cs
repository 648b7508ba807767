/*
 * Variant of the bundle chooser that enables renaming and shows the project name rename group when
 * asked.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    using System.Windows;

    public class TransferBundleChooserPlusRenameControl : TransferBundleChooserControl
    {
        public override bool SupportsRename => true;

        protected override void ShowRenameControls()
        {
            ProjectNameRenameGroup.Visibility = Visibility.Visible;
        }
    }
}

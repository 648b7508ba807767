/*
 * The dialog body shows at most one explanatory text block, and the blocked text wins over the
 * feature text when both flags are set.
 */
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.OpenAI;

public partial class EnableDisableAIFeatureDialog : UserControl
{
    public EnableDisableAIFeatureDialog( bool aiBlocked, bool isFeature )
    {
        InitializeComponent();
        if ( aiBlocked )
        {
            AIBlockedTextBlock.Visibility = System.Windows.Visibility.Visible;

        }
        else if ( isFeature )
        {
            FeaturesTextBlock.Visibility = System.Windows.Visibility.Visible;
        }
    }
}

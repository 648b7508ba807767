/*
 * Pairs a symmetric or asymmetric flag with a localized caption and a small icon. The constructor
 * derives both once from the flag, and nothing recomputes them afterwards.
 */
using RENVETIX.ElsaTia.I18N;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Resources;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    public class LineTypeItem
    {
        #region Public Constructors

        public LineTypeItem(bool symmetric)
        {
            IsSymmetric = symmetric;
            // SetValues reads IsSymmetric, so it must run after the flag is assigned; called
            // earlier, every item would be treated as asymmetric.
            SetValues();
        }

        #endregion Public Constructors

        #region Public Properties

        public string LineType { get; private set; }

        public bool IsSymmetric { get; }

        public BitmapSource LineTypeIcon { get; private set; }

        #endregion Public Properties

        #region Private Methods

        private void SetValues()
        {
            // The two cases differ only in which caption string and which icon path they load.
            if (IsSymmetric)
            {
                LineType = UiStrings.Global__Symmetric.UiString();
                LineTypeIcon = LoadIcon("UI/Misc/LongBoth".NlsNeutral());
            }
            else
            {
                LineType = UiStrings.Global__Asymmetric.UiString();
                LineTypeIcon = LoadIcon("UI/Misc/LongLeftRight".NlsNeutral());
            }
        }

        private BitmapSource LoadIcon(string iconName) => IconLoader.GetImageSource(Size.Small, iconName);

        #endregion Private Methods
    }
}

/*
 * Reports the content size of a memo's medium, both as a display converter and as a static helper.
 * Convert casts the bound value to Memo, which gives null for any other type, and passes it to
 * GetMediumSize.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using System;
using System.Globalization;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.ApplicationModule.Managers.Memos.Converters
{
    public class MemoDataSizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return GetMediumSize(value as Memo);
        }

        /// <summary>
        /// Each missing link yields 0: a null entity, a non-memo, no medium, or no current content
        /// handle. So a memo whose current handle reports 2048 returns 2048, while an empty medium
        /// and a missing one both return 0.
        /// </summary>
        public static long GetMediumSize(Entity entity)
        {
            // Verify entity
            if (entity is null) return 0;

            // Verify memo
            if (entity is not Memo memo) return 0;

            // Initialize parameters
            long result = 0;

            // initialize parameters
            Medium medium = ((Source)memo).Medium;

            // If medium exists
            if (medium is not null)
            {
                // Get content handle
                MediaContentHandle currentHandle = medium.CurrentContentHandle;

                // If handle exists
                if (currentHandle is not null) result = currentHandle.ContentsSize;
            }

            // Return result
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

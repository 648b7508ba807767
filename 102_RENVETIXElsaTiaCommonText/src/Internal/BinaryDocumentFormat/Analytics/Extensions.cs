/*
 * Treats a range as valid exactly when its start is non-negative.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics
{
    static class Extensions
    {
        public static bool IsValid(this Range self) => self.Start >= 0;
    }
}

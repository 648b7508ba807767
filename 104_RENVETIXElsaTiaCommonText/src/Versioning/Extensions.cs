/*
 * Gives a RelativePosition a short text name; any value other than AtStart prints as AtEnd.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Text.Versioning
{
    internal static class Extensions
    {
        public static String PrintString(this RelativePosition self)
        {
            return self == RelativePosition.AtStart ? "AtStart" : "AtEnd";
        }
    }
}

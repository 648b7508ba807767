using RENVETIX.ElsaTia.Common;
using System;

namespace RENVETIX.ElsaTia.CoreFramework
{
    /// <summary>
    /// Represents a unique fixed predefined instance without further details.
    /// </summary>
    public class UniqueNamedKey
    {
        public string Name { get; }


        public UniqueNamedKey(string name)
        {
            Name = name;
        }


        public override String ToString()
        {
            // A null Name prints as the neutral text "(Unnamed)"; "A" prints as "(A)".
            return "(" + (Name ?? "Unnamed".NlsNeutral()) + ")";
        }
    }
}

// Stand-in for the obfuscation tool's attribute: the obfuscator, which runs after the build and
// leaves the names of marked types and members as they are, isn't available here. The attribute
// carries no logic; the tool only looks for it by name.
using System;

namespace RENVETIX.ElsaTia.Core.Common
{
    /// <summary>
    /// Marks a type or member whose names the obfuscator must keep, for instance because they are
    /// mapped to database columns or read by reflection. Partial types may carry it on more than one
    /// of their parts.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
    public sealed class InternalDoNotObfuscateAttribute : Attribute
    {
    }
}

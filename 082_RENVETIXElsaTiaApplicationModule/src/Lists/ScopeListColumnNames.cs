/*
 * Fixed column names for scope lists; column lookups must use these exact strings.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    internal static class ScopeListColumnNames
    {
        public const string HierarchyColorIconAndName = @"HierarchyColorIconAndName";
        public const string Name = @"Name";
    }
}

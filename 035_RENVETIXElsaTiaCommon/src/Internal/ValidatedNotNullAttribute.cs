using System;

namespace RENVETIX.ElsaTia.Common.Internal {
    /// <summary>
    /// When applied to a method argument, indicates that method will not run
    /// if argument is null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false)]
    internal sealed class ValidatedNotNullAttribute : Attribute { }
}

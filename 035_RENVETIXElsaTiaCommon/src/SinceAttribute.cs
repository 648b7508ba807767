using System;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// Marks a parameter (or member) with the program version since which it is taken.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public sealed class SinceAttribute : Attribute
    {
        /// <summary>
        /// Marks the target as taken since <paramref name="version"/>.
        /// </summary>
        public SinceAttribute(string version)
        {
            Version = version;
        }

        /// <summary>
        /// The program version, e.g. "8.0.0".
        /// </summary>
        public string Version { get; }
    }
}

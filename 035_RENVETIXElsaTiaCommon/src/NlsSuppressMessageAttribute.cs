using System;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// Suppresses a message of a code analysis rule (globalization, WPF analyzers) for the marked
    /// code, like <see cref="System.Diagnostics.CodeAnalysis.SuppressMessageAttribute"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class NlsSuppressMessageAttribute : Attribute
    {
        /// <summary>
        /// Suppresses the rule <paramref name="checkId"/> of <paramref name="category"/>.
        /// </summary>
        public NlsSuppressMessageAttribute(string category, string checkId)
        {
            Category = category;
            CheckId = checkId;
        }

        /// <summary>
        /// The category of the suppressed rule.
        /// </summary>
        public string Category { get; }

        /// <summary>
        /// The identifier of the suppressed rule.
        /// </summary>
        public string CheckId { get; }
    }
}

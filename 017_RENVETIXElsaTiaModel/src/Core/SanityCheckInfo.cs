/*
 * Records the outcome of a sanity check together with when it ran and the application version that
 * created the record. The factory methods stamp Valid or Invalid with the current local time,
 * while the parameterless constructor yields an Unknown result dated DateTime.MinValue.
 */
using System;
using System.CodeDom.Compiler;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.Core
{
    /// <summary>
    /// Persisted information about sanity check
    /// </summary>
    [InternalDoNotObfuscate]
    public class SanityCheckInfo
    {
        #region Static helpers

        public static SanityCheckInfo NewValid()
        {
            return new SanityCheckInfo(SanityCheckResultState.Valid);
        }

        public static SanityCheckInfo NewInValid()
        {
            return new SanityCheckInfo(SanityCheckResultState.Invalid);
        }

        #endregion

        /// <summary>
        /// Last time a sanity check has been run
        /// </summary>
        public DateTime LastRun { get; private set; }

        /// <summary>
        /// Last result of a sanity check
        /// </summary>
        public SanityCheckResultState ResultState { get; private set; }

        /// <summary>
        /// Taken from ApplicationInformation.VersionString at construction, whichever constructor
        /// is used.
        /// </summary>
        public string ProgramVersion { get; private set; }

        public SanityCheckInfo()
            : this(SanityCheckResultState.Unknown, DateTime.MinValue)
        {
        }

        public SanityCheckInfo(SanityCheckResultState state, DateTime timestamp)
        {
            this.ResultState = state;
            this.LastRun = timestamp;
            this.ProgramVersion = ApplicationInformation.VersionString;
        }

        /// <summary>
        /// Uses DateTime.Now, so the timestamp is local time rather than UTC.
        /// </summary>
        public SanityCheckInfo(SanityCheckResultState state)
            : this(state, DateTime.Now)
        {
        }

        /// <summary>
        /// True only for the Unknown state, as left by the parameterless constructor unless a
        /// caller passes Unknown explicitly.
        /// </summary>
        public bool IsUnknown
        {
            get { return ResultState == SanityCheckResultState.Unknown; }
        }
    }
}

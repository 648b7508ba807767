/*
 * Immutable stamp of one library version, holding the version Guid, a timestamp, and the user,
 * machine and OS platform behind it. The constructor marked for Newtonsoft.Json rebuilds every
 * value from serialized data. The shorter constructor takes the remaining three values from the
 * current process environment.
 */
using System;
using Newtonsoft.Json;


namespace RENVETIX.ElsaTia.Common.ShareCloud.Internal.Implementations
{
    internal sealed class UpdateInfo
    {
        public Guid Version { get; }
        public DateTime DateTime { get; }

        public string UserName { get; }
        public string MachineName { get; }
        public string Platform { get; }

        [JsonConstructor]

        public UpdateInfo(
            Guid version, DateTime dateTime, string userName, string machineName, string platform
        )
        {
            Version     = version;
            DateTime    = dateTime;
            UserName    = userName;
            MachineName = machineName;
            Platform    = platform;
        }

        public UpdateInfo(Guid version, DateTime dateTime)
        {
            Version     = version;
            DateTime    = dateTime;
            UserName    = Environment.UserName;
            MachineName = Environment.MachineName;
            Platform    = Environment.OSVersion.Platform.ToString();
        }

        /// <summary>
        /// Converts the stored timestamp to local time only for display and leaves the stored value
        /// unchanged.
        /// </summary>
        public override string ToString() => $"{Version} - {DateTime.ToLocalTime()}, user: {UserName}, machine: {MachineName}, platform: {Platform}";
    }
}

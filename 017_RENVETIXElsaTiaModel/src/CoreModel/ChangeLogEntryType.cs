/*
 * Kinds of change log entry: Creation is 0 and Modification follows as 1.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
    [InternalDoNotObfuscate]
    public enum ChangeLogEntryType
    {
        Creation = 0, Modification
    }
}

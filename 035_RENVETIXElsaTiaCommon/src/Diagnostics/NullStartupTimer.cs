/*
 * An IStartupTimer that records nothing, with one shared Default instance for callers that need a
 * timer but no timing output.
 */
namespace RENVETIX.ElsaTia.Common.Diagnostics;

public class NullStartupTimer : IStartupTimer
{

    public static readonly NullStartupTimer Default = new();

    public void Enter(string className, string methodName)
    {
        //Intentionally left blank
    }

    public void Completed(string className, string methodName, string section)
    {
        //Intentionally left blank
    }
}

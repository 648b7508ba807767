/*
 * Timestamps startup steps and hands each one to a subclass's Log, together with the time since
 * the timer was created and since the previous step. Enter logs "Class.Method" and Completed logs
 * "Class.Method.Section".
 */
using System.Runtime.Versioning;
using System;

namespace RENVETIX.ElsaTia.Common.Diagnostics;

public abstract class StartupTimer : IStartupTimer
{
    protected const string Dot = ".";

    readonly DateTimeOffset Start = DateTimeOffset.Now;

    DateTimeOffset Last = DateTimeOffset.Now;

    protected StartupTimer()
    {
    }

    protected abstract void Log(string prefix, string txt, DateTimeOffset now, double millisecondsSinceFirstEvent, double millisecondsSinceLastEvent);

    public void Enter(string className, string methodName)
    {
        Log("Enter: ", className + Dot + methodName);
    }

    public void Completed(string className, string methodName, string section)
    {
        Log("Completed: ", className + Dot + methodName + Dot + section);
    }

    private void Log(string prefix, string txt)
    {
        var now = DateTimeOffset.Now;
        double millisecondsSinceFirstEvent = now.Subtract(Start).TotalMilliseconds;
        double millisecondsSinceLastEvent = now.Subtract(Last).TotalMilliseconds;
        // Example: an Enter 100 ms after creation reports 100 and 100; a Completed at 250 ms then
        // reports 250 and 150.
        Last = now;
        Log(prefix, txt, now, millisecondsSinceFirstEvent, millisecondsSinceLastEvent);
    }
}

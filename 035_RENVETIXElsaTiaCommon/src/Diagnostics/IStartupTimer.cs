namespace RENVETIX.ElsaTia.Common.Diagnostics
{
    /// <summary>
    /// Records entry into and completion of named startup sections, identified by class and method
    /// names.
    /// </summary>
    public interface IStartupTimer
    {
        void Enter(string className, string methodName);

        void Completed(string className, string methodName, string section);
    }
}

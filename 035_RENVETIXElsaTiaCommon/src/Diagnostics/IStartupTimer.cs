using System;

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

        /// <summary>
        /// Enters the method now and records its completion (section "Exit") when the returned
        /// object is disposed, so that a using block times the whole method.
        /// </summary>
        IDisposable EnterExclusive(string className, string methodName)
        {
            Enter(className, methodName);
            return new ExitOnDispose(this, className, methodName);
        }

        private sealed class ExitOnDispose : IDisposable
        {
            private readonly IStartupTimer Timer;
            private readonly string ClassName;
            private readonly string MethodName;
            private bool Disposed;

            public ExitOnDispose(IStartupTimer timer, string className, string methodName)
            {
                Timer = timer;
                ClassName = className;
                MethodName = methodName;
            }

            public void Dispose()
            {
                if (Disposed)
                    return;

                Disposed = true;
                Timer.Completed(ClassName, MethodName, "Exit");
            }
        }
    }
}

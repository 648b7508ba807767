namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics.Tracer
{
    /// <summary>
    /// A breakpoint on traced calls: the Tracer stops in the debugger when a call of the interface
    /// matches. A null method name or argument text matches every call.
    /// </summary>
    public class Break
    {
        public Break(Interface interfaceName, string methodName, string args)
        {
            Interface = interfaceName;
            MethodName = methodName;
            Args = args;
        }

        public Interface Interface { get; }

        public string MethodName { get; }

        public string Args { get; }

        /// <summary>
        /// True when the call is of this interface and, where they are given, of this method and with
        /// this argument text.
        /// </summary>
        public bool ShouldBreak(Interface interfaceName, string methodName, string args)
        {
            if (interfaceName != Interface) return false;
            if (MethodName != null && MethodName != methodName) return false;
            if (Args != null && Args != args) return false;
            return true;
        }
    }
}

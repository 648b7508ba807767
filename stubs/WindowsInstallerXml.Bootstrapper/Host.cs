// Stand-in for the installer engine's API: the real engine, which loads the installer's user
// interface and hosts it, isn't available here. Only the members that part 055 calls.
using System;
using System.Reflection;

namespace Microsoft.Tools.WindowsInstallerXml.Bootstrapper
{
    /// <summary>
    /// Names the class of an assembly that the engine loads as the installer's user interface.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class BootstrapperApplicationAttribute : Attribute
    {
        public BootstrapperApplicationAttribute(Type bootstrapperApplicationType)
        {
            BootstrapperApplicationType = bootstrapperApplicationType;
        }

        public Type BootstrapperApplicationType { get; }
    }

    /// <summary>
    /// The engine's side of loading the user interface: it finds the class that the assembly names
    /// with <see cref="BootstrapperApplicationAttribute"/>, creates it, hands it the command line
    /// and runs it.
    /// </summary>
    public static class Host
    {
        /// <summary>
        /// Creates the user interface of <paramref name="assembly"/> with <paramref name="command"/>;
        /// throws when the assembly names none.
        /// </summary>
        public static BootstrapperApplication Load(Assembly assembly, Command command)
        {
            var attribute = assembly.GetCustomAttribute<BootstrapperApplicationAttribute>()
                ?? throw new InvalidOperationException("The assembly " + assembly.GetName().Name + " names no bootstrapper application.");

            var application = (BootstrapperApplication)Activator.CreateInstance(attribute.BootstrapperApplicationType);
            application.Command = command ?? new Command();
            return application;
        }

        /// <summary>
        /// Runs the user interface; it returns when the user interface has finished.
        /// </summary>
        public static void Run(BootstrapperApplication application)
        {
            application.Run();
        }
    }
}

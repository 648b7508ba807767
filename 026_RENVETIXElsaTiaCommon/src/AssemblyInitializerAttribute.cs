/*
 * Lets an assembly name types whose static constructors must run once that assembly is in the
 * process. Activate hooks the AppDomain's AssemblyLoad event and then sweeps the assemblies
 * already loaded. Both paths go through InitializeAssembly, which reads each
 * AssemblyInitializerAttribute on an assembly and forces its type's class constructor. The runtime
 * runs a class constructor at most once, so an assembly reached by both the sweep and the event
 * still initializes each type only once.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using NLog;
using RENVETIX.ElsaTia.Common.Internal;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// AllowMultiple lets one assembly declare several initializer types, and InitializeAssembly
    /// runs every one of them.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class AssemblyInitializerAttribute : Attribute
    {
        #region ////////////////  Instance Members  ////////////////

        #region // public ===============================================================================

        /// <summary>
        /// A name that resolves nowhere throws InvalidOperationException when the attribute is
        /// instantiated, which is when GetCustomAttributes reads it.
        /// </summary>
        public AssemblyInitializerAttribute([ValidatedNotNull] string typeName) : 
            this(GetType(typeName) ?? throw new InvalidOperationException($"Could not find type for '{typeName}'"))
        {
        }

        public AssemblyInitializerAttribute([ValidatedNotNull] Type type)
        {
            Contract.RequiresNotNull(type, nameof(type));
            this._Type = type;
        }

        public Type Type => this._Type;

        // ------------------------------------------
        private static int IsActivated = 0;

        public static void Activate()
        {
            // CompareExchange moves the flag from 0 to 1 atomically. Only the first caller gets 0
            // back and goes on, so repeated or concurrent calls never subscribe the handler twice.
            if (Interlocked.CompareExchange(ref IsActivated, 1, 0) != 0)
                 return;

            // The handler is attached before the sweep, so an assembly that loads while the loop
            // runs is still seen.
            AppDomain.CurrentDomain.AssemblyLoad += AssemblyInitializer;

            // initialize all assemblies that are already loaded, 
            // including the entry assembly that has not yet been loaded but is our current one.
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                InitializeAssembly(assembly);
        }

        private static void AssemblyInitializer(object? sender, AssemblyLoadEventArgs args)
        {
            InitializeAssembly(args.LoadedAssembly);
        }

        // ------------------------------------------
        public static void InitializeAssembly(Assembly assembly)
        {
            // IsSingleFile is computed once, when this type is initialized. It is true only if
            // every assembly loaded at that moment has an empty Location or a manifest module
            // named "<Unknown>".
            if (IsSingleFile)
            {
                throw new ApplicationException("This application is running as a single-file executable and AssemblyInitializerAttribute is not supported.");
            }

            foreach (AssemblyInitializerAttribute attribute in assembly.GetCustomAttributes(typeof(AssemblyInitializerAttribute), false))
            {
                // An exception thrown by the forced class constructor surfaces here as
                // TypeInitializationException.
                RuntimeHelpers.RunClassConstructor(attribute.Type.TypeHandle);
            }
        }

        #endregion // ==========================================================================

        #endregion /////////////  Instance Members  ////////////////

        #region ////////////////  Static Members  ////////////////

        // -------------------------------
        private readonly Type _Type;

        // -------------------------------
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        // -------------------------------
        private static Type? GetType(string typeName)
        {
            // Given a name without an assembly qualifier, Type.GetType looks in the calling
            // assembly and the core library.
            var type = Type.GetType(typeName);
            if (type != null)
                return type;
            // The first loaded assembly that holds a type with this full name wins. If none does,
            // the method returns null, and the string constructor turns that into an exception.
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = assembly.GetType(typeName);
                if (type != null)
                    return type;
            }
            return null;
        }

        // -------------------------------
        private static readonly bool IsSingleFile = AppDomain.CurrentDomain.GetAssemblies().All(loadedAssembly => 
            string.IsNullOrEmpty(loadedAssembly.Location) || 
            loadedAssembly.ManifestModule.Name.Equals("<Unknown>", StringComparison.OrdinalIgnoreCase));

        #endregion /////////////  Static Members  ////////////////
    }

}

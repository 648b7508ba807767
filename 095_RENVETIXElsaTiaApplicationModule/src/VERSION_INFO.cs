using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyVersion("9.1.3")]

using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// The program's assembly names its XAML namespaces with System.Xaml's XmlnsDefinition attribute
/// (the behaviours' stand-in also with XmlnsPrefix),
/// and a ResourceManager reads the assembly's attributes when it starts (for the neutral resources
/// language). WPF's System.Xaml does not load on this runtime (the runtime pack's image is built for
/// Windows), so the tests answer for it with an assembly that holds only these attributes' types:
/// enough to read past the attributes (as the start's initializer walk does), which no test uses.
/// </summary>
internal static class XamlAttributeTypes
{
	private static Assembly _systemXaml;

	[ModuleInitializer]
	internal static void Register()
	{
		AppDomain.CurrentDomain.AssemblyResolve += (_, args) =>
			new AssemblyName(args.Name).Name == "System.Xaml" ? _systemXaml ??= Define(new AssemblyName(args.Name)) : null;
	}

	private static Assembly Define(AssemblyName name)
	{
		var assembly = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName(name.Name) { Version = name.Version }, AssemblyBuilderAccess.Run);
		var module = assembly.DefineDynamicModule(name.Name!);
		foreach (var typeName in new[] { "System.Windows.Markup.XmlnsDefinitionAttribute", "System.Windows.Markup.XmlnsPrefixAttribute" })
		{
			var type = module.DefineType(typeName, TypeAttributes.Public | TypeAttributes.Sealed, typeof(Attribute));
			var constructor = type.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, new[] { typeof(string), typeof(string) });
			var il = constructor.GetILGenerator();
			il.Emit(OpCodes.Ldarg_0);
			il.Emit(OpCodes.Call, typeof(Attribute).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes)!);
			il.Emit(OpCodes.Ret);
			type.CreateType();
		}
		return assembly;
	}
}

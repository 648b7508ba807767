using System;
using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("RENVETIX.ElsaTia.MsHtml")]
[assembly: AssemblyDescription("Processes HTML via the Microsoft HTML COM object.")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Software Ltd.")]
[assembly: AssemblyProduct("RENVETIX.ElsaTia.MsHtml")]
[assembly: AssemblyCopyright("Copyright © Example Software Ltd. 2010")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: Guid("3050f28c-98b5-11cf-bb82-00aa00bdce0b")]
[assembly: ImportedFromTypeLib("MSHTML")]
[assembly: TypeLibVersion(4, 0)]
[assembly: AssemblyVersionAttribute("4.0.0.0")]
[assembly: ComCompatibleVersionAttribute(4, 0, 0, 0)]

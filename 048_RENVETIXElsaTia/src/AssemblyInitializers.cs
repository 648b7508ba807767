using RENVETIX.ElsaTia.Common;

// The parts were assemblies of their own, each naming its initializer in its AssemblyInfo; built as one
// program, its assembly names them all. Program.StartupApplication calls AssemblyInitializerAttribute.Activate(),
// which runs their static constructors in this order: Common's first (logging, maintenance service, event bus),
// then telemetry (it reads the maintenance service), then the other parts.
[assembly: AssemblyInitializer(typeof(RENVETIX.ElsaTia.Common.AssemblyInitializer))]
[assembly: AssemblyInitializer(typeof(RENVETIX.ElsaTia.Common.Telemetry.AssemblyInitializer))]
[assembly: AssemblyInitializer(typeof(RENVETIX.ElsaTia.ApplicationModules.Analysis.AssemblyInitializer))]
[assembly: AssemblyInitializer(typeof(RENVETIX.ElsaTia.Model.BusinessModel.AssemblyInitializer))]
[assembly: AssemblyInitializer(typeof(RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.AssemblyInitializer))]
[assembly: AssemblyInitializer(typeof(RENVETIX.ElsaTia.AsposeExtensions.AssemblyInitializer))]
[assembly: AssemblyInitializer(typeof(RENVETIX.ElsaTia.Common.ShareCloud.AssemblyInitializer))]
[assembly: AssemblyInitializer(typeof(RENVETIX.ElsaTia.BusinessFramework.Text.AssemblyInitializer))]
[assembly: AssemblyInitializer(typeof(RENVETIX.ElsaTia.Common.TextAnalysis.AssemblyInitializer))]

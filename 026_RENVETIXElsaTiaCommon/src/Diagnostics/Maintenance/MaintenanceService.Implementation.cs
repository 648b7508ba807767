/*
 * Builds a maintenance tree when constructed. The root holds a group of runtime facts, a child
 * group with one editable property per environment variable, and a group of sample properties and
 * commands. Values are exposed as getter delegates, so memory use and up time are computed on each
 * read, while the other facts are captured once. Other code reaches the tree through
 * GetOrAddNodeGroup, which searches the whole subtree by title before creating a group. It can
 * also park objects in a type-keyed switchboard for later retrieval.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using NLog;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;

internal sealed class MaintenanceService : IMaintenanceService, ISingletonService
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Depends only on whether the global instance is set, not on this object.
    /// </summary>
    public static bool IsActive => IMaintenanceService.Global != null;

    
    public INodeGroup RootNodeGroup { get; }
    /// <summary>
    /// Keyed by the Type argument the caller passes, not by T. It is a plain dictionary with no
    /// lock.
    /// </summary>
    private readonly Dictionary<Type, object> switchboard = new();

    /// <summary>
    /// Taken at type initialization, so up time is measured from then rather than from process
    /// start.
    /// </summary>
    private static readonly DateTime Started = DateTime.Now;


    internal MaintenanceService()
    {
        // The root has no parent and is attached nowhere; later groups become its children through
        // the NodeGroup constructor.
        RootNodeGroup = new NodeGroup(null, "👷Maintenance", "General maintenance information");

        AddMaintenanceProperties(RootNodeGroup);
        AddEnvironmentVariables(RootNodeGroup);

        AddExamples(RootNodeGroup);
    }

    private static void AddMaintenanceProperties(INodeGroup nodeGroup)
    {
        
        // The version falls back from the entry assembly to the executing assembly, and then to
        // "Unknown". When there is no entry assembly, the executing assembly is used for both
        // steps.
        string applicationVersion = Assembly.GetExecutingAssembly().GetName().Version?.ToString() ?? "Unknown";
        Assembly executingAssembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
        applicationVersion = executingAssembly.GetName().Version?.ToString() ?? applicationVersion;

        string architecture = RuntimeInformation.ProcessArchitecture switch
                              {
                                  Architecture.X86 => "x86",
                                  Architecture.X64 => "x86_64",
                                  Architecture.Arm => "ARM",
                                  Architecture.Arm64 => "ARM64",
                                  _ => "Unknown"
                              };
        // MainModule can be null, in which case the path shows as "Unknown".
        string executablePath = System.Diagnostics.Process.GetCurrentProcess().MainModule?.FileName ?? "Unknown";
        string dotnetVersion = RuntimeInformation.FrameworkDescription;

        // Operating system and stage are fixed strings, not detected. Up time is formatted as
        // days.hours:minutes:seconds, so 1 day, 2 h, 3 min, 4 s shows as "1.2:03:04".
        nodeGroup
            .AddProperty("Operating System",      () => "Windows")
            .AddProperty("CPU architecture",      () => architecture)
            .AddProperty(".NET Version",          () => dotnetVersion)
            .AddProperty("Application Path",      () => executablePath)
            .AddProperty("Application Version",   () => applicationVersion)
            .AddProperty("Built for Stage",       () => "Production")
            .AddProperty("Allocated memory",      () => GC.GetTotalMemory(false).ToHumanReadableByteSize())
            .AddProperty("Up time",               () => (DateTime.Now - Started).ToString(@"d\.h\:mm\:ss"));
    }


    private static void AddEnvironmentVariables(INodeGroup parentNodeGroup)
    {
        // A snapshot taken at construction, so variables created later are not listed. Empty names
        // are skipped, and names are ordered with the default string comparer.
        var variableNames = Environment.GetEnvironmentVariables()
                                       .Keys.Cast<string>()
                                       .Where(key => key.Length > 0)
                                       .Order();

        var variables = parentNodeGroup.AddNodeGroup("🏞\uFE0FEnvironment Variables", "Environment variables can only be set in the current process.");
        foreach (string key in variableNames)
        {
            variables.AddProperty(
                key,
                getValue: () => Environment.GetEnvironmentVariable(key) ?? "null",
                setValue: newValue =>
                          {
                              // Non-string or empty input is ignored, so this setter cannot remove
                              // a variable. Changes affect only the current process.
                              if (newValue is string value && value.Length > 0)
                              {
                                  Environment.SetEnvironmentVariable(key, value);
                              }
                          }
            );
        }
    }

    /// <summary>
    /// Searches the whole subtree depth-first, not just direct children, so a deeper group with the
    /// same title is returned instead of a new child being created.
    /// </summary>
    public INodeGroup GetOrAddNodeGroup(INodeGroup parent, string title, string? description = null) => NodeGroup.GetNodeGroup(parent, title) ?? parent.AddNodeGroup(title, description);

    public INodeGroup GetOrAddNodeGroup(string title, string? description = null) => GetOrAddNodeGroup(RootNodeGroup, title, description);

    private static void AddExamples(INodeGroup nodeGroup)
    {
        // These captured locals are the shared state behind the getter and setter closures below.
        var exampleStringValue = "Hello world";

        var celestials = new List<string> { "Sun", "Moon", "Earth", "Mars", "Jupiter", "Saturn", "Uranus", "Neptune" };
        int selectedCelestial = 0;

        nodeGroup.AddNodeGroup("🐞Examples", "Examples for properties and commands usage")
                 .AddProperty("Example Property", () => "Read-only Example")
                 .AddCommand("Example One-click command", _ => "Predefined command result")
                 .AddNodeGroup("Properties")
                 .AddProperty("Hello World",
                              () => exampleStringValue,
                              o =>
                              {
                                  if (o is string s && s.Length > 0)
                                  {
                                      exampleStringValue = s;
                                  }
                              })
                 .AddProperty("Celestials",
                              () => celestials[selectedCelestial],
                              o =>
                              {
                                  // Only names in the list are accepted; the stored index drives
                                  // the getter, so "Mars" becomes 3.
                                  if (o is string s && s.Length > 0 && celestials.Contains(s))
                                  {
                                      selectedCelestial = celestials.IndexOf(s);
                                  }
                              },
                              new ValidValues(celestials.ToArray()))
                 .AddProperty("What's up?", () => DateTime.Now.ToString("HH:mm:ss"))
                 .Up()
                 .AddNodeGroup("Commands")
                 .AddCommand("Say Hi!", _ => "Hi!")
                 .AddCommand("Huge answer", _ => "We are uncovering better ways of developing\r\n" +
                                                 "software by doing it and helping others do it.\r\n" +
                                                 "Through this work we have come to value:\r\n" +
                                                 "\r\n" +
                                                 "Individuals and interactions over processes and tools\r\n" +
                                                 "Working software over comprehensive documentation\r\n" +
                                                 "Customer collaboration over contract negotiation\r\n" +
                                                 "Responding to change over following a plan\r\n" +
                                                 "\r\n" +
                                                 "That is, while there is value in the items on\r\n" +
                                                 "the right, we value the items on the left more.\r\n")
                 .AddCommand("Hello ...", s => $"Hello {s}", ValidValues.NonEmpty, "Choose a name to greet")
                 .AddCommand("Pick a celestial", s => $"You picked {s}", new ValidValues(celestials.ToArray()))
                 .AddCommand("1, 2 or 3", s => $"You picked {s}", new ValidValues(s => int.TryParse(s, out int i) && i is > 0 and < 4), "A number between 1 and 3")
            ;
    }

    /// <summary>
    /// A second store for the same type replaces the first.
    /// </summary>
    public void StoreOnSwitchboard<T>(Type componentType, T component) where T : class => switchboard[componentType] = component;


    /// <summary>
    /// Returns null both when nothing is stored and when the stored object is not a T.
    /// </summary>
    public T? RetrieveFromSwitchboard<T>(Type componentType) where T : class => switchboard.TryGetValue(componentType, out object? component) ? component as T : null;
}

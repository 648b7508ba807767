using System.Collections.Concurrent;
using RENVETIX.ElsaTia.Common.Configuration;
using RENVETIX.ElsaTia.Common.Services;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;

/// <summary>
/// An async command with an optional list of allowed parameter values and a description shown in
/// the GUI.
/// </summary>
public readonly record struct CommandMethod(Func<string, Task<string?>> Command, ValidValues? ValidValues = null, string? ParameterDescription = null)
{
}

public interface IMaintenanceService : ISingletonService
{
    // Node groups are the nodes visible in the web GUI for the maintenance service. They can have properties and commands.
    INodeGroup RootNodeGroup { get; }
    /// <summary>
    /// Returns an existing group with the same title instead of creating a second one. This
    /// overload works at the top level.
    /// </summary>
    INodeGroup GetOrAddNodeGroup(string title, string? description = null);
    INodeGroup GetOrAddNodeGroup(INodeGroup parent, string title, string? description = null);

    /// <summary>
    /// Stores one component per componentType, which RetrieveFromSwitchboard can later return, or
    /// null if absent.
    /// </summary>
    void StoreOnSwitchboard<T>(Type componentType, T component) where T : class;

    T? RetrieveFromSwitchboard<T>(Type componentType) where T : class;

    /// <summary>
    /// Null when no maintenance service is registered; logging setup checks this to decide whether
    /// to add the memory buffer and nodes.
    /// </summary>
    static IMaintenanceService? Global => ServiceRegistry.Global.GetSingletonService<IMaintenanceService>();
}

/// <summary>
/// Group in the maintenance service node tree.
/// Node groups are the nodes visible in the web GUI for the maintenance service.
/// They can have properties and commands.
/// </summary>
public interface INodeGroup
{
    string Title { get; }

    string SortableTitle { get; }

    string? Description { get; }

    /// <summary>
    /// Properties have name, value and optional validValues. The validValues are used in the web GUI and can be any object.
    /// If the valid values are the only parameter for command, then the value should be the only valid values item.
    /// </summary>
    IDictionary<string, PropertyAccessor> Properties { get; }
    IDictionary<string, CommandMethod> Commands { get; }

    /// <summary>
    /// False both when Children is null and when it is empty.
    /// </summary>
    bool HasChildren => Children?.Count > 0;

    INodeGroup? Parent { get; }

    IList<INodeGroup>? Children { get; }

    INodeGroup AddNodeGroup(string title, string? description = null);

    /// <summary>
    /// Returns the group itself, so calls can be chained. A property without setValue is read-only.
    /// </summary>
    INodeGroup AddProperty(string name, Func<object?> getValue, Action<object?>? setValue = null, ValidValues? validValues = null);

    /// <summary>
    /// Add a command to the node group.
    /// </summary>
    /// <param name="name">The name of the command.</param>
    /// <param name="command">The command method. The parameter is an optional value for the command, sent from the web GUI.
    /// The return value is shown in a dialog in the web GUI.</param>
    /// <param name="validValues">An optional list of valid values for the parameter. If the valid values are the only parameter for command,
    /// then the list should contain the valid values.</param>
    /// <param name="parameterDescription">Optional command parameter description.</param>
    INodeGroup AddCommand(string name,
                          Func<string, string?> command,
                          ValidValues? validValues = null,
                          string? parameterDescription = null);

    /// <summary>
    /// Add an async command to the node group.
    /// </summary>
    /// <param name="name">The name of the command.</param>
    /// <param name="command">The async command method. The parameter is an optional value for the command, sent from the web GUI.</param>
    /// <param name="validValues">An optional list of valid values for the parameter. If the valid values are the only parameter for command,
    /// then the list should contain the valid values.</param>
    /// <param name="parameterDescription">Optional command parameter description.</param>
    /// <returns>The node group itself.</returns>
    INodeGroup AddCommandAsync(string name,
                               Func<string, Task<string?>> command,
                               ValidValues? validValues = null,
                               string? parameterDescription = null);

    // Methods below are for internal use only
    INodeGroup RemoveCommand(string name);
    /// <summary>
    /// At the root this returns the node itself, so chains of Up calls never give null.
    /// </summary>
    INodeGroup Up() => Parent ?? this;
}

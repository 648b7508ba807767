/*
 * Defines the maintenance tree. Each node holds named properties (a getter, an optional setter and
 * optional allowed values) and named commands. ValidValues checks input either against a fixed
 * list or a predicate. A NodeGroup attaches itself to its parent when constructed, and children
 * stay sorted by their title with non-alphanumerics removed. The property, command and child
 * collections stay null until their first add. Synchronous commands are wrapped to run on the
 * thread pool, so every command is stored in async form.
 */
using System.Text.RegularExpressions;
using System.Diagnostics.CodeAnalysis;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;

public readonly record struct PropertyAccessor(Func<object?> GetValue, Action<object?>? SetValue, ValidValues? ValidValues = null)
{
    public bool IsReadOnly => SetValue == null;
}

public class ValidValues
{
    public static ValidValues Any { get; } = new(_ => true);
    public static ValidValues NonEmpty { get; } = new(s => !string.IsNullOrEmpty(s));
    /// <summary>
    /// "Positive" here includes zero: "0" passes and "-1" fails.
    /// </summary>
    public static ValidValues PositiveInteger { get; } = new(s => int.TryParse(s, out var i) && i >= 0);
    public static ValidValues PositiveLong { get; } = new(s => long.TryParse(s, out var i) && i >= 0);
    public static ValidValues PositiveFloat { get; } = new(s => float.TryParse(s, out float f) && f >= 0);
    public static ValidValues PositiveDouble { get; } = new(s => double.TryParse(s, out var d) && d >= 0);

    private readonly Func<string,bool>?  IsValidFunction;
    public  IList<string>                Values { get; }

    public ValidValues(params string[] values)
    {
        Values = values;
        IsValidFunction = null;
    }
    
    public ValidValues(Func<string, bool> isValidFunction)
    {
        Values = [];
        IsValidFunction = isValidFunction;
    }
    
    /// <summary>
    /// A predicate, when present, decides alone and receives null unchanged. Otherwise the value
    /// must appear in the list.
    /// </summary>
    public bool IsValid(string? value) => IsValidFunction?.Invoke(value!) ?? Values.Contains(value);
}

internal sealed partial class NodeGroup : INodeGroup
{
    public string Title          { get; }
    public string SortableTitle  { get; }
    public string? Description   { get; }

    public IDictionary<string, PropertyAccessor>? Properties { get; private set; }
    public IDictionary<string, CommandMethod>?    Commands   { get; private set; }
    public IList<INodeGroup>?                     Children   { get; private set; }
    
    public INodeGroup? Parent { get; }


    public NodeGroup(INodeGroup? parent, string title, string? description)
    {
        Parent      = parent;
        Title       = title;
        // Removes every character outside ASCII letters and digits, spaces included, so
        // "🐞Examples" becomes "Examples" and "Say Hi!" becomes "SayHi".
        SortableTitle = NoEmojisRegex().Replace(title, string.Empty);
        Description = description;

        // Only a NodeGroup parent records the child; a null parent or another INodeGroup
        // implementation leaves the node unattached.
        switch (parent)
        {
            case NodeGroup group:
                group.AddChild(this);
                break;
        }
    }

    private void AddChild(INodeGroup nodeGroup)
    {
        // The list is re-sorted ordinally after each add, so uppercase sorts before lowercase:
        // "Zeta" comes before "alpha".
        Children       ??= new List<INodeGroup>();
        Children.Add(nodeGroup);
        ((List<INodeGroup>)Children).Sort((a, b) => string.Compare(a.SortableTitle, b.SortableTitle, StringComparison.Ordinal));
    }

    public INodeGroup AddNodeGroup(string title, string? description = null) => new NodeGroup(this, title, description);

    public INodeGroup AddProperty(string name, Func<object?> getValue, Action<object?>? setValue = null, ValidValues? validValues = null)
    {
        Properties                   ??= new Dictionary<string, PropertyAccessor>();
        // Adding the same name again replaces the earlier property.
        Properties[name] =  new PropertyAccessor(getValue, setValue, validValues);
        return this;
    }

    public INodeGroup AddCommand(string name, Func<string, string> command, ValidValues? validValues = null, string? parameterDescription = null)
    {
        // Task.Run makes any exception from the command surface through the returned task.
        return AddCommandAsync(name,
                               parameter => Task.Run(() => command.Invoke(parameter)),
                               validValues,
                               parameterDescription);
    }

    public INodeGroup AddCommandAsync(string name, Func<string, Task<string>> command, ValidValues? validValues = null, string? parameterDescription = null)
    {
        Commands                                ??= new Dictionary<string, CommandMethod>();
        Commands[name]           = new CommandMethod(command, validValues, parameterDescription);
        return this;
    }

    public INodeGroup RemoveCommand(string name)
    {
        // Creates an empty dictionary even when only removing.
        Commands ??= new Dictionary<string, CommandMethod>();

        if (Commands.ContainsKey(name))
        {
            Commands.Remove(name);
        }

        return this;
    }
    
    /// <summary>
    /// Preorder depth-first search in sorted child order that returns the first exact,
    /// case-sensitive title match, emojis included. The starting node itself is never compared.
    /// </summary>
    public static INodeGroup? GetNodeGroup(INodeGroup nodeGroup, string title)
    {
        // iterate over children recursively
        if (nodeGroup.Children == null)
        {
            return null;
        }

        foreach (var child in nodeGroup.Children)
        {
            if (child.Title == title)
            {
                return child;
            }
            var result = GetNodeGroup(child, title);
            if (result != null)
            {
                return result;
            }
        }
        return null;
    }
    
    [GeneratedRegex("[^a-zA-Z0-9]")]
    private static partial Regex NoEmojisRegex();


}

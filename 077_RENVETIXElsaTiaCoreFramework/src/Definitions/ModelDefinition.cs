/*
 * Holds a model's class definitions and indexes them for lookup by name or CLR type. A subclass
 * fills the list handed out by the constructor and then calls FinalizeInitialization, which
 * finalizes each class and builds both maps. Until then both GetClass overloads find nothing.
 */
using RENVETIX.ElsaTia.Common;
using System;
using System.Collections.Frozen;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.CoreFramework.Definitions;

/// <summary>
/// Model Definition: Description of a host-specific model
/// </summary>
public abstract class ModelDefinition
{
    #region Public Properties

    /// <summary>
    /// Contained Classes (read-only view)
    /// </summary>
    public IReadOnlyList<ClassDefinition> Classes { get; }

    #endregion Public Properties

    #region Private Fields

    /// <summary>
    /// Map of Class Name to Class
    /// </summary>
    private readonly Dictionary<string, ClassDefinition> NameMap = new Dictionary<string, ClassDefinition>(StringComparer.Ordinal);

    private readonly Dictionary<Type, ClassDefinition> TypeMap = new Dictionary<Type, ClassDefinition>();

    #endregion Private Fields

    #region Constructor

    protected ModelDefinition(out List<ClassDefinition> classes)
    {
        classes = new List<ClassDefinition>();
        // Classes is a read-only wrapper over the same list, so classes the subclass adds later
        // become visible through it.
        Classes = classes.AsReadOnly();
    }

    protected void FinalizeInitialization()
    {
        foreach (var @class in Classes)
        {
            @class.FinalizeInitialization();
            // Each class is reachable under both its short and its full name, compared ordinally
            // and case-sensitively. Dictionary.Add throws on any repeated name or type, including
            // on a second call of this method.
            NameMap.Add(@class.ClassName, @class);
            NameMap.Add(@class.FullName, @class);
            TypeMap.Add(@class.Type, @class);
        }
    }

    #endregion Constructor

    #region Public Methods

    /// <summary>
    /// Get Class by Name
    /// </summary>
    public ClassDefinition? GetClass(string name, bool throwExceptionIfMissing = true)
    {
        var classDefinition = NameMap.GetValueOrDefault(name);

        // With throwExceptionIfMissing set to false, a miss returns null instead of throwing.
        if (classDefinition == null && throwExceptionIfMissing)
            throw new ArgumentOutOfRangeException(nameof(name));

        return classDefinition;
    }

    /// <summary>
    /// Get Class by Type
    /// </summary>
    public ClassDefinition? GetClass(Type type, bool throwExceptionIfMissing = true)
    {
        var classDefinition = TypeMap.GetValueOrDefault(type);

        if (classDefinition == null && throwExceptionIfMissing)
            throw new ArgumentOutOfRangeException(nameof(type));

        return classDefinition;
    }

    #endregion Public Methods
}

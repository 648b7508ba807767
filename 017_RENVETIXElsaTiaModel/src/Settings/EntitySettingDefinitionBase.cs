using System;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Settings;

/// <summary>
/// Common base of the settings that refer to project library objects (single and array); holds the
/// setting's Id.
/// </summary>
public abstract class EntitySettingDefinitionBase<TEntity>(Guid id)
    where TEntity : ProjectLibraryObject
{
    /// <summary>
    /// The setting's Id, as given to the definition.
    /// </summary>
    public Guid Id { get; } = id;
}

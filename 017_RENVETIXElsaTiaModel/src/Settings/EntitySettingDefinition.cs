/*
 * Declares a single-entity setting for ProjectLibraryObject types; behaviour is inherited from
 * EntitySettingDefinitionBase.
 */
using System;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Settings;

public sealed class EntitySettingDefinition<TEntity>(Guid id) : EntitySettingDefinitionBase<TEntity>(id)
    where TEntity : ProjectLibraryObject
{
}

/*
 * Declares an array setting of ProjectLibraryObject entities; all behaviour comes from
 * EntitySettingDefinitionBase.
 */
using RENVETIX.ElsaTia.Model.Core;
using System;

namespace RENVETIX.ElsaTia.Model.Settings;

public sealed class EntityArraySettingDefinition<TEntity>(Guid id) : EntitySettingDefinitionBase<TEntity>(id)
    where TEntity : ProjectLibraryObject
{
}

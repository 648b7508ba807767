/*
 * Minimum contract of a model object: a Guid identity and its ClassDefinition.
 */
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using System;

namespace RENVETIX.ElsaTia.CoreFramework.Model
{
    public interface IModelObject
    {
        Guid Id { get; }
        ClassDefinition Definition { get; }
    }
}

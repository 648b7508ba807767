/*
 * The public side of an application setting exposes only its Guid id; the internal side gets,
 * sets, removes and checks the value for an ApplicationSession.
 */
using RENVETIX.ElsaTia.Model.Core;
using System;

namespace RENVETIX.ElsaTia.Model.Settings
{
    public interface IApplicationSettingDefinition<TValue>
    {
        Guid Id { get; }
    }

    internal interface IApplicationSettingDefinitionInternal<TValue> : IApplicationSettingDefinition<TValue>
    {
        TValue GetValue(ApplicationSession session);

        void SetValue(ApplicationSession session, TValue value);

        void RemoveValue(ApplicationSession session);

        bool HasValue(ApplicationSession session);
    }
}

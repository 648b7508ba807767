/*
 * A setting's serialized bytes alongside its live value, its ValueState and a settable serializer
 * function.
 */
using System;

namespace RENVETIX.ElsaTia.Model.Settings
{
    public interface ISettingValue
    {
        byte[] SettingValue { get; }
        object CurrentValue { get; set; }
        ValueState ValueState { get; set; }
        Func<ISettingValue, byte[]> Serializer { get; set; }
    }
}

/*
 * Contract for telemetry items that report when they were created.
 */
namespace RENVETIX.ElsaTia.Common.Telemetry.Implementations;

using System;

public interface ITrack
{
    DateTime CreationDateTime { get; }
}

/*
 * Disposable contract for preview access that exposes only the media length, as a MediaFoundation
 * Time.
 */
using System;
using System.Collections.Concurrent;

using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Generation;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview;

public interface IPreviewAccessor : IDisposable
{
    MediaFoundation.Time Length { get; }
}

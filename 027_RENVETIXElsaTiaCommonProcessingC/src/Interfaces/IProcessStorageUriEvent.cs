/*
 * Event contract exposing a single storage URI.
 */
using System;
namespace RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;

public interface IProcessStorageUriEvent
{
  public Uri StorageUri { get; }
}

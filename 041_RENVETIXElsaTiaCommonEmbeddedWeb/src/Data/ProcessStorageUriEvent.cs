using System;
using RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;

namespace RENVETIX.ElsaTia.Common.EmbeddedWebServer.Data;

/// <summary>
/// Asks the processing cloud's subscribers to process the request stored at a location.
/// </summary>
public sealed record ProcessStorageUriEvent(Uri StorageUri) : IProcessStorageUriEvent;

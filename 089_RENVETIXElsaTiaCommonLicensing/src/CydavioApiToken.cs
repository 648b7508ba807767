using System;

namespace RENVETIX.ElsaTia.Common.Licensing;

/// <summary>
/// Token obtained from the Cydavio API via the <see cref="CydavioTokenService"/>. Wraps the token value
/// and its expiration time.
/// </summary>
public readonly record struct CydavioApiToken(string Token, DateTime ExpiresAtUtc);

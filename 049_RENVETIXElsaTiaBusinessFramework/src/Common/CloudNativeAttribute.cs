using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model;
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;

/// <summary>
/// Outside unit tests, handlers carrying this mark are dispatched remotely.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class CloudNativeAttribute : Attribute
{
}

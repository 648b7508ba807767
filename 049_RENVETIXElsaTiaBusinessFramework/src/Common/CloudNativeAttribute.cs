/*
 * Marks action methods for remote dispatch outside unit tests; when such a method runs locally, it
 * sets IsCloudNative.
 */
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;

[AttributeUsage(AttributeTargets.Method)]
public class CloudNativeAttribute : Attribute
{
}

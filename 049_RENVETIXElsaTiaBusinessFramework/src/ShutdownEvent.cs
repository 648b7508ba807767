/*
 * A readonly record struct without fields; all instances compare equal.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer;

public readonly record struct ShutdownEvent();

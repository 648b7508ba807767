/*
 * Holds a replaceable factory for system reports; CreateSystemReport returns null until SetFactory
 * supplies a factory, and again after SetFactory is passed null.
 */
using System;
namespace RENVETIX.ElsaTia.Common.Diagnostics;

public static class SystemReportFactory
{

    private static Func<ISystemReport>? Factory;

    public static ISystemReport? CreateSystemReport()
    {
        return Factory?.Invoke();
    }

    public static void SetFactory(Func<ISystemReport>? factory)
    {
        Factory = factory;
    }

}

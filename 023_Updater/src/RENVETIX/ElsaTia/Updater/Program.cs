using RENVETIX.ElsaTia.Common;
using System;
using Sentry.Protocol;

namespace RENVETIX.ElsaTia.Updater
{
    class Program
    {
        [STAThread]
        internal static void Main(String[] args)
        {
            App.Main(args);
        }
    }
}

/*
 * Entry point that forwards its arguments unchanged to App.Main.
 */
using RENVETIX.ElsaTia.Common;
using System;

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

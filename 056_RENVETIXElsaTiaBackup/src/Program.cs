/*
 * Entry point that only forwards the command-line arguments to App.Main, running on an STA thread.
 */
using System;
using System.Windows;

namespace RENVETIX.ElsaTia.Backup
{
    internal class Program
    {
        [STAThread]
        internal static void Main(string[] args)
        {
            RENVETIX.ElsaTia.Backup.App.Main(args);
        }
    }
}

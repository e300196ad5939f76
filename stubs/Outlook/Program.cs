// Stand-in for Microsoft Outlook, which can't be had here (see the README).
// As a process (outlook.exe):
//   outlook.exe /importprf <file>   creates the profile that the PRF file describes
//   outlook.exe /profile <name>     imports a pending PRF (ImportPRF set, First-Run absent) as
//                                   Outlook does at its start, then keeps running until it is
//                                   killed, and ends by itself after LIFETIME_SECONDS
// Every start creates Software\Microsoft\Office\14.0\Outlook\Setup when it is missing.
// In process, OutlookApplication (ProgId Outlook.Application) stands in for Outlook's objects.
using System;
using System.Threading;

namespace OutlookStandIn
{
    static class Program
    {
        private const int LIFETIME_SECONDS = 100;

        [STAThread]
        static int Main(string[] args)
        {
            Profiles.EnsureSetupKey();

            if (args.Length == 2 && string.Equals(args[0], "/importprf", StringComparison.OrdinalIgnoreCase))
            {
                Console.WriteLine("profile created: " + Profiles.ImportPrf(args[1]));
                return 0;
            }

            if (args.Length >= 2 && string.Equals(args[0], "/profile", StringComparison.OrdinalIgnoreCase))
            {
                Profiles.ImportPendingPrf();
                Thread.Sleep(TimeSpan.FromSeconds(LIFETIME_SECONDS));
            }
            return 0;
        }
    }
}

// 010: start the auto-loader on two add-in folders and run its raised events until Enter or a timeout.
using System;
using System.Threading;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using Autodesk.ExchangeStore;

namespace Example
{
    static partial class Program
    {
        [Verb("autoloader", "<current-user folder> <all-users folder> [seconds]: watches both folders for .addin files and, at any depth, PackageContents.xml files")]
        static int AutoLoader(string[] args)
        {
            if (args.Length < 2) { Console.WriteLine("autoloader needs two folders"); return 1; }
            var uiControlled = new UIControlledApplication();
            // Both folders are set before the add-in starts, because its OnStartup receives this
            // same controlled application.
            uiControlled.ControlledApplication.CurrentUserAddinsLocation = args[0];
            uiControlled.ControlledApplication.AllUsersAddinsLocation = args[1];
            // The same folders serve as the app-store bundle folders.
            PackageContentsParser.CurrUserFolder = args[0];
            PackageContentsParser.AllUserFolder = args[1];
            var app = new UIApplication(uiControlled.ControlledApplication.Application);
            // Each load request raised on the application is printed.
            app.LoadRequested += what => Console.WriteLine("load " + what);

            var addIn = CreateStartClass<IExternalApplication>("AutoLoader", "AutoLoader.AutoLoader");
            Console.WriteLine("OnStartup: " + addIn.OnStartup(uiControlled));
            int journalSeen = 0;
            // With seconds given, the loop ends at that time; otherwise the end is
            // DateTime.MaxValue, and only Enter stops it.
            DateTime end = args.Length > 2 ? DateTime.Now.AddSeconds(double.Parse(args[2])) : DateTime.MaxValue;
            bool enter = false;
            if (args.Length <= 2)
                new Thread(() => { Console.ReadLine(); enter = true; }) { IsBackground = true }.Start();
            while (DateTime.Now < end && !enter)
            {
                // Every 100 ms, pending external events run against app, and journal lines from
                // journalSeen onward are printed, so each line appears once.
                ExternalEvent.RunPending(app);
                while (journalSeen < Application.JournalLines.Count)
                    Console.WriteLine("journal " + Application.JournalLines[journalSeen++]);
                Thread.Sleep(100);
            }
            // Shutdown gets the same controlled application that startup was given.
            Console.WriteLine("OnShutdown: " + addIn.OnShutdown(uiControlled));
            return 0;
        }
    }
}

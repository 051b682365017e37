/*
 * Command-line entry that parses the arguments, checks that the command name, model path, server
 * and destination are given, optionally sets the accelerator, and then asks the data storage
 * client to create the file from the central model on the server. It returns 1 after printing the
 * usage, 2 after printing an exception's message, and 0 on success.
 */
using System;
using System.Reflection;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using DataStorageClient;

namespace Autodesk.RevitServer.Enterprise.ToolCommand
{
   public static class Program
   {
      private const string Usage =
         "Usage: createLocalRvt <central model path> -s <host server> [-a <accelerator>] -d <destination file> [-u <user>] [-l] [-o]\n" +
         "   -l  create a local model (a model of its own beside the central model)\n" +
         "   -o  overwrite the destination file";

      public static int Main(string[] args)
      {
         // The user defaults to the logged-on user's name; "-u" with no following value sets it to
         // null.
         string modelPath = null, server = null, accelerator = null, destination = null, user = Environment.UserName;
         bool createLocal = false, overwrite = false;
         // Starts at 1 because args[0] must be the command name, which is checked after the loop.
         for (int i = 1; i < args.Length; i++)
         {
            // The look-ahead is null at the end of the list, so a trailing "-s" or "-d" leaves
            // that value null and fails the check below.
            string value = i + 1 < args.Length ? args[i + 1] : null;
            switch (args[i])
            {
               case "-s": server = value; i++; break;
               case "-a": accelerator = value; i++; break;
               case "-d": destination = value; i++; break;
               case "-u": user = value; i++; break;
               case "-l": createLocal = true; break;
               case "-o": overwrite = true; break;
               // A bare argument is taken only while no model path is set; a second bare argument,
               // or an unknown one that starts with "-", clears it again, so "a b" ends with no
               // model path and the usage is printed.
               default: modelPath = modelPath == null && !args[i].StartsWith("-") ? args[i] : null; break;
            }
         }
         if (args.Length == 0 || args[0] != "createLocalRvt" || modelPath == null || string.IsNullOrEmpty(server) || string.IsNullOrEmpty(destination))
         {
            Console.WriteLine(VersionInfo.GetUsagePreamble(Assembly.GetExecutingAssembly()));
            Console.WriteLine(Usage);
            return 1;
         }

         try
         {
            if (accelerator != null)
            {
               ServerInfo.SetCurrentRevitServerAccelerator(null, accelerator);
            }
            DataStorageToolClient.CreateRvtFileFromCentralModel(new ModelLocation(server, modelPath, ModelLocationType.Server), destination, user, string.Empty, createLocal, overwrite);
            Console.WriteLine("Created " + destination);
            return 0;
         }
         catch (Exception e)
         {
            Console.WriteLine(e.Message);
            return 2;
         }
      }
   }
}

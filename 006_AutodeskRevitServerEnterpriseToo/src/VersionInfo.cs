using System;
using System.Reflection;

namespace Autodesk.RevitServer.Enterprise.ToolCommand
{
   internal class VersionInfo
   {
      internal static string GetUsagePreamble(Assembly assembly)
      {
         // A null assembly gives just "\n", because both helpers return empty strings.
         return GetAppNameAndVersion(assembly) + "\n" + GetCopyright(assembly);
      }

      private static string GetAppNameAndVersion(Assembly assembly)
      {
         if (assembly == null)
         {
            return String.Empty;
         }

         AssemblyName AssemblyName = assembly.GetName();

         try
         {
            AssemblyFileVersionAttribute FileVersionInfo = assembly.GetCustomAttribute<AssemblyFileVersionAttribute>();

            if (FileVersionInfo != null)
            {
               return AssemblyName.Name + " " + FileVersionInfo.Version;
            }
            else
            {
               return AssemblyName.Name + " " + AssemblyName.Version;
            }
         }
         catch (Exception)
         {
            // If the attribute lookup throws, the name and assembly version are still reported.
            return AssemblyName.Name + " " + AssemblyName.Version;
         }
      }

      private static string GetCopyright(Assembly assembly)
      {
         if (assembly == null)
         {
            return String.Empty;
         }

         try
         {
            AssemblyCopyrightAttribute Atr = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>();
            return Atr == null ? String.Empty : Atr.Copyright;
         }
         catch (Exception)
         {
            return String.Empty;
         }
      }
   }
}

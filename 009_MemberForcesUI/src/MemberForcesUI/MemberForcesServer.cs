using System;
using System.Collections.Generic;
using System.Diagnostics;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Windows.Interop;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB.Structure;

namespace MemberForcesUI
{
   /// <summary>
   ///    Implementation of member forces client interface
   /// </summary>
    class MemberForcesServer : IMemberForcesServer
    {
      private static readonly string REVIT_COMMAND_ID = "STRUCTURAL_MEMBER_FORCES";

        /// <summary>
        /// A boolean property indicating whether we are in test mode or not.
        /// </summary>
        public Boolean Test { get; set; }
        /// <summary>
        /// Provide the server ID.
        /// </summary>
        /// <returns>Server ID.</returns>
        public Guid GetServerId()
        {
            return new Guid("A97444AA-AF8D-4A1E-AF1F-FA7B77B368EE");
        }

        /// <summary>
        /// Provide the service id of the service this server is used for.
        /// </summary>
        /// <returns>Servie ID.</returns>
        public ExternalServiceId GetServiceId()
        {
            return ExternalServices.BuiltInExternalServices.MemberForcesService;
        }

        /// <summary>
        /// Provide the server name.
        /// </summary>
        /// <returns>Server name.</returns>
        public String GetName()
        {
            return "Internal Forces Server";
        }

        /// <summary>
        /// Provide the Vendor name.
        /// </summary>
        /// <returns>Vendor name.</returns>
        public String GetVendor()
        {
            return "www.vendor.example";
        }

        /// <summary>
        /// Provide the server description.
        /// </summary>
        /// <returns>Server description.</returns>
        public String GetDescription()
        {
            return "The external server to view and modify internal forces in structural analytical elements.";
        }

        /// <summary>
        /// Provide the vendor id.
        /// </summary>
        /// <returns>Vendor id.</returns>
        public String GetVendorId()
        {
            return "ADSK";
        }

        /// <summary>
        ///    Update the result data from the server.
        /// </summary>
        /// <remarks>
        ///    This is a callback method which will be invoked by Revit when 
        ///    any update in analysis result data happens.
        /// </remarks>
        /// <param name="data">
        ///    Interface to MemberForces data.
        /// </param>
        /// <returns>
        ///    Return true to indicate that the server handles the request
        ///    Otherwise return false.
        /// </returns>
        public Boolean MemberForcesUpdate(MemberForcesServiceData data)
        {
            IntPtr parentHandle = IntPtr.Zero;

            Process currentProcess = Process.GetCurrentProcess();
            if (currentProcess != null)
            {
                parentHandle = currentProcess.MainWindowHandle;
            }

            MemberForcesDialog MemberForces = new MemberForcesDialog(string.Format("H{0}",REVIT_COMMAND_ID));
            var addin = new WindowInteropHelper(MemberForces);
            if (addin != null)
            {
                addin.Owner = parentHandle;
            }
            //Get current selected element
            foreach (ElementId eId in data.GetCurrentElements())
            {
                Element element = data.Document.GetElement(eId);

                //Only analytical sticks are handled.
                if (element is AnalyticalModelStick)
                {
                    AnalyticalModelStick amStick = element as AnalyticalModelStick;

                    IList<Autodesk.Revit.DB.Structure.MemberForces> mForces = amStick.GetMemberForces();
                    Category category = amStick.Category;

                    Releases rlStart = new Releases();
                    Releases rlEnd = new Releases();
                    Releases rlForcesStart = new Releases();
                    Releases rlForcesEnd = new Releases();

                    amStick.GetReleases(true, out rlStart.x, out rlStart.y, out rlStart.z, out rlForcesStart.x, out rlForcesStart.y, out rlForcesStart.z);
                    amStick.GetReleases(false, out rlEnd.x, out rlEnd.y, out rlEnd.z, out rlForcesEnd.x, out rlForcesEnd.y, out rlForcesEnd.z);

                    //Add the member forces and releases to the dialog.
                    MemberForces.UpdateData(mForces, category.Id, rlStart, rlEnd, rlForcesStart, rlForcesEnd);
                }
            }


           //Update physical quantities with proper unit system.
           MemberForces.UpdateDialog(data.Document.GetUnits());

           //Show the dialog modally.
           MemberForces.ShowDialog();

           if (MemberForces.DialogResult.HasValue)
           {
              if (MemberForces.DialogResult.Value == true)
              {
                 Transaction trans = new Transaction(data.Document, "Set Member Forces");

                 trans.Start();

                 //Set modified member forces to analytical elements.
                 foreach (ElementId eId in data.GetCurrentElements())
                 {
                    Element element = data.Document.GetElement(eId);

                    //Only analytical sticks are handled.
                    if (element is AnalyticalModelStick)
                    {
                       AnalyticalModelStick amStick = element as AnalyticalModelStick;

                       IList<Autodesk.Revit.DB.Structure.MemberForces> mForces = amStick.GetMemberForces();

                       var mfs = MemberForces.getModifiedMemberForces(mForces);
                       foreach(Autodesk.Revit.DB.Structure.MemberForces mf in mfs)
                       {
                          //Update forces on the element.
                          amStick.SetMemberForces(mf);
                       }


                    }
                 }
                 trans.Commit();

              }
           }

           return true;
        }

    }
}

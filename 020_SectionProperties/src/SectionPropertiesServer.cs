/*
 * Supplies the structural section shape for the families the host hands to
 * StructuralSectionsUpdate. The method scans those elements for the first family that already has
 * a shape. It then opens a modal browser window, owned by the host's main window and filled for
 * that family. If the user confirms while the list view is showing, it writes the selected node's
 * shape to every family in the request inside one transaction. The identity methods tie this
 * server to the structural sections service, and the update reports true on every path.
 */
using System;
using System.Diagnostics;
using System.Windows.Interop;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure.StructuralSections;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB.Structure;

namespace SectionProperties
{
    class SectionPropertiesServer : IStructuralSectionsServer
    {
        #region IExternalServer

        public bool Test { get; set; }
        public Guid GetServerId() { return new Guid("1B91CE46-DDB4-44EC-A942-D45EFADDE353"); }
        public ExternalServiceId GetServiceId() { return ExternalServices.BuiltInExternalServices.StructuralSectionsService; }
        public string GetName() { return "SectionTypeParameterServer"; }
        public string GetVendor() { return "www.vendor.example"; }
        public string GetDescription() { return "Provides implementation for Section Type parameters"; }
        public string GetVendorId() { return "VNDR"; }
        #endregion

        public bool StructuralSectionsUpdate(StructuralSectionsServiceData data)
        {
            //there is only one family in the list actually
            ElementId famId = ElementId.InvalidElementId;
            // Minus one cast to the enum is this code's marker for a family that has no shape yet,
            // and the loop keeps scanning while it sees it.
            StructuralSectionShape shape = (StructuralSectionShape)(-1);
            foreach (ElementId exisiting in data.GetCurrentElements())
            {
                Family family = data.Document.GetElement(exisiting) as Family;
                if (family != null)
                {
                    famId = exisiting;
                    shape = family.StructuralSectionShape;
                    // Stops at the first family with a real shape; if none has one, famId is left
                    // at the last family seen and shape stays at the marker.
                    if (shape != (StructuralSectionShape)(-1))
                        break;
                }
            }
            // When no family carried a shape, no dialog appears and nothing is written, yet the
            // method still returns true.
            if(shape!= (StructuralSectionShape)(-1))
            {
                var handle = IntPtr.Zero;

                // get the current process
                Process currentProc = Process.GetCurrentProcess();

                // If the process has no main window, the handle stays zero and the dialog gets no
                // owner.
                if (currentProc != null)
                {
                    // Get the handle of the current window
                    handle = currentProc.MainWindowHandle;
                }

                var win = new SectionPropertiesBrowser();

                // Get a handle to new window
                WindowInteropHelper wih = new WindowInteropHelper(win);

                if (wih != null)
                {
                    // Assign the owner window using the handle of the current window
                    wih.Owner = handle;
                }
                win.Update(data.Document, famId);

                win.ShowDialog();
                // Only a confirmed dialog whose content is the list view leads to a write; a
                // cancelled or closed dialog, or any other content, changes nothing.
                if ((win.DialogResult.HasValue) && (win.DialogResult.Value) &&
                     (win.mShapeControl.Content is ListViewControl))
                    {
                        using (Transaction t = new Transaction(data.Document, "SetStructuralSectionShape"))
                        {
                            t.Start();
                            foreach (ElementId exisiting in data.GetCurrentElements())
                            {
                                Family family = (Family)data.Document.GetElement(exisiting);
                                if (family != null)
                                {
                                    // The same selected shape is applied to every family in the
                                    // request, not only to the one used to fill the browser.
                                    family.StructuralSectionShape= ((win.mShapeControl.Content as
                                            ListViewControl).BrowserListView.SelectedItem as BrowserNode).Type;
                                }

                            }
                            // Committing once applies all the shape changes together as one
                            // undoable step named SetStructuralSectionShape.
                            t.Commit();
                        }
                    }
              }
                return true;
        }
    }

}

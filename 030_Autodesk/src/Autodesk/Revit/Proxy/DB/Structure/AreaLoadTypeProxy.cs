/*
 * Adds nothing to LoadTypeBaseProxy: the three constructors forward either a native object cast to
 * LoadTypeBase, with or without an ownership flag, or a document and element id.
 */
using System.Runtime.InteropServices;
namespace Autodesk.Revit.Proxy.DB.Structure;
internal class AreaLoadTypeProxy : LoadTypeBaseProxy
{
	internal unsafe AreaLoadTypeProxy(AreaLoadType* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
		:base((LoadTypeBase*)@object, owned)
	{
	}

	internal unsafe AreaLoadTypeProxy(AreaLoadType* @object)
		:base((LoadTypeBase*)@object)
	{
	}

	internal unsafe AreaLoadTypeProxy(ControlledDocAccess* doc, ElementId* id)
		:base(doc, id)
	{
	}
}

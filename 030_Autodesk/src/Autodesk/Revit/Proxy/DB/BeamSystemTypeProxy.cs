namespace Autodesk.Revit.Proxy.DB;

internal partial class BeamSystemTypeProxy : ElementTypeProxy
{
	internal unsafe global::JoistSystemAttr* getNativeObjectAsJoistSystemAttr()
	{
		// Exposes the beam-system type's native object under the JoistSystemAttr type.
		return getBeamSystemType();
	}
}

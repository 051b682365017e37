namespace Autodesk.Revit.Proxy.DB;

internal partial class BeamSystemTypeProxy : ElementTypeProxy
{
	internal unsafe global::JoistSystemAttr* getNativeObjectAsJoistSystemAttr()
	{
		// Exposes the beam-system type's native object under the JoistSystemAttr type.
		return getBeamSystemType();
	}

	/// <summary>
	/// Returns null unless the element exists and is a JoistSystemAttr.
	/// </summary>
	internal unsafe global::JoistSystemAttr* getBeamSystemType()
	{
		global::AObject* element = (global::AObject*)getElement();
		if (element != null && Module1.dtIsKindOf(element, Module1.getJoistSystemAttrRuntimeClass()))
			return (global::JoistSystemAttr*)element;
		return null;
	}
}

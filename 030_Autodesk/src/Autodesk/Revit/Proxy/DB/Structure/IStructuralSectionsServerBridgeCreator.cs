/*
 * Registers a bridge creator for IStructuralSectionsServerBase. create() constructs one, its
 * private constructor adds it to MapOfBridgeCreators, and a static field keeps it.
 */
namespace Autodesk.Revit.Proxy.DB.Structure;

internal class IStructuralSectionsServerBridgeCreator : InterfaceBridgeCreator
{
	private static IStructuralSectionsServerBridgeCreator s_bridgeCreator;

	public static void create()
	{
		s_bridgeCreator = new IStructuralSectionsServerBridgeCreator();
	}

	private IStructuralSectionsServerBridgeCreator()
	{
		MapOfBridgeCreators.add(typeof(IStructuralSectionsServerBase), this);
	}
}

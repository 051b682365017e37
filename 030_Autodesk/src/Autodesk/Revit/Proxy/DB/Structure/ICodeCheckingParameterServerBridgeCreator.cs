/*
 * Registers a bridge creator for ICodeCheckingParameterServerBase. create() constructs one, the
 * private constructor adds it to MapOfBridgeCreators, and the static field keeps it.
 */
namespace Autodesk.Revit.Proxy.DB.Structure;

internal class ICodeCheckingParameterServerBridgeCreator : InterfaceBridgeCreator
{
	private static ICodeCheckingParameterServerBridgeCreator s_bridgeCreator;

	public static void create()
	{
		s_bridgeCreator = new ICodeCheckingParameterServerBridgeCreator();
	}

	private ICodeCheckingParameterServerBridgeCreator()
	{
		MapOfBridgeCreators.add(typeof(ICodeCheckingParameterServerBase), this);
	}
}

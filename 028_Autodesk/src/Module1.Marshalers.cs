/*
 * Converts values between managed proxy objects and the native engine, with one static method for
 * each type and direction. Enumeration converters copy the underlying 32-bit integer straight
 * across through a reinterpreted int pointer, with no range check. Reference-class converters that
 * go to native take a pointer-to-pointer and pass the work to a named helper, which decides what
 * the caller's native pointer ends up holding. Converters that come from native take a single
 * pointer and fill a ref proxy. Colours and schedule field ids are small values, built or written
 * in place. Four trailing helpers return their pointer argument unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.DB;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Lighting;
using Autodesk.Revit.Proxy.DB.PointClouds;
using Autodesk.Revit.Utility;
using Autodesk.Revit.Utility.IO;

internal unsafe partial class Module1
	{
		/// <summary>
		/// Hands the proxy and the caller's DBView** to ManagedToNativeView, which writes the
		/// resulting native pointer through nativeObj. The proxy is passed on by value, so this
		/// method never reassigns the caller's managedObj even though it arrives by ref.
		/// </summary>
		internal static void MarshalViewToNative(ref ViewProxy managedObj, DBView** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			ManagedToNativeView(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Reads the native enum storage as an int and casts it to the proxy enum, so a native
		/// value of 3 becomes (DatumExtentTypeProxy)3. C# enum casts do not validate, so a value
		/// with no named member is kept as it is.
		/// </summary>
		internal static void MarshalDatumExtentTypeFromNative(DatumExtentType.Enum* nativeObj, ref DatumExtentTypeProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (DatumExtentTypeProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Writes the proxy's integer value through the pointer, overwriting four bytes of the
		/// native enum. nativeObj must point at writable storage, because nothing here checks it
		/// for null.
		/// </summary>
		internal static void MarshalDatumExtentTypeToNative(ref DatumExtentTypeProxy managedObj, DatumExtentType.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// Same pattern as the view converter: the GCurve** lets ManagedToNativeCurve decide what
		/// native curve the caller receives.
		/// </summary>
		internal static void MarshalCurveToNative(ref CurveProxy managedObj, GCurve** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			ManagedToNativeCurve(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Leader conversion goes entirely through ManagedToNativeLeader; only the target pointer
		/// slot comes from the caller.
		/// </summary>
		internal static void MarshalLeaderToNative(ref LeaderProxy managedObj, Leader** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			ManagedToNativeLeader(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// A raw integer copy like the other enum readers, so the proxy value always equals the
		/// native one, number for number.
		/// </summary>
		internal static void MarshalDimensionStyleTypeFromNative(DimensionStyleType.Enum* nativeObj, ref DimensionStyleTypeProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (DimensionStyleTypeProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// The native int is copied unchanged into AlternateUnitsProxy; unknown values pass through
		/// without error.
		/// </summary>
		internal static void MarshalAlternateUnitsFromNative(AlternateUnits.Enum* nativeObj, ref AlternateUnitsProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (AlternateUnitsProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Inverse of the reader above. A round trip native to proxy to native gives back the same
		/// integer.
		/// </summary>
		internal static void MarshalAlternateUnitsToNative(ref AlternateUnitsProxy managedObj, AlternateUnits.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// There is only a reader for UnitType here; no matching writer follows in this class.
		/// </summary>
		internal static void MarshalUnitTypeFromNative(UnitType.Enum* nativeObj, ref UnitTypeProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (UnitTypeProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Forwards to izo with the native pointer and the caller's proxy by ref, so any proxy that
		/// izo assigns reaches the caller directly.
		/// </summary>
		internal static void MarshalFormatOptionsFromNative(FormatOptions* nativeObj, ref FormatOptionsProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
		{
			izo(nativeObj, ref managedObj);
		}

		/// <summary>
		/// ManagedToNativeFormatOptions fills the FormatOptions** slot; this wrapper adds no checks
		/// of its own.
		/// </summary>
		internal static void MarshalFormatOptionsToNative(ref FormatOptionsProxy managedObj, FormatOptions** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			ManagedToNativeFormatOptions(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Element conversion is delegated; nativeObj is a slot for the helper to fill, not an
		/// existing object to update.
		/// </summary>
		internal static void MarshalElementToNative(ref ElementProxy managedObj, Element** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			ManagedToNativeElement(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// The solid proxy maps to a GBRep pointer, which ManagedToNativeSolid writes.
		/// </summary>
		internal static void MarshalSolidToNative(ref SolidProxy managedObj, GBRep** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			ManagedToNativeSolid(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Delegates to PlaneToNative. The helper's name breaks the ManagedToNative prefix pattern,
		/// but the call shape is the same.
		/// </summary>
		internal static void MarshalPlaneToNative(ref PlaneProxy managedObj, Plane** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			PlaneToNative(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Line proxy to GLine**, through ManagedToNativeLine.
		/// </summary>
		internal static void MarshalLineToNative(ref LineProxy managedObj, GLine** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			ManagedToNativeLine(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Transform conversion goes through TransformToNative into a Trf** slot.
		/// </summary>
		internal static void MarshalTransformToNative(ref TransformProxy managedObj, Trf** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			TransformToNative(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Copy-paste options are converted by ManagedToNativeCopyPasteOptions into the caller's
		/// pointer slot.
		/// </summary>
		internal static void MarshalCopyPasteOptionsToNative(ref CopyPasteOptionsProxy managedObj, CopyPasteOptions** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			ManagedToNativeCopyPasteOptions(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Integer cast from the native FilledRegionBackground value, with no validation.
		/// </summary>
		internal static void MarshalFilledRegionBackgroundFromNative(FilledRegionBackground.Enum* nativeObj, ref FilledRegionBackgroundProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (FilledRegionBackgroundProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Writes the proxy's integer into the native enum storage; the caller owns that storage.
		/// </summary>
		internal static void MarshalFilledRegionBackgroundToNative(ref FilledRegionBackgroundProxy managedObj, FilledRegionBackground.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// A plain copy of the int, with no proxy type involved; nativeObj must not be null.
		/// </summary>
		internal static void MarshalIntFromNative(int* nativeObj, ref int managedObj, _api_proxytype_tag_implicit __unnamed002)
		{
			managedObj = *nativeObj;
		}

		/// <summary>
		/// The whole 32-bit packed value goes to a new ColorProxy, so every call gives the caller a
		/// fresh proxy object. The extra cast to uint* leaves the pointer type unchanged.
		/// </summary>
		internal static void MarshalColorFromNative(uint* nativeObj, ref ColorProxy managedObj, _api_proxytype_tag_acolor __unnamed002)
		{
			managedObj = new ColorProxy(*(uint*)nativeObj);
		}

		/// <summary>
		/// Unlike most writers here, this one takes the ColorProxy by value, not by ref.
		/// ColorToNative writes into the single uint the caller supplies rather than filling a
		/// pointer slot.
		/// </summary>
		internal static void MarshalColorToNative(ColorProxy managedObj, uint* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_acolor __unnamed003)
		{
			ColorToNative(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// CurveLoopToNative fills the CurveLoop** slot from the proxy.
		/// </summary>
		internal static void MarshalCurveLoopToNative(ref CurveLoopProxy managedObj, CurveLoop** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			CurveLoopToNative(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Grid conversion is delegated to GridToNative.
		/// </summary>
		internal static void MarshalGridToNative(ref GridProxy managedObj, Grid** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			GridToNative(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// The arc proxy goes to a GArc** slot, through ArcToNative.
		/// </summary>
		internal static void MarshalArcToNative(ref ArcProxy managedObj, GArc** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			ArcToNative(managedObj, nativeObj, convParam);
		}

	    /// <summary>
	    /// Forwards the native outline and the caller's proxy ref to jbq, which is responsible for
	    /// producing the managed result.
	    /// </summary>
	    internal static void MarshalOutlineFromNative(Outline* nativeObj, ref OutlineProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
		{
			jbq(nativeObj, ref managedObj);
		}

		/// <summary>
		/// jbt receives the proxy, the HemisphericalLightDistribution** slot and the conversion
		/// parameter unchanged.
		/// </summary>
		internal static void MarshalHemisphericalLightDistributionToNative(ref HemisphericalLightDistributionProxy managedObj, HemisphericalLightDistribution** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			jbt(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// The native type is HostOrLinkElementId and the proxy is LinkElementIdProxy; jcc does all
		/// of the mapping between them.
		/// </summary>
		internal static void MarshalLinkElementIdFromNative(HostOrLinkElementId* nativeObj, ref LinkElementIdProxy managedObj, _api_proxytype_tag_hostorlinkelementid __unnamed002)
		{
			jcc(nativeObj, ref managedObj);
		}

		/// <summary>
		/// Integer cast from the native tag orientation.
		/// </summary>
		internal static void MarshalTagOrientationFromNative(TagOrientation.Enum* nativeObj, ref TagOrientationProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (TagOrientationProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Stores the proxy's integer value directly into the native TagOrientation storage.
		/// </summary>
		internal static void MarshalTagOrientationToNative(ref TagOrientationProxy managedObj, TagOrientation.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// Copies the native leader end condition as an int into the proxy enum.
		/// </summary>
		internal static void MarshalLeaderEndConditionFromNative(LeaderEndCondition.Enum* nativeObj, ref LeaderEndConditionProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (LeaderEndConditionProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Writer for the leader end condition, the inverse of the reader above.
		/// </summary>
		internal static void MarshalLeaderEndConditionToNative(ref LeaderEndConditionProxy managedObj, LeaderEndCondition.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// Flux intensity conversion is passed whole to jcj.
		/// </summary>
		internal static void MarshalInitialFluxIntensityToNative(ref InitialFluxIntensityProxy managedObj, InitialFluxIntensity** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			jcj(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Illuminance intensity goes through jcn with the same three arguments.
		/// </summary>
		internal static void MarshalInitialIlluminanceIntensityToNative(ref InitialIlluminanceIntensityProxy managedObj, InitialIlluminanceIntensity** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			jcn(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Luminous intensity is passed to jcv.
		/// </summary>
		internal static void MarshalInitialLuminousIntensityToNative(ref InitialLuminousIntensityProxy managedObj, InitialLuminousIntensity** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			jcv(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Wattage intensity is passed to jcz.
		/// </summary>
		internal static void MarshalInitialWattageIntensityToNative(ref InitialWattageIntensityProxy managedObj, InitialWattageIntensity** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			jcz(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Only a reader exists for LeaderShape in this class; the value is cast straight from the
		/// native int.
		/// </summary>
		internal static void MarshalLeaderShapeFromNative(LeaderShape.Enum* nativeObj, ref LeaderShapeProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (LeaderShapeProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Light shape style is read from native as a raw integer.
		/// </summary>
		internal static void MarshalLightShapeStyleFromNative(LightShapeStyle.Enum* nativeObj, ref LightShapeStyleProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (LightShapeStyleProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Writes the shape style back as its integer value.
		/// </summary>
		internal static void MarshalLightShapeStyleToNative(ref LightShapeStyleProxy managedObj, LightShapeStyle.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// Distribution style reader; values outside the proxy's named members still come through
		/// unchanged.
		/// </summary>
		internal static void MarshalLightDistributionStyleFromNative(LightDistributionStyle.Enum* nativeObj, ref LightDistributionStyleProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (LightDistributionStyleProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Distribution style writer, the integer inverse of the reader above.
		/// </summary>
		internal static void MarshalLightDistributionStyleToNative(ref LightDistributionStyleProxy managedObj, LightDistributionStyle.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// Dimming colour mode is read as an int.
		/// </summary>
		internal static void MarshalLightDimmingColorFromNative(LightDimmingColor.Enum* nativeObj, ref LightDimmingColorProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (LightDimmingColorProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Writes the dimming colour mode back as an int.
		/// </summary>
		internal static void MarshalLightDimmingColorToNative(ref LightDimmingColorProxy managedObj, LightDimmingColor.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// The general LightShape converter; the helper receives the proxy as declared and fills
		/// the LightShape** slot.
		/// </summary>
		internal static void MarshalLightShapeToNative(ref LightShapeProxy managedObj, LightShape** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			LightShapeToNative(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// The general LightDistribution converter, delegated to LightDistributionToNative.
		/// </summary>
		internal static void MarshalLightDistributionToNative(ref LightDistributionProxy managedObj, LightDistribution** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			LightDistributionToNative(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Initial colour is converted through InitialColorToNative.
		/// </summary>
		internal static void MarshalInitialColorToNative(ref InitialColorProxy managedObj, InitialColor** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			InitialColorToNative(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Initial intensity is converted through InitialIntensityToNative.
		/// </summary>
		internal static void MarshalInitialIntensityToNative(ref InitialIntensityProxy managedObj, InitialIntensity** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			InitialIntensityToNative(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Loss factor goes through LossFactorToNative.
		/// </summary>
		internal static void MarshalLossFactorToNative(ref LossFactorProxy managedObj, LossFactor** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			LossFactorToNative(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// The line light shape converter calls jej instead of a named ToNative helper.
		/// </summary>
		internal static void MarshalLineLightShapeToNative(ref LineLightShapeProxy managedObj, LineLightShape** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			jej(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Delegates to MultiReferenceAnnotationTypeToNative into the caller's pointer slot.
		/// </summary>
		internal static void MarshalMultiReferenceAnnotationTypeToNative(ref MultiReferenceAnnotationTypeProxy managedObj, MultiReferenceAnnotationType** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			MultiReferenceAnnotationTypeToNative(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// This dimension style writer sits apart from its reader higher up, but it uses the same
		/// integer copy, so the two stay exact inverses.
		/// </summary>
		internal static void MarshalDimensionStyleTypeToNative(ref DimensionStyleTypeProxy managedObj, DimensionStyleType.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// Multi-reference annotation options are converted by their own helper.
		/// </summary>
		internal static void MarshalMultiReferenceAnnotationOptionsToNative(ref MultiReferenceAnnotationOptionsProxy managedObj, MultiReferenceAnnotationOptions** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			MultiReferenceAnnotationOptionsToNative(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Photometric web distribution is passed to jfb.
		/// </summary>
		internal static void MarshalPhotometricWebLightDistributionToNative(ref PhotometricWebLightDistributionProxy managedObj, PhotometricWebLightDistribution** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			jfb(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Only a writer exists here for PlanViewPlane; the integer is stored as it is.
		/// </summary>
		internal static void MarshalPlanViewPlaneToNative(ref PlanViewPlaneProxy managedObj, PlanViewPlane.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// Selection filter action is read as an int.
		/// </summary>
		internal static void MarshalSelectionFilterActionFromNative(SelectionFilterAction.Enum* nativeObj, ref SelectionFilterActionProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (SelectionFilterActionProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Writes the selection filter action's integer value into the native storage.
		/// </summary>
		internal static void MarshalSelectionFilterActionToNative(ref SelectionFilterActionProxy managedObj, SelectionFilterAction.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// The point cloud filter is converted by PointCloudFilterToNative into a
		/// PointCloudFilter** slot.
		/// </summary>
		internal static void MarshalPointCloudFilterToNative(ref PointCloudFilterProxy managedObj, PointCloudFilter** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			PointCloudFilterToNative(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Reader only: the point cloud colour encoding is copied from native as an integer.
		/// </summary>
		internal static void MarshalPointCloudColorEncodingFromNative(PointCloudColorEncoding.Enum* nativeObj, ref PointCloudColorEncodingProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (PointCloudColorEncodingProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Reader only: the found-status value returned by the native engine is cast to the proxy
		/// enum.
		/// </summary>
		internal static void MarshalPointCloudFoundStatusFromNative(PointCloudFoundStatus.Enum* nativeObj, ref PointCloudFoundStatusProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (PointCloudFoundStatusProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// The point light shape is handled by jfp.
		/// </summary>
		internal static void MarshalPointLightShapeToNative(ref PointLightShapeProxy managedObj, PointLightShape** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			jfp(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Writer for the measurement type; its reader appears a little further down.
		/// </summary>
		internal static void MarshalPointOnCurveMeasurementTypeToNative(ref PointOnCurveMeasurementTypeProxy managedObj, PointOnCurveMeasurementType.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// Writer for the measure-from value; like every enum writer here, it overwrites the native
		/// int in place.
		/// </summary>
		internal static void MarshalPointOnCurveMeasureFromToNative(ref PointOnCurveMeasureFromProxy managedObj, PointOnCurveMeasureFrom.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// Measurement type reader, the integer inverse of the writer above.
		/// </summary>
		internal static void MarshalPointOnCurveMeasurementTypeFromNative(PointOnCurveMeasurementType.Enum* nativeObj, ref PointOnCurveMeasurementTypeProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (PointOnCurveMeasurementTypeProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Measure-from reader, which completes the pair for PointOnCurveMeasureFrom.
		/// </summary>
		internal static void MarshalPointOnCurveMeasureFromFromNative(PointOnCurveMeasureFrom.Enum* nativeObj, ref PointOnCurveMeasureFromProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (PointOnCurveMeasureFromProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Colour preset writer; the preset number passes through unchanged.
		/// </summary>
		internal static void MarshalColorPresetToNative(ref ColorPresetProxy managedObj, ColorPreset.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// A preset-based initial colour is converted by jfx.
		/// </summary>
		internal static void MarshalPresetInitialColorToNative(ref PresetInitialColorProxy managedObj, PresetInitialColor** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			jfx(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Colour preset reader; a native preset value of 5 gives (ColorPresetProxy)5.
		/// </summary>
		internal static void MarshalColorPresetFromNative(ColorPreset.Enum* nativeObj, ref ColorPresetProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (ColorPresetProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// The rectangle light shape is handled by jgd.
		/// </summary>
		internal static void MarshalRectangleLightShapeToNative(ref RectangleLightShapeProxy managedObj, RectangleLightShape** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			jgd(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Writes the schedule field type as its integer.
		/// </summary>
		internal static void MarshalScheduleFieldTypeToNative(ref ScheduleFieldTypeProxy managedObj, ScheduleFieldType.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// Reads the schedule field type as an integer.
		/// </summary>
		internal static void MarshalScheduleFieldTypeFromNative(ScheduleFieldType.Enum* nativeObj, ref ScheduleFieldTypeProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (ScheduleFieldTypeProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Reads only the leading 32 bits of the native ScheduleFieldId and builds a new proxy from
		/// that integer each call.
		/// </summary>
		internal static void MarshalScheduleFieldIdFromNative(ScheduleFieldId* nativeObj, ref ScheduleFieldIdProxy managedObj, _api_proxytype_tag_schedulefieldid __unnamed002)
		{
			managedObj = new ScheduleFieldIdProxy(*(int*)nativeObj);
		}

		/// <summary>
		/// Takes the id proxy by value and lets jha write into the ScheduleFieldId the caller
		/// supplies.
		/// </summary>
		internal static void MarshalScheduleFieldIdToNative(ScheduleFieldIdProxy managedObj, ScheduleFieldId* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_schedulefieldid __unnamed003)
		{
			jha(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Horizontal alignment reader, a plain integer cast.
		/// </summary>
		internal static void MarshalScheduleHorizontalAlignmentFromNative(ScheduleHorizontalAlignment.Enum* nativeObj, ref ScheduleHorizontalAlignmentProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (ScheduleHorizontalAlignmentProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Horizontal alignment writer.
		/// </summary>
		internal static void MarshalScheduleHorizontalAlignmentToNative(ref ScheduleHorizontalAlignmentProxy managedObj, ScheduleHorizontalAlignment.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// Heading orientation reader.
		/// </summary>
		internal static void MarshalScheduleHeadingOrientationFromNative(ScheduleHeadingOrientation.Enum* nativeObj, ref ScheduleHeadingOrientationProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (ScheduleHeadingOrientationProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Heading orientation writer.
		/// </summary>
		internal static void MarshalScheduleHeadingOrientationToNative(ref ScheduleHeadingOrientationProxy managedObj, ScheduleHeadingOrientation.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// jhb builds or updates the table cell style proxy from the native pointer.
		/// </summary>
		internal static void MarshalTableCellStyleFromNative(TableCellStyle* nativeObj, ref TableCellStyleProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
		{
			jhb(nativeObj, ref managedObj);
		}

		/// <summary>
		/// The call below passes managedObj without the ref keyword. C# therefore binds it to a
		/// same-named overload that takes the proxy by value, not to this method.
		/// </summary>
		internal static void MarshalTableCellStyleToNative(ref TableCellStyleProxy managedObj, TableCellStyle** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			MarshalTableCellStyleToNative(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// The native schedulable field is turned into a proxy by jgx.
		/// </summary>
		internal static void MarshalSchedulableFieldFromNative(SchedulableField* nativeObj, ref SchedulableFieldProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
		{
			jgx(nativeObj, ref managedObj);
		}

		/// <summary>
		/// Filter type writer.
		/// </summary>
		internal static void MarshalScheduleFilterTypeToNative(ref ScheduleFilterTypeProxy managedObj, ScheduleFilterType.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// Filter type reader.
		/// </summary>
		internal static void MarshalScheduleFilterTypeFromNative(ScheduleFilterType.Enum* nativeObj, ref ScheduleFilterTypeProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (ScheduleFilterTypeProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Viewport rotation reader; the native rotation value is copied as an integer.
		/// </summary>
		internal static void MarshalViewportRotationFromNative(ViewportRotation.Enum* nativeObj, ref ViewportRotationProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (ViewportRotationProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Viewport rotation writer.
		/// </summary>
		internal static void MarshalViewportRotationToNative(ref ViewportRotationProxy managedObj, ViewportRotation.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// As with the table cell style, the call without ref selects the by-value overload of the
		/// same name.
		/// </summary>
		internal static void MarshalSchedulableFieldToNative(ref SchedulableFieldProxy managedObj, SchedulableField** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			MarshalSchedulableFieldToNative(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// The only reader here with explicit null handling: a null native field yields a null
		/// proxy instead of a wrapper around a null pointer.
		/// </summary>
		internal static void MarshalScheduleFieldFromNative(ScheduleField* nativeObj, ref ScheduleFieldProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
		{
			if (nativeObj == null)
			{
				managedObj = null;
				return;
			}
			// Wraps the native pointer directly in a new ScheduleFieldProxy, passing false as the
			// constructor's second argument.
			managedObj = new ScheduleFieldProxy(nativeObj, false);
		}

		/// <summary>
		/// Calls the by-value overload of the same name; the missing ref keyword is what tells the
		/// two apart.
		/// </summary>
		internal static void MarshalScheduleSortGroupFieldToNative(ref ScheduleSortGroupFieldProxy managedObj, ScheduleSortGroupField** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			MarshalScheduleSortGroupFieldToNative(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Sort/group field reading is left to jhm.
		/// </summary>
		internal static void MarshalScheduleSortGroupFieldFromNative(ScheduleSortGroupField* nativeObj, ref ScheduleSortGroupFieldProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
		{
			jhm(nativeObj, ref managedObj);
		}

		/// <summary>
		/// Again forwards to the same-named overload that takes the proxy without ref.
		/// </summary>
		internal static void MarshalScheduleFilterToNative(ref ScheduleFilterProxy managedObj, ScheduleFilter** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			MarshalScheduleFilterToNative(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// jhh produces the managed schedule filter from the native one.
		/// </summary>
		internal static void MarshalScheduleFilterFromNative(ScheduleFilter* nativeObj, ref ScheduleFilterProxy managedObj, _api_proxytype_tag_refclass __unnamed002)
		{
			jhh(nativeObj, ref managedObj);
		}

		/// <summary>
		/// Sort order writer.
		/// </summary>
		internal static void MarshalScheduleSortOrderToNative(ref ScheduleSortOrderProxy managedObj, ScheduleSortOrder.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// Sort order reader.
		/// </summary>
		internal static void MarshalScheduleSortOrderFromNative(ScheduleSortOrder.Enum* nativeObj, ref ScheduleSortOrderProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (ScheduleSortOrderProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Spherical light distribution is handled by jid.
		/// </summary>
		internal static void MarshalSphericalLightDistributionToNative(ref SphericalLightDistributionProxy managedObj, SphericalLightDistribution** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			jid(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Spot light distribution is handled by jil.
		/// </summary>
		internal static void MarshalSpotLightDistributionToNative(ref SpotLightDistributionProxy managedObj, SpotLightDistribution** nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_refclass __unnamed003)
		{
			jil(managedObj, nativeObj, convParam);
		}

		/// <summary>
		/// Export text qualifier reader.
		/// </summary>
		internal static void MarshalExportTextQualifierFromNative(ExportTextQualifier.Enum* nativeObj, ref ExportTextQualifierProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (ExportTextQualifierProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Export text qualifier writer.
		/// </summary>
		internal static void MarshalExportTextQualifierToNative(ref ExportTextQualifierProxy managedObj, ExportTextQualifier.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// Column-header export mode reader.
		/// </summary>
		internal static void MarshalExportColumnHeadersFromNative(ExportColumnHeaders.Enum* nativeObj, ref ExportColumnHeadersProxy managedObj, _api_proxytype_tag_enum __unnamed002)
		{
			managedObj = (ExportColumnHeadersProxy)(*(int*)nativeObj);
		}

		/// <summary>
		/// Column-header export mode writer, the last of the integer-copy pairs.
		/// </summary>
		internal static void MarshalExportColumnHeadersToNative(ref ExportColumnHeadersProxy managedObj, ExportColumnHeaders.Enum* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_enum __unnamed003)
		{
			*(int*)nativeObj = (int)managedObj;
		}

		/// <summary>
		/// Returns its argument as it is, without dereferencing, so a null iterator pointer comes
		/// back as null.
		/// </summary>
		internal static std.NativeTreeIterator* ReturnNativeValuePointer(std.NativeTreeIterator* _Arg)
		{
			return _Arg;
		}

		/// <summary>
		/// Identity on a bool pointer: no read, write or null check.
		/// </summary>
		internal static bool* ReturnBoolPointer(bool* _Arg)
		{
			return _Arg;
		}

		/// <summary>
		/// Hands back the same PassThroughRecord pointer it was given.
		/// </summary>
		internal static InteropStructs.PassThroughRecord* ReturnNativeAdapterPointer(InteropStructs.PassThroughRecord* _Arg)
		{
			return _Arg;
		}

		/// <summary>
		/// Has the same body as ReturnBoolPointer: the pointer is returned untouched and is never
		/// dereferenced.
		/// </summary>
		internal static bool* ReturnBoolPointerCopy(bool* _Arg)
		{
			return _Arg;
		}
	}

/*
 * Converts between managed proxy objects and native objects, in both directions. Each ToNative
 * converter writes a proxy's native pointer, or a packed color value, into a slot the caller
 * supplies. For a null proxy it stores null or throws, as the ManagedProxyToNativeParameter option
 * decides. Creator methods wrap a native pointer in a new proxy and pass an owned flag along.
 * FromNative methods take a pointer out of a holder and make the new proxy its owner. Release
 * methods run a cleanup call for the type and free the memory only when bit 0 of their flag is
 * set.
 */
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Lighting;
using Autodesk.Revit.Proxy.DB.PointClouds;
using Autodesk.Revit.Proxy.Exceptions;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Writes the plane's native pointer into *nativeObj. For a null proxy, a null convParam leaves
    /// *nativeObj as it was, AllowNull stores null, and any other option throws with
    /// convParam.ArgName. The other pointer converters in this class use the same three cases, so a
    /// change here usually belongs in all of them.
    /// </summary>
    internal unsafe static void PlaneToNative(PlaneProxy managedObj, Plane** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // Casting to object makes this a plain reference test, so no equality operator declared on
        // the proxy type can change the result.
        if ((object) managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsPlane();
        }
        else if ((object) convParam != null)
        {
            // Rejects the null unless the caller allowed it; the exception's FunctionIdProxy names
            // this converter, and ArgName puts the failing argument in the message.
            if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"D:\Sunrise\2016_px64\Source\Foundation\GeomUtilAPI\inc\APIPlaneProxyTypeConverter.h", 0x4b, "APIPlaneProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
            *nativeObj = null;
        }
    }

    /// <summary>
    /// Same null rules as PlaneToNative, but hands out the proxy's native object as a Trf pointer.
    /// </summary>
    internal unsafe static void TransformToNative(TransformProxy managedObj, Trf** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object) managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsTrf();
        }
        else if ((object) convParam != null)
        {
            if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"D:\Sunrise\2016_px64\Source\Foundation\UtilityAPI\inc\APITrfProxyTypeConverter.h", 0x48, "APITrfProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
            *nativeObj = null;
        }
    }

    /// <summary>
    /// Wraps an existing native extrusion in a new proxy and forwards owned unchanged; the creator
    /// neither copies nor frees the native object. Because of the U1 marshaling, the bool crosses
    /// the native boundary as one byte.
    /// </summary>
    internal unsafe static object ExtrusionProxy_ExtrusionElem_Creator(ExtrusionElem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ExtrusionProxy(pNativeObj, owned);
    }

    internal unsafe static object FaceSplitterProxy_FaceSplitter_Creator(FaceSplitter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new FaceSplitterProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Takes an acl handle and does no work on it, so calling it leaves the pointed-to object as it
    /// was.
    /// </summary>
    internal unsafe static void ReleaseAcl(std.acl* h)
    {
    }

    internal unsafe static object GeomCombinationProxy_FamilyGeomCombination_Creator(FamilyGeomCombination* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new GeomCombinationProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Reads the packed 32-bit color at nativeObj and builds a new ColorProxy from it. The pointer
    /// is read without a check, so callers must pass a valid address.
    /// </summary>
    internal unsafe static void ColorFromNative(uint* nativeObj, ref ColorProxy managedObj)
    {
        uint num = *nativeObj;
        managedObj = new ColorProxy(num);
    }

    /// <summary>
    /// Unlike the pointer converters, writes a value rather than a pointer. A null proxy with
    /// AllowNull writes nothing, so *nativeObj keeps what the caller put there. When managedObj is
    /// null, convParam is read without a null test, so it must not be null in that case.
    /// </summary>
    internal unsafe static void ColorToNative(ColorProxy managedObj, uint* nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // A reference test through object, as in PlaneToNative.
        if ((object) managedObj != null)
        {
            *nativeObj = (uint) managedObj.getAColor();
        }
        else if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
        {
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"D:\Sunrise\2016_px64\Source\Foundation\UtilityAPI\Source\APIAColorProxyTypeConverter.h", 0x24, "APIAColorProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
    }

    internal unsafe static object FilledRegionTypeProxy_FilledRegionAttributes_Creator(FilledRegionAttributes* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new FilledRegionTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same null rules as PlaneToNative; a non-null proxy hands out its native CurveLoop pointer.
    /// </summary>
    internal unsafe static void CurveLoopToNative(CurveLoopProxy managedObj, CurveLoop** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object) managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsCurveLoop();
        }
        else if ((object) convParam != null)
        {
            if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"D:\Sunrise\2016_px64\Source\Foundation\GeomUtilAPI\inc\APICurveLoopProxyTypeConverter.h", 0x51, "APICurveLoopProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
            *nativeObj = null;
        }
    }

    /// <summary>
    /// Zeroes the first 8 bytes at h and returns h itself, so the call can be used inline where a
    /// cleared handle pointer is expected. Any bytes past the first 8 keep their old values.
    /// </summary>
    internal unsafe static NativeHandle* ResetNativeHandle(NativeHandle* h)
    {
        *((long*) h) = 0;
        return h;
    }

    internal unsafe static object FilledRegionProxy_FilledRegion_Creator(FilledRegion* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new FilledRegionProxy(pNativeObj, owned);
    }

    internal unsafe static object GenericFormProxy_GenSweep_Creator(GenSweep* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new GenericFormProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Forwards owned unchanged, as the other creators do; only the proxy type and the native type
    /// differ between them.
    /// </summary>
    internal unsafe static object ProjectLocationProxy_GeoLocation_Creator(GeoLocation* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ProjectLocationProxy(pNativeObj, owned);
    }

    internal unsafe static object SiteLocationProxy_GeoSite_Creator(GeoSite* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new SiteLocationProxy(pNativeObj, owned);
    }

    internal unsafe static object GridTypeProxy_GridAttributes_Creator(GridAttributes* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new GridTypeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same null rules as PlaneToNative, yielding a Grid pointer.
    /// </summary>
    internal unsafe static void GridToNative(GridProxy managedObj, Grid** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object) managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsGrid();
        }
        else if ((object) convParam != null)
        {
            if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"D:\Sunrise\2016_px64\Source\Essentials\EssentialsDBAPI\inc\APIGridProxyTypeConverter.h", 0x51, "APIGridProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
            *nativeObj = null;
        }
    }

    internal unsafe static object MultiSegmentGridProxy_GridChain_Creator(GridChain* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new MultiSegmentGridProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Produces a const GArc pointer from the arc proxy; the null handling matches PlaneToNative.
    /// </summary>
    internal unsafe static void ArcToNative(ArcProxy managedObj, GArc** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // The test goes through GeometryObjectProxy rather than object, so any equality operator
        // declared on that type decides whether the arc counts as null.
        if ((GeometryObjectProxy) managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsConstGArc();
        }
        else if ((object) convParam != null)
        {
            if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"D:\Sunrise\2016_px64\Source\Foundation\GeomUtilAPI\inc\APIGArcProxyTypeConverter.h", 0x63, "APIGArcProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
            *nativeObj = null;
        }
    }

    internal unsafe static object GridProxy_Grid_Creator(Grid* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new GridProxy(pNativeObj, owned);
    }

    internal unsafe static object HemisphericalLightDistributionProxy_HemisphericalLightDistribution_Creator(HemisphericalLightDistribution* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new HemisphericalLightDistributionProxy(pNativeObj, owned);
    }

    internal unsafe static object ImageTypeProxy_ImageSymbol_Creator(ImageSymbol* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ImageTypeProxy(pNativeObj, owned);
    }

    internal unsafe static object ImportInstanceProxy_ImportInstance_Creator(ImportInstance* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ImportInstanceProxy(pNativeObj, owned);
    }

    internal unsafe static object IndependentTagProxy_IndependentTag_Creator(IndependentTag* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new IndependentTagProxy(pNativeObj, owned);
    }

    internal unsafe static void InitialColorToNative(InitialColorProxy managedObj, InitialColor** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // Compared without the object cast used elsewhere, so this null test follows whatever ==
        // resolves to for InitialColorProxy.
        if (managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsInitialColor();
        }
        else if ((object) convParam != null)
        {
            if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"D:\Sunrise\2016_px64\Source\Essentials\EssentialsDBAPI\inc\APIInitialColorProxyTypeConverter.h", 0x51, "APIInitialColorProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
            *nativeObj = null;
        }
    }

    /// <summary>
    /// Builds the InitialColor proxy that InitialColorToNative later unwraps with
    /// getNativeObjectAsInitialColor.
    /// </summary>
    internal unsafe static object InitialColorProxy_InitialColor_Creator(InitialColor* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new InitialColorProxy(pNativeObj, owned);
    }

    internal unsafe static object InitialFluxIntensityProxy_InitialFluxIntensity_Creator(InitialFluxIntensity* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new InitialFluxIntensityProxy(pNativeObj, owned);
    }

    internal unsafe static object InitialIlluminanceIntensityProxy_InitialIlluminanceIntensity_Creator(InitialIlluminanceIntensity* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new InitialIlluminanceIntensityProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same three-case null handling; any InitialIntensityProxy, including the flux, illuminance,
    /// luminous and wattage proxies created nearby if they derive from it, hands out an
    /// InitialIntensity pointer here.
    /// </summary>
    internal unsafe static void InitialIntensityToNative(InitialIntensityProxy managedObj, InitialIntensity** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsInitialIntensity();
        }
        else if ((object) convParam != null)
        {
            if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"D:\Sunrise\2016_px64\Source\Essentials\EssentialsDBAPI\inc\APIInitialIntensityProxyTypeConverter.h", 0x51, "APIInitialIntensityProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
            *nativeObj = null;
        }
    }

    internal unsafe static object InitialIntensityProxy_InitialIntensity_Creator(InitialIntensity* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new InitialIntensityProxy(pNativeObj, owned);
    }

    internal unsafe static object InitialLuminousIntensityProxy_InitialLuminousIntensity_Creator(InitialLuminousIntensity* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new InitialLuminousIntensityProxy(pNativeObj, owned);
    }

    internal unsafe static object InitialWattageIntensityProxy_InitialWattageIntensity_Creator(InitialWattageIntensity* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new InitialWattageIntensityProxy(pNativeObj, owned);
    }

    internal unsafe static object InsertableObjectProxy_InsertableObj_Creator(InsertableObj* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        // The native pointer is cast to ElementType* before construction, so InsertableObjectProxy
        // gets it through an ElementType-typed parameter. Only the pointer's type changes; the
        // object itself is not converted.
        return new InsertableObjectProxy((ElementType*) pNativeObj, owned);
    }

    internal unsafe static object InstanceProxy_Instance_Creator(Instance* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new InstanceProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Runs mcb on the leader, then frees it with llu only if bit 0 of A_0 is set. For example, A_0
    /// = 1 does both, while A_0 = 0 or 2 runs only mcb and leaves the memory allocated. The same
    /// pointer is returned in every case, even after a free, so callers must not dereference it
    /// when bit 0 was set.
    /// </summary>
    internal unsafe static void* ReleaseLeader(Leader* h, uint A_0)
    {
        Leader* pInst = h;
        mcb(pInst);
        // Only bit 0 is tested; higher bits of A_0 have no effect here.
        if ((A_0 & 1) != 0)
        {
            llu((void*) pInst);
        }
        return h;
    }

    internal unsafe static object LeaderProxy_Leader_Creator(Leader* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new LeaderProxy(pNativeObj, owned);
    }

    internal unsafe static object LevelTypeProxy_LevelAttributes_Creator(LevelAttributes* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new LevelTypeProxy(pNativeObj, owned);
    }

    internal unsafe static object LevelProxy_Level_Creator(Level* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new LevelProxy(pNativeObj, owned);
    }

    internal unsafe static void LightDistributionToNative(LightDistributionProxy managedObj, LightDistribution** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        // Null test without an object cast, as in InitialColorToNative.
        if (managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsLightDistribution();
        }
        else if ((object) convParam != null)
        {
            if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"D:\Sunrise\2016_px64\Source\Essentials\EssentialsDBAPI\inc\APILightDistributionProxyTypeConverter.h", 0x51, "APILightDistributionProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
            *nativeObj = null;
        }
    }

    internal unsafe static object LightDistributionProxy_LightDistribution_Creator(LightDistribution* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new LightDistributionProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Moves the LightFamily pointer out of the Nimbus holder: reads its first pointer-sized slot,
    /// clears that slot, and wraps the pointer with owned = true. Clearing the slot keeps the
    /// holder and the proxy from both treating the object as theirs. An empty slot gives a null
    /// proxy and leaves the holder unchanged.
    /// </summary>
    internal unsafe static void LightFamilyFromNative(Nimbus* nativeObj, ref LightFamilyProxy managedObj)
    {
        LightFamily* ptr = *((LightFamily**) nativeObj);
        if (ptr != null)
        {
            LightFamily* tfamily = ptr;
            *((LightFamily**) nativeObj) = null;
            // owned is true because the holder no longer refers to the object once its slot has
            // been cleared.
            managedObj = new LightFamilyProxy(tfamily, true);
        }
        else
        {
            managedObj = null;
        }
    }

    /// <summary>
    /// Same move-and-clear ownership handoff as LightFamilyFromNative, but takes a LightType
    /// pointer from a Summit holder.
    /// </summary>
    internal unsafe static void LightTypeFromNative(Summit* nativeObj, ref LightTypeProxy managedObj)
    {
        LightType* ptr = *((LightType**) nativeObj);
        if (ptr != null)
        {
            LightType* tfamily = ptr;
            *((LightType**) nativeObj) = null;
            managedObj = new LightTypeProxy(tfamily, true);
        }
        else
        {
            managedObj = null;
        }
    }

    /// <summary>
    /// Runs mbk, then deletes the instance when bit 0 of A_0 is set; h is returned unchanged either
    /// way.
    /// </summary>
    internal unsafe static void* ReleaseLightFamily(LightFamily* h, uint A_0)
    {
        LightFamily* pInst = h;
        mbk(pInst);
        if ((A_0 & 1) != 0)
        {
            delete(pInst);
        }
        return h;
    }

    /// <summary>
    /// Same ownership handoff as LightFamilyFromNative, taking a LightGroupManager pointer out of
    /// an Orchard holder.
    /// </summary>
    internal unsafe static void LightGroupManagerFromNative(Orchard* nativeObj, ref LightGroupManagerProxy managedObj)
    {
        LightGroupManager* ptr = *((LightGroupManager**) nativeObj);
        if (ptr != null)
        {
            LightGroupManager* tfamily = ptr;
            *((LightGroupManager**) nativeObj) = null;
            managedObj = new LightGroupManagerProxy(tfamily, true);
        }
        else
        {
            managedObj = null;
        }
    }

    /// <summary>
    /// The native type here is also named LightGroupProxy, so the managed proxy is written with its
    /// full namespace to tell the two apart. The move-and-clear steps match LightFamilyFromNative.
    /// </summary>
    internal unsafe static void LightGroupFromNative(Prism* nativeObj, ref Autodesk.Revit.Proxy.DB.Lighting.LightGroupProxy managedObj)
    {
        LightGroupProxy* ptr = *((LightGroupProxy**) nativeObj);
        if (ptr != null)
        {
            LightGroupProxy* tfamily = ptr;
            *((LightGroupProxy**) nativeObj) = null;
            managedObj = new Autodesk.Revit.Proxy.DB.Lighting.LightGroupProxy(tfamily, true);
        }
        else
        {
            managedObj = null;
        }
    }

    /// <summary>
    /// Runs lly, then deletes the manager only when bit 0 of A_0 is set.
    /// </summary>
    internal unsafe static void* ReleaseLightGroupManager(LightGroupManager* h, uint A_0)
    {
        LightGroupManager* pInst = h;
        lly(pInst);
        if ((A_0 & 1) != 0)
        {
            delete(pInst);
        }
        return h;
    }

    /// <summary>
    /// Runs llz on the native LightGroupProxy and deletes it when bit 0 of A_0 is set; h is
    /// returned either way.
    /// </summary>
    internal unsafe static void* ReleaseLightGroup(LightGroupProxy* h, uint A_0)
    {
        LightGroupProxy* pInst = h;
        llz(pInst);
        if ((A_0 & 1) != 0)
        {
            delete(pInst);
        }
        return h;
    }

    /// <summary>
    /// Same null rules as PlaneToNative, yielding a LightShape pointer; the line and point light
    /// shape proxies are created separately below.
    /// </summary>
    internal unsafe static void LightShapeToNative(LightShapeProxy managedObj, LightShape** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsLightShape();
        }
        else if ((object) convParam != null)
        {
            if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"D:\Sunrise\2016_px64\Source\Essentials\EssentialsDBAPI\inc\APILightShapeProxyTypeConverter.h", 0x51, "APILightShapeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
            *nativeObj = null;
        }
    }

    internal unsafe static object LightShapeProxy_LightShape_Creator(LightShape* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new LightShapeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same null rules, yielding a LossFactor pointer.
    /// </summary>
    internal unsafe static void LossFactorToNative(LossFactorProxy managedObj, LossFactor** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsLossFactor();
        }
        else if ((object) convParam != null)
        {
            if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"D:\Sunrise\2016_px64\Source\Essentials\EssentialsDBAPI\inc\APILossFactorProxyTypeConverter.h", 0x51, "APILossFactorProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
            *nativeObj = null;
        }
    }

    /// <summary>
    /// Runs mai, then deletes the LightType when bit 0 of A_0 is set; callers that need the memory
    /// to stay pass an even flag.
    /// </summary>
    internal unsafe static void* ReleaseLightType(LightType* h, uint A_0)
    {
        LightType* pInst = h;
        mai(pInst);
        if ((A_0 & 1) != 0)
        {
            delete(pInst);
        }
        return h;
    }

    internal unsafe static object LineAndTextAttrSymbolProxy_LineAndTextAttrSymbol_Creator(LineAndTextAttrSymbol* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new LineAndTextAttrSymbolProxy(pNativeObj, owned);
    }

    internal unsafe static object LineLightShapeProxy_LineLightShape_Creator(LineLightShape* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new LineLightShapeProxy(pNativeObj, owned);
    }

    internal unsafe static object LossFactorProxy_LossFactor_Creator(LossFactor* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new LossFactorProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Uses the object cast for a reference-only null test, unlike the neighbouring options
    /// converter.
    /// </summary>
    internal unsafe static void MultiReferenceAnnotationTypeToNative(MultiReferenceAnnotationTypeProxy managedObj, MultiReferenceAnnotationType** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object) managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsMultiReferenceAnnotationType();
        }
        else if ((object) convParam != null)
        {
            if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"D:\Sunrise\2016_px64\Source\Essentials\EssentialsDBAPI\inc\APIMultiReferenceAnnotationTypeProxyTypeConverter.h", 0x51, "APIMultiReferenceAnnotationTypeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
            *nativeObj = null;
        }
    }

    /// <summary>
    /// Runs lmf and deletes the options object only if bit 0 of A_0 is set; h is returned either
    /// way.
    /// </summary>
    internal unsafe static void* ReleaseMultiReferenceAnnotationOptions(MultiReferenceAnnotationOptions* h, uint A_0)
    {
        MultiReferenceAnnotationOptions* pInst = h;
        lmf(pInst);
        if ((A_0 & 1) != 0)
        {
            delete(pInst);
        }
        return h;
    }

    /// <summary>
    /// Null test without an object cast. Otherwise it has the same three cases as PlaneToNative:
    /// write the pointer, store null under AllowNull, or throw.
    /// </summary>
    internal unsafe static void MultiReferenceAnnotationOptionsToNative(MultiReferenceAnnotationOptionsProxy managedObj, MultiReferenceAnnotationOptions** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsMultiReferenceAnnotationOptions();
        }
        else if ((object) convParam != null)
        {
            if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"D:\Sunrise\2016_px64\Source\Essentials\EssentialsDBAPI\inc\APIMultiReferenceAnnotationOptionsProxyTypeConverter.h", 0x55, "APIMultiReferenceAnnotationOptionsProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
            *nativeObj = null;
        }
    }

    internal unsafe static object MultiReferenceAnnotationProxy_MultiReferenceAnnotation_Creator(MultiReferenceAnnotation* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new MultiReferenceAnnotationProxy(pNativeObj, owned);
    }

    internal unsafe static object MultiReferenceAnnotationTypeProxy_MultiReferenceAnnotationType_Creator(MultiReferenceAnnotationType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new MultiReferenceAnnotationTypeProxy(pNativeObj, owned);
    }

    internal unsafe static object Path3dProxy_Path3d_Creator(Path3d* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new Path3dProxy(pNativeObj, owned);
    }

    internal unsafe static object PhotometricWebLightDistributionProxy_PhotometricWebLightDistribution_Creator(PhotometricWebLightDistribution* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new PhotometricWebLightDistributionProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Same null rules as PlaneToNative, yielding a PointCloudFilter pointer.
    /// </summary>
    internal unsafe static void PointCloudFilterToNative(PointCloudFilterProxy managedObj, PointCloudFilter** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if ((object) managedObj != null)
        {
            *nativeObj = managedObj.getNativeObjectAsPointCloudFilter();
        }
        else if ((object) convParam != null)
        {
            if (convParam.Option != ManagedProxyToNativeOption.AllowNull)
            {
                throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"D:\Sunrise\2016_px64\Source\Foundation\PointCloudAccessAPI\inc\APIPointCloudFilterProxyTypeConverter.h", 0x51, "APIPointCloudFilterProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
            }
            *nativeObj = null;
        }
    }

    /// <summary>
    /// Creates the instance proxy; PointCloudTypeProxy below wraps the type side of a point cloud
    /// separately.
    /// </summary>
    internal unsafe static object PointCloudInstanceProxy_PointCloudInstance_Creator(PointCloudInstance* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new PointCloudInstanceProxy(pNativeObj, owned);
    }

    internal unsafe static object PointCloudTypeProxy_PointCloudType_Creator(PointCloudType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new PointCloudTypeProxy(pNativeObj, owned);
    }

    internal unsafe static object PointLightShapeProxy_PointLightShape_Creator(PointLightShape* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new PointLightShapeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Runs lwq, then frees the memory through lmk rather than delete when bit 0 of A_0 is set. For
    /// example, A_0 = 1 frees it and A_0 = 0 only runs lwq.
    /// </summary>
    internal unsafe static void* ReleasePointLocationOnCurve(PointLocationOnCurve* h, uint A_0)
    {
        PointLocationOnCurve* pInst = h;
        lwq(pInst);
        if ((A_0 & 1) != 0)
        {
            lmk((void*) pInst);
        }
        return h;
    }

    /// <summary>
    /// Creator for the same native type that ReleasePointLocationOnCurve releases; owned is
    /// forwarded to the proxy unchanged.
    /// </summary>
    internal unsafe static object PointLocationOnCurveProxy_PointLocationOnCurve_Creator(PointLocationOnCurve* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new PointLocationOnCurveProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Wraps a PresetInitialColor pointer; the creator does not check the pointer for null, so a
    /// null pointer reaches the proxy constructor as it is.
    /// </summary>
    internal unsafe static object PresetInitialColorProxy_PresetInitialColor_Creator(PresetInitialColor* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new PresetInitialColorProxy(pNativeObj, owned);
    }
}

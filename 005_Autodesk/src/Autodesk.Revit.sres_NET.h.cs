/*
 * Declares opaque, fixed-size value types that mirror native C++ classes, so managed code can hold
 * typed pointers to them, as the Autodesk.Revit.UI wrappers do with global::DoubleClickOptions*,
 * global::SelectionUIOptions* and global::SetupEnergySimulationDialog*. Each struct has one
 * private field plus a StructLayout Size, so its managed size is exactly that byte count while its
 * contents stay hidden from C#. NativeCppClass marks every one as a native class. The structs
 * declare no methods, so managed code can only size, copy or point to them.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

/// <summary>
/// Size fixes this struct at 16 bytes although its field takes 8; the rest is padding, and sizeof,
/// arrays and by-value copies all use the full 16, so changing the number changes every allocation
/// or copy made with it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct ADynamicRadioPersistentInfo
{
  private long pam;
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct AImageList
{
  private long nsw;
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct BinaryOperatorExpression
{
  private long pvx;
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct BooleanParameterValue
{
  private long ocz;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct CellInterface
{
  private long pvk;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct CleanDBViewArgs
{
  private long pgc;
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct ColorBackgroundSettings
{
  private long pgh;
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct ColorFillGStyleOverrider
{
  private long oqt;
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct ConstDBViewIter
{
  private long qbt;
}

/// <summary>
/// Here Size equals the width of the single long field, so the struct is exactly one 8-byte slot
/// with no padding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ConstantExpression
{
  private long pvo;
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct ConstantInfo
{
  private long pzu;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct DeletionParentsArgs
{
  private long pvz;
}

/// <summary>
/// Public, unlike most of these, and declared in the global namespace; the
/// Autodesk.Revit.UI.DoubleClickOptions wrapper reaches it as global::DoubleClickOptions* because
/// its own class name hides this one.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
public struct DoubleClickOptions
{
  private long rlf;
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct ElementIdParameterValue
{
  private long ocx;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct Expression
{
  private long pvm;
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
internal struct FabricationServiceButton
{
  private long rnv;
}

/// <summary>
/// The int field gives this struct 4-byte alignment, which is why a Size of 12, not a multiple of
/// 8, works here; in an array each element starts 12 bytes after the previous one.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct FormulaBaseUnit
{
  private int pzz;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct FormulaEvaluateHelper
{
  private long pzw;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct FormulaParseHelper
{
  private long pzv;
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct FormulaUnits
{
  private long pzy;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct FormulaUpgradeHackExpression
{
  private long pvy;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct FormulaValueUnits
{
  private long pzx;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct FunctionExpression
{
  private long pvv;
}

/// <summary>
/// UnsafeValueType marks this struct as holding an unmanaged buffer that could overflow; keep it
/// together with NativeCppClass and the Size when editing, as on the other flagged structs here.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 72)]
[UnsafeValueType]
[NativeCppClass]
internal struct GBackgroundImageRenderSettings
{
  private long oos;
}

[StructLayout(LayoutKind.Sequential, Size = 72)]
[NativeCppClass]
internal struct GContextNavisDrawInfo
{
  private long ori;
}

[StructLayout(LayoutKind.Sequential, Size = 152)]
[UnsafeValueType]
[NativeCppClass]
internal struct GCylindricalHelix
{
  private long oup;
}

/// <summary>
/// At 392 bytes this is the largest block declared here; one long field plus Size padding makes up
/// all of it, so managed code knows nothing of its inner layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 392)]
[UnsafeValueType]
[NativeCppClass]
internal struct GRenderSettings
{
  private long oot;
}

[StructLayout(LayoutKind.Sequential, Size = 104)]
[NativeCppClass]
internal struct GRepsCache
{
  private long qcx;
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct GradientBackgroundSettings
{
  private long pgk;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IPostCommandHandler
{
  private long pnt;
}

[StructLayout(LayoutKind.Sequential, Size = 96)]
[UnsafeValueType]
[NativeCppClass]
internal struct ImageBackgroundSettings
{
  private long pgi;
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct IntegerParameterValue
{
  private long ocv;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct LightScheme
{
  private long onr;
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct LightSchemeEntry
{
  private long onq;
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
internal struct MeasureSampleRate
{
  private long pfp;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct NullParameterValue
{
  private long ocu;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct NumberConstantExpression
{
  private long pvp;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct ParamTypeSpec
{
  /// <summary>
  /// As with FormulaBaseUnit the field is an int, so alignment is 4 bytes, but Size 16 pads the
  /// struct to the same width as several long-based ones.
  /// </summary>
  private int pvl;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct ParameterExpression
{
  private long pvs;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct ParenExpression
{
  private long pvu;
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct ParentsExemptedFromPaste
{
  private long pzt;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct PostCommandEvent
{
  private long pmz;
}

[StructLayout(LayoutKind.Sequential, Size = 104)]
[NativeCppClass]
internal struct RenderingImageExposureSettings
{
  private long pgj;
}

[StructLayout(LayoutKind.Sequential, Size = 120)]
[NativeCppClass]
internal struct RenderingQualitySettings
{
  private long pgl;
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
internal struct RevitWorkerCancelledJobException
{
  private long nyh;
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
internal struct RevitWorkerTerminateRequestException
{
  private long nyg;
}

/// <summary>
/// Public for the same reason as DoubleClickOptions: the Autodesk.Revit.UI class of the same name
/// points to it through global::.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
public struct SelectionUIOptions
{
  private long rlp;
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
public struct SetupEnergySimulationDialog
{
  private long rlr;
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct SkyBackgroundSettings
{
  private long pgg;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct SnapshotForCancel
{
  /// <summary>
  /// Another int-based block: 4 bytes of field and 20 bytes of padding to reach 24.
  /// </summary>
  private int pfq;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct StringConstantExpression
{
  private long pvq;
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct StringParameterValue
{
  private long ocy;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct StringVariableExpression
{
  private long pvt;
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct TableCellCalculatedValueData
{
  private long pwd;
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct TableCellCombinedParameterData
{
  private long pwc;
}

[StructLayout(LayoutKind.Sequential, Size = 120)]
[NativeCppClass]
internal struct TableCellData
{
  private long pwe;
}

[StructLayout(LayoutKind.Sequential, Size = 80)]
[NativeCppClass]
internal struct TableCellStyle
{
  private long pwb;
}

/*
 * Pins managed behaviour of the host API's proxy types, referenced through two extern aliases: the
 * dimension-segment and schedule-field-id types come from the first alias and all other types from
 * the second. It checks the ranges that beam-system layout rule constructors accept, value
 * equality of schedule field ids, per-field storage of dimension segment text, and the unmanaged
 * buffer made for an asset's property blob.
 */
extern alias proxy028;
extern alias proxy030;
using System;
using Xunit;
using DimensionSegmentProxy = proxy028::Autodesk.Revit.Proxy.DB.DimensionSegmentProxy;
using DimensionSegmentTextFieldProxy = proxy028::Autodesk.Revit.Proxy.DB.DimensionSegmentTextFieldProxy;
using ScheduleFieldIdProxy = proxy028::Autodesk.Revit.Proxy.DB.ScheduleFieldIdProxy;
using proxy030::Autodesk.Revit.Proxy.DB;
using proxy030::Autodesk.Revit.Proxy.Exceptions;

namespace Tests
{
    // The managed rules of the host API's proxy layer (parts 028 and 030) that host calls rest on.
    public class ProxyLayerTests
    {
        [Fact]
        public void LayoutRulesRefuseSpacingsOutsideTheirRange()
        {
            // The justification plays no part in the range checks, so its default value is used.
            var justify = default(BeamSystemJustifyTypeProxy);
            // Edge values that are accepted: clear spacing 0, fixed distance 29999, maximum
            // spacing 1, fixed number 1.
            new LayoutRuleClearSpacingProxy(0.0, justify);
            new LayoutRuleFixedDistanceProxy(29999.0, justify);
            new LayoutRuleMaximumSpacingProxy(1.0);
            new LayoutRuleFixedNumberProxy(1);
            // Rejected with the proxy argument exception: clear spacing -0.5 and 30000, fixed
            // distance 0, maximum spacing 30000, fixed number 0; so clear spacing allows 0 where
            // fixed distance does not.
            Assert.Throws<ArgumentExceptionProxy>(() => new LayoutRuleClearSpacingProxy(-0.5, justify));
            Assert.Throws<ArgumentExceptionProxy>(() => new LayoutRuleClearSpacingProxy(30000.0, justify));
            Assert.Throws<ArgumentExceptionProxy>(() => new LayoutRuleFixedDistanceProxy(0.0, justify));
            Assert.Throws<ArgumentExceptionProxy>(() => new LayoutRuleMaximumSpacingProxy(30000.0));
            Assert.Throws<ArgumentExceptionProxy>(() => new LayoutRuleFixedNumberProxy(0));
        }

        [Fact]
        public void ScheduleFieldIdsAreEqualByTheirIdOnly()
        {
            var id = new ScheduleFieldIdProxy(7);
            // An id built by the copy constructor equals its source under ==.
            Assert.True(id == new ScheduleFieldIdProxy(id));
            Assert.True(id.Equals(new ScheduleFieldIdProxy(7)));
            Assert.True(id != new ScheduleFieldIdProxy(8));
            // Comparing with null gives false rather than throwing, a string of the same digits is
            // not equal, and the hash code is the id itself, 7.
            Assert.False(id == null);
            Assert.False(id.Equals("7"));
            Assert.Equal(7, id.GetHashCode());
            // The invalid id equals an id of -1.
            Assert.True(ScheduleFieldIdProxy.InvalidScheduleFieldId == new ScheduleFieldIdProxy(-1));
        }

        [Fact]
        public void DimensionSegmentTextSettersEachSetTheirOwnField()
        {
            var segment = new DimensionSegmentProxy();
            segment.Prefix = "pre";
            segment.Suffix = "suf";
            segment.Above = "above";
            segment.Below = "below";
            segment.ValueOverride = "value";
            // Each text is looked up in a shared dictionary keyed by two zero pointers, -1 and the
            // field's number, so each setter must store its text under its own field.
            Func<DimensionSegmentTextFieldProxy, string> field = f => proxy028::Module1.dimensionSegmentTextFields[(IntPtr.Zero, IntPtr.Zero, -1, (int)f)];
            Assert.Equal("pre", field(DimensionSegmentTextFieldProxy.PrefixField));
            Assert.Equal("suf", field(DimensionSegmentTextFieldProxy.SuffixField));
            Assert.Equal("above", field(DimensionSegmentTextFieldProxy.AboveField));
            Assert.Equal("below", field(DimensionSegmentTextFieldProxy.BelowField));
            Assert.Equal("value", field(DimensionSegmentTextFieldProxy.ValueOverrideField));
        }

        [Fact]
        public void PropertyBlobBufferGrowsToTheBlobAndIsEmptyForOtherAssets()
        {
            // Marking the last of 300000 bytes checks that the whole blob is copied, not a
            // fixed-size prefix.
            var blob = new byte[300000];
            blob[299999] = 42;
            int size;
            // For a content asset, the call allocates unmanaged memory the size of the blob and
            // copies the blob into it; the caller owns that buffer and frees it with FreeHGlobal.
            IntPtr buffer = Autodesk.Revit.DB.SPD.RevitAPIInternalAcess.GetPropertyBlobBuffer(new Autodesk.Revit.Utility.Asset(Autodesk.Revit.Utility.AssetType.Content, blob), out size);
            Assert.Equal(300000, size);
            Assert.Equal(42, System.Runtime.InteropServices.Marshal.ReadByte(buffer, 299999));
            System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
            // For an appearance asset no buffer is made: the pointer is zero and the size is 0.
            Assert.Equal(IntPtr.Zero, Autodesk.Revit.DB.SPD.RevitAPIInternalAcess.GetPropertyBlobBuffer(new Autodesk.Revit.Utility.Asset(Autodesk.Revit.Utility.AssetType.Appearance, blob), out size));
            Assert.Equal(0, size);
        }
    }
}

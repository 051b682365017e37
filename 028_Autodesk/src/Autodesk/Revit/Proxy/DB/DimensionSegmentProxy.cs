/*
 * Writes text overrides on one segment of a native dimension. Each of the five write-only string
 * properties passes its DimensionSegmentTextFieldProxy value to setTextOverrideField, which sends
 * the document, dimension id, segment index and text to Module1.setDimensionSegmentTextField.
 */
using System;
using Autodesk.Revit.Proxy.Geometry;

namespace Autodesk.Revit.Proxy.DB
{
   class DimensionSegmentProxy : APIObjectProxy
   {
      private unsafe global::ADocument* m_pADocument = null;

      private unsafe global::ElementId* m_pDimensionId = null;
      /// <summary>
      /// Starts at -1 and is passed unchanged to the native call.
      /// </summary>
      private Int32 m_SegmentIndex = -1;

      public override unsafe void ReleaseUnmanagedResources()
      {
         global::Module1.lhi(this.m_pDimensionId);

         // Cleared after Module1.lhi, so a repeated release passes null instead of the same id,
         // and before the base release runs.
         this.m_pDimensionId = null;

         base.ReleaseUnmanagedResources();
      }

      public String Prefix
      {
         set
         {
            this.setTextOverrideField(DimensionSegmentTextFieldProxy.PrefixField, value);
         }
      }

      public String Suffix
      {
         set
         {
            this.setTextOverrideField(DimensionSegmentTextFieldProxy.SuffixField, value);
         }
      }

      public String Above
      {
         set
         {
            this.setTextOverrideField(DimensionSegmentTextFieldProxy.AboveField, value);
         }
      }

      public String Below
      {
         set
         {
            this.setTextOverrideField(DimensionSegmentTextFieldProxy.BelowField, value);
         }
      }

      public String ValueOverride
      {
         set
         {
            this.setTextOverrideField(DimensionSegmentTextFieldProxy.ValueOverrideField, value);
         }
      }

      internal unsafe global::ADocument* getADocument()
      {
         return this.m_pADocument;
      }

      /// <summary>
      /// Hands one text field of this segment to the native dimension.
      /// </summary>
      private unsafe void setTextOverrideField(DimensionSegmentTextFieldProxy field, String value)
      {
         // The enum is cast to int, so declaration order fixes the numbers sent: PrefixField 0,
         // SuffixField 1, AboveField 2, BelowField 3, ValueOverrideField 4.
         global::Module1.setDimensionSegmentTextField(this.m_pADocument, this.m_pDimensionId, this.m_SegmentIndex, (int)field, value);
      }
   }

   /// <summary>
   /// The text fields of a dimension segment that the setters override.
   /// </summary>
   enum DimensionSegmentTextFieldProxy
   {
      PrefixField,
      SuffixField,
      AboveField,
      BelowField,
      ValueOverrideField
   }
}

namespace Autodesk.Revit.Proxy.DB
{
   //
   ///<summary> 
   ///Represents the wrapper of LineAndTextAttrSymbol.
   ///</summary>
   ///
   class LineAndTextAttrSymbolProxy : ElementTypeProxy
   {
      #region Class Member Methods
      //
      ///<summary> 
      ///Calls the native function which is wrapped by this proxy class.
      ///</summary>
      ///
      internal unsafe global::LineAndTextAttrSymbol* getNativeObjectAsLineAndTextAttrSymbol()
      {
         // Returns the native pointer as the shared symbol type that grid and level types build
         // on.
         return getAttrSymbol();
      }
      #endregion
   }
}

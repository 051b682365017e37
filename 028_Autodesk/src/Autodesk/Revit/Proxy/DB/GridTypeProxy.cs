namespace Autodesk.Revit.Proxy.DB
{
   //
   ///<summary> 
   ///Represents the wrapper of GridType.
   ///</summary>
   ///<remarks>
   /// GridType is used for creating a grids in Revit project.
   /// </remarks>
   ///
   class GridTypeProxy : LineAndTextAttrSymbolProxy
   {
      #region Constructors & Destructor
      //
      ///<summary> 
      ///The wrapper of unmanaged class GridTypeProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///<param name="owned"> 
      /// If true, the object is owned and deleted on disposition.
      /// If false, the caller is responsible to delete the object.
      /// </param>
      ///
      internal unsafe GridTypeProxy(global::GridAttributes* @object, bool owned)
         : base((global::LineAndTextAttrSymbol*)@object, owned)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class GridTypeProxy.
      ///</summary>
      ///<param name="object"> The pointer to unmanaged object </param>
      ///
      internal unsafe GridTypeProxy(global::GridAttributes* @object)
         : base((global::LineAndTextAttrSymbol*)@object)
      {
      }

      //
      ///<summary> 
      ///The wrapper of unmanaged class GridTypeProxy.
      ///</summary>
      ///<param name="doc"> The pointer to unmanaged object </param>
      ///<param name="id"> The pointer to unmanaged object </param>
      ///
      internal unsafe GridTypeProxy(global::ControlledDocAccess* doc, global::ElementId* id)
         : base(doc, id)
      {
      }
      #endregion
   }
}

using Autodesk.Revit.Proxy.Geometry;

namespace Autodesk.Revit.Proxy.DB
{
//
///<summary> 
///Represents the wrapper of LevelType.
///</summary>
///<remarks>
/// LevelType is used for creating a  levels in Revit project.
/// </remarks>
///
class LevelTypeProxy : LineAndTextAttrSymbolProxy
{
   #region Constructors & Destructor
   //
   ///<summary> 
   ///The wrapper of unmanaged class LevelTypeProxy.
   ///</summary>
   ///<param name="object"> The pointer to unmanaged object </param>
   ///<param name="owned"> 
   /// If true, the object is owned and deleted on disposition.
   /// If false, the caller is responsible to delete the object.
   /// </param>
   ///
   internal unsafe LevelTypeProxy(global::LevelAttributes* @object, bool owned)
      : base((global::LineAndTextAttrSymbol*)@object, owned)
   {
   }

   //
   ///<summary> 
   ///The wrapper of unmanaged class LevelTypeProxy.
   ///</summary>
   ///<param name="object"> The pointer to unmanaged object </param>
   ///
   internal unsafe LevelTypeProxy(global::LevelAttributes* @object)
      : base((global::LineAndTextAttrSymbol*)@object)
   {
   }

   //
   ///<summary> 
   ///The wrapper of unmanaged class LevelTypeProxy.
   ///</summary>
   ///<param name="doc"> The pointer to unmanaged object </param>
   ///<param name="id"> The pointer to unmanaged object </param>
   ///
   internal unsafe LevelTypeProxy(global::ControlledDocAccess* doc, global::ElementId* id)
      : base(doc, id)
   {
   }
   #endregion
}
}

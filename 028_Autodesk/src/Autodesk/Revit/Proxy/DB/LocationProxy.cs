/*
 * Location wrapper whose APIObjectProxy base gets null; the native element and document are
 * reached instead through the stored ElementProxy.
 */
namespace Autodesk.Revit.Proxy.DB
{
   class LocationProxy : APIObjectProxy
   {
      internal unsafe LocationProxy(ElementProxy pElement)
         : base(null)
      {
         m_pElement = pElement;
      }

      private ElementProxy m_pElement = null;

      internal unsafe global::Element* getElement()
      {
         return (global::Element*)((ElementProxy)this.getAPIElement()).getElement();
      }

      internal ElementProxy getAPIElement()
      {
         return m_pElement;
      }

      internal unsafe global::ADocument* getADocument()
      {
         ElementProxy ep = m_pElement;
         // Needs m_pElement to be set, since the document is read from its Document proxy.
         DocumentProxy dp = ep.Document ;
         return (global::ADocument*)(dp.getADocument());
      }
   }
}

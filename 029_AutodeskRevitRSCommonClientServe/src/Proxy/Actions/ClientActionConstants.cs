namespace Autodesk.Revit.RS.Common.ClientServer.Proxy.Actions
{
   /// <summary>
   /// The string constants of the specification of client proxy actions.
   /// </summary>
   public static class ActionType
   {
      internal const string TCP_BUFFER = "tcpbuffer";
      internal const string TCP_STREAM = "tcpstream";
      internal const string HTTP_BUFFER = "httpbuffer";
      internal const string HTTP_STREAM = "httpstream";
   }

   /// <summary>
   /// The string constants of the specification of URL schemes in proxy actions.
   /// </summary>
   public static class ActionScheme
   {
      internal const string TCP_SCHEME = "net.tcp://";
      internal const string HTTP_SCHEME = "http://";
      internal const string HTTPS_SCHEME = "https://";
   }
}

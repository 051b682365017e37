// Stand-in for the CAD host's app-store package parser: only the bundle-folder lookups that 010
// reaches by reflection. The folders are set by the run, so it uses folders of its own.
namespace Autodesk.ExchangeStore
{
    public static class PackageContentsParser
    {
        public static string AllUserFolder { get; set; }
        public static string CurrUserFolder { get; set; }

        public static string GetDedicatedAllUserFolder() { return AllUserFolder; }
        public static string GetDedicatedCurrUserFolder() { return CurrUserFolder; }
        public static string GetDedicatedAllUserParentFolder() { return System.IO.Path.GetDirectoryName(AllUserFolder); }
        public static string GetDedicatedCurrUserParentFolder() { return System.IO.Path.GetDirectoryName(CurrUserFolder); }
    }
}

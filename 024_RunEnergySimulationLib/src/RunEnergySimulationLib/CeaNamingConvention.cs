/*
 * Compares run names loosely and picks a run name not yet used in a project. Normalizing collapses
 * whitespace and rewrites a trailing "(n)" as " (n)". The base name is what remains after that
 * index and the characters in MatchInvalidChars are dropped. Instance methods fetch a project's
 * run titles from the CEA service using the constructor's binding, URL and access key, deserialize
 * the XML reply into EAM and match the titles against the base name. The highest matching index
 * plus one forms the new name, and UniqueNameForSet does the same over a list the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace RunEnergySimulationLib {
    public class CeaNamingConvention: IEqualityComparer<string> {
        /// <summary>
        /// {0} is the regex-escaped base name; a title matches when it is that name alone or
        /// followed by optional whitespace and a parenthesized number, e.g. base "Run" matches
        /// "Run", "Run(2)" and "Run  (12)" but not "Run 2", "Run ( 2 )" or "Runner"; case is
        /// ignored through RegexOptions in FindMatches.
        /// </summary>
        private const string NamePatternTemplate = @"^{0}(\s*(\(\d+\))?)$";
        #region Defaults to compare two instances of the same type.
        bool IEqualityComparer<string>.Equals(string x, string y) {
            // Both sides are lowercased and normalized, so "My Run(2)" and "my   run ( 2 )" both
            // become "my run (2)" and compare equal; x and y must not be null because Trim is
            // called on them.
            string xx = NormalizeWhiteSpace(x.Trim().ToLowerInvariant());
            string yy = NormalizeWhiteSpace(y.Trim().ToLowerInvariant());
            return xx == yy;
        }

        int IEqualityComparer<string>.GetHashCode(string s) {
            string ss = NormalizeWhiteSpace(s.Trim().ToLowerInvariant());
            return ss.GetHashCode();
        }
        #endregion

        #region Retrieve List of Project Runs
        private System.ServiceModel.BasicHttpBinding _binding;
        private string _serverUrl;
        private string _accessKey;

        public CeaNamingConvention(System.ServiceModel.BasicHttpBinding binding, string serverUrl, string accessKey) {
            _binding = binding;
            _serverUrl = serverUrl;
            _accessKey = accessKey;
        }

        /// <summary>
        /// A new WCF client is made per call; Close ends it after a reply and Abort tears it down
        /// after any exception, which turns into a false result so the caller skips parsing.
        /// </summary>
        private bool _getRunListServerResponse(int projectId, out string response) {
            bool bResult = true;
            response = String.Empty;
            RunEnergySimulationLib.CEAService.GBS_oListRunsClient client = null;
            try {
                client = new CEAService.GBS_oListRunsClient(_binding, new System.ServiceModel.EndpointAddress(_serverUrl));
                response = client.GBS_oListRuns(_accessKey, projectId);
                client.Close();
            } catch {
                if (client != null)
                    client.Abort();
                bResult = false;
            } finally { }
            return bResult;
        }

        private bool _parseServerRunListResponse(string response, out RunEnergySimulationLib.Serialization.CeaListRunsXml.EAM doc) {
            doc = null;
            bool bResult = true;
            try {
                using (System.IO.StringReader StrReader = new System.IO.StringReader(response)) {
                    System.Xml.XmlReaderSettings ParsingSettings = new System.Xml.XmlReaderSettings();
                    using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(StrReader, ParsingSettings)) {
                        System.Xml.Serialization.XmlSerializer mySerializer = new System.Xml.Serialization.XmlSerializer(typeof(RunEnergySimulationLib.Serialization.CeaListRunsXml.EAM));
                        doc = mySerializer.Deserialize(reader) as RunEnergySimulationLib.Serialization.CeaListRunsXml.EAM;
                    }
                }
            } catch {
                bResult = false;
            }
            return bResult;
        }
        #endregion

        #region Name Characters Restrictions (client-side resolution)
        // To be friendly with Folder System and/or similar CEA API functions
        private static Regex MatchInvalidChars = new Regex(@"[\\/:<>?""*|]");
        public static bool NameContainsInvalidChars(string name) {
            return MatchInvalidChars.IsMatch(name);
        }
        public static string RemoveInvalidChars(string name) {
            return MatchInvalidChars.Replace(name, String.Empty);
        }
        #endregion

        #region Name Convention (client-side resolution)
        /// <summary>
        /// Collapses each whitespace run to one space and drops spaces just inside parentheses,
        /// then rewrites a parseable trailing index in canonical form: "  My   Run(  3 ) " becomes
        /// "My Run(3)" and then "My Run (3)", and "Run (007)" becomes "Run (7)" because the index
        /// is reparsed as an int, while an index too large for int is left as written.
        /// </summary>
        public static string NormalizeWhiteSpace(string input) {
            string normalized = Regex.Replace(input.Trim(), @"\s+", " ");
            normalized = Regex.Replace(normalized, @"\(\s+", "(");
            normalized = Regex.Replace(normalized, @"\s+\)", ")");
            int idx;
            if (_inEffect(normalized, out idx))
                normalized = FormatName(StripNameIndex(normalized), idx);
            return normalized;
        }
        private static Regex MatchNameIndex = new Regex(@"\s*\(\s*(\d+)\s*\)$");
        public static string StripNameIndex(string name) {
            return MatchNameIndex.Replace(name, string.Empty);
        }
        public static string BaseName(string name) {
            return RemoveInvalidChars(StripNameIndex(NormalizeWhiteSpace(name)));
        }
        /// <summary>
        /// A title without a trailing index yields 0, and this is the sort key in FindMatches, so
        /// an unnumbered title sorts after titles numbered 1 or more.
        /// </summary>
        public static int NameIndex(string name) {
            int idx = 0;
            NameIndex(name, out idx);
            return idx;
        }
        public static bool NameIndex(string name, out int index) {
            bool bResult = false;
            index = 0;
            var match = MatchNameIndex.Match(name);
            if (match.Groups != null && match.Groups.Count > 1)
                bResult = Int32.TryParse(match.Groups[1].Captures[0].Value, out index);
            return bResult;
        }
        private static bool _inEffect(string name, out int index) {
            return NameIndex(name, out index);
        }
        public static bool InEffect(string name, out int index) {
            return _inEffect(NormalizeWhiteSpace(name), out index);
        }
        /// <summary>
        /// Base names are compared with ordinal, case-sensitive equality, unlike this class's
        /// comparer, which ignores case; blank or null input returns false before any
        /// normalization.
        /// </summary>
        public static bool EqualBaseName(string a, string b) {
            if (String.IsNullOrWhiteSpace(a) || String.IsNullOrWhiteSpace(b))
                return false;
            return BaseName(a).Equals(BaseName(b));
        }
        public static string FormatName(string name, int index) {
            string strippedName = StripNameIndex(name);
            return String.Format("{0} ({1})", strippedName, index);
        }
        /// <summary>
        /// A projectId of -1 returns false without contacting the server; a failed call, an
        /// unparseable reply or a reply with no runs also returns false with titles null. Titles
        /// are trimmed but otherwise kept as the server sent them.
        /// </summary>
        public bool GetAllProjectRunTitles(int projectId, out string[] titles) {
            bool bResult = false;
            titles = null;
            if (!projectId.Equals(-1)) {
                string response = string.Empty;
                if (_getRunListServerResponse(projectId, out response)) {
                    Serialization.CeaListRunsXml.EAM doc = null;
                    if (this._parseServerRunListResponse(response, out doc))
                        if (doc.Run.Length > 0) {
                            bResult = true;
                            titles = doc.Run.Select(r => r.title.Trim()).ToArray();
                        }
                }
            }
            return bResult;
        }
        /// <summary>
        /// Duplicates are dropped only when exactly equal, because the HashSet uses the default
        /// string comparer rather than this class's normalizing one.
        /// </summary>
        public bool GetProjectRunTitlesUniqueSet(int projectId, out HashSet<string> titles) {
            bool bResult = false;
            titles = null;
            string[] titlesArr;
            if (GetAllProjectRunTitles(projectId, out titlesArr)) {
                bResult = true;
                titles = new HashSet<string>();
                foreach (var title in titlesArr)
                    if (!titles.Contains(title))
                        titles.Add(title);
            }
            return bResult;
        }
        #region Run title matching
        /// <summary>
        /// baseName is set even when allTitles is null. The matches sequence is lazy over
        /// allTitles, so Count, First and any later enumeration by the caller each rerun the filter
        /// and sort. Example: titles "Run", "Run (2)", "run (5)", "Runner" with runName "Run" match
        /// the first three, ordered "run (5)", "Run (2)", "Run", so highestIndex is 5.
        /// </summary>
        public static bool FindMatches(IEnumerable<string> allTitles, string runName, out IOrderedEnumerable<string> matches, out string baseName, out int highestIndex) {
            bool bResult = false;
            matches = null;
            baseName = BaseName(runName);
            highestIndex = 0;
            if (null != allTitles) {
                string pattern = String.Format(NamePatternTemplate, Regex.Escape(baseName));
                var rgx = new Regex(pattern, RegexOptions.IgnoreCase);
                matches = allTitles.Where(t => rgx.IsMatch(t)).OrderByDescending(t => NameIndex(t));
                if (matches != null && matches.Count() > 0) {
                    bResult = true;
                    highestIndex = NameIndex(matches.First());
                }
            }
            return bResult;
        }
        /// <summary>
        /// baseName is computed before the blank check so callers get it even when false is
        /// returned; false means a blank name, no titles from the server, or no title sharing the
        /// base name.
        /// </summary>
        public bool FindMatchingRunTitles(int projectId, string runName, out IOrderedEnumerable<string> matchingTitles, out string baseName, out int highestIndex) {
            bool bResult = false;
            matchingTitles = null;
            baseName = BaseName(runName); // returns empty string if input is empty or whiteSpace.
            highestIndex = 0;
            if (!String.IsNullOrWhiteSpace(runName)) {
                string[] titles;
                if (GetAllProjectRunTitles(projectId, out titles))
                    if (FindMatches(titles, runName, out matchingTitles, out baseName, out highestIndex))
                        bResult = true;
            }
            return bResult;
        }
        #endregion
        #endregion

        #region Unique Name Resolution
        /// <summary>
        /// With matches, the result is the base name numbered one above the highest index: given
        /// "Run" and "Run (2)", the name "Run" becomes "Run (3)", and a lone "Run" gives "Run (1)".
        /// Without matches the cleaned base name is returned, so "New/Run (4)" becomes "NewRun"; a
        /// name whose base is blank is returned as given.
        /// </summary>
        public static string UniqueNameForSet(IEnumerable<string> allRunNames, string runName) {
            int index = 0;
            string resultName = runName;
            string baseName = string.Empty;
            IOrderedEnumerable<string> matches;
            if (FindMatches(allRunNames, runName, out matches, out baseName, out index))
                resultName = FormatName(baseName, ++index);
            else if (!String.IsNullOrWhiteSpace(baseName))
                resultName = baseName;
            return resultName; // retains user-input name if it has no valid base name.
        }
        // This can return an empty string if input value is empty string.
        public string UniqueRunNameForProject(int projectId, string name) {
            string result = name;
            string baseName = String.Empty;
            int index = 0;
            IOrderedEnumerable<string> matches;
            if (FindMatchingRunTitles(projectId, name, out matches, out baseName, out index)) // one of matches.Count() > 0
                result = FormatName(baseName, ++index);
            else if (!String.IsNullOrWhiteSpace(baseName))
                result = baseName; // simply removing invalid characters
            return result;
        }
        #endregion
    }
}

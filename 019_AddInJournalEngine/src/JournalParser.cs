/*
 * Provides static helpers for a text syntax in which '(', ')', '.', ',' and '\' are escaped with a
 * backslash. Encode and Decode add and remove these escapes. SplitWith breaks text on unescaped
 * separators but keeps the escapes in each piece. GetMethodParameters then decodes the pieces of
 * an argument list of the form name(args). The helpers share no state.
 */
using System.Collections.Generic;
using System.Text;
namespace AddInJournalEngine
{
    public class JournalParser
    {
        /// <summary>
        /// Returns true for exactly five characters: both parentheses, dot, comma and backslash.
        /// </summary>
        public static bool IsSpecialChar(char cha)
        {
            char[] specials = { '(', ')', '.', ',', '\\' };
            for (int i = 0; i < specials.Length; i++)
            {
                if (cha == specials[i])
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Prefixes each special character with a backslash and copies all others unchanged, so a.b
        /// becomes a\.b.
        /// </summary>
        public static string Encode(string str)
        {
            StringBuilder src;
            src = new StringBuilder();
            for (int i = 0; i < str.Length; i++)
            {
                char cha;
                cha = str[i];
                if (IsSpecialChar(cha))
                {
                    src.Append('\\');
                }
                src.Append(cha);
            }
            return src.ToString();
        }
        public static string Decode(string str)
        {
            StringBuilder src;
            src = new StringBuilder();
            for (int i = 0; i < str.Length; i++)
            {
                char cha;
                int index;
                cha = str[i];
                // A backslash is dropped only when a special character follows it, so a\.b decodes
                // to a.b but a\x and a trailing backslash are kept as written.
                if (cha == '\\')
                {
                    index = i + 1;
                    if (i < (str.Length - 1) && IsSpecialChar(str[index]))
                    {
                        i = index;
                        src.Append(str[i]);
                        continue;
                    }
                }
                src.Append(str[i]);
            }
            return src.ToString();
        }
        /// <summary>
        /// tmp cannot overflow because no piece is longer than the input.
        /// </summary>
        public static IList<string> SplitWith(string str, char separator)
        {
            List<string> strList;
            char[] tmp;
            int counter;
            strList = new List<string>();
            tmp = new char[str.Length];
            counter = 0;
            for (int i = 0; i < str.Length; i++)
            {
                char current;
                int position;
                current = str[i];
                tmp[counter] = current;
                counter++;
                position = i + 1;
                // An escaped backslash is copied as a pair and skipped, so it cannot then escape a
                // following separator.
                if (current.Equals('\\') && i < (str.Length - 1))
                {
                    if (str[position].Equals('\\'))
                    {
                        tmp[counter] = str[position];
                        counter++;
                        i++;
                        continue;
                    }
                }
                if (current.Equals('\\') && i < (str.Length - 1))
                {
                    if (str[position].Equals(separator))
                    {
                        tmp[counter] = str[position];
                        counter++;
                        i++;
                        continue;
                    }
                }
                if (current.Equals(separator))
                {
                    // The separator was already stored, so counter - 1 drops it: a.b yields a and
                    // b, and a trailing separator or empty input yields a final empty piece.
                    strList.Add(new string(tmp, 0, counter - 1));
                    counter = 0;
                }
            }
            strList.Add(new string(tmp, 0, counter));
            return strList;
        }
        public static IList<string> SplitWithDot(string str)
        {
            return SplitWith(str, '.');
        }
        public static string CombineWithDot(IList<string> strList, int start, int end)
        {
            string result;
            result = string.Empty;
            // Both indexes are inclusive, and start greater than end gives an empty string; dots
            // inside pieces are not escaped when joined.
            for (int i = start; i <= end; i++)
            {
                result += strList[i];
                if (i < end)
                {
                    result += ".";
                }
            }
            return result;
        }
        public static string GetMethodName(string method)
        {
            int pos;
            // The text must contain '(' or Substring throws.
            pos = method.IndexOf('(');
            return method.Substring(0, pos);
        }
        public static IList<string> GetMethodParameters(string method)
        {
            int p1;
            int p2;
            IList<string> para;
            // Uses the first '(' and the last ')', so nested parentheses stay inside the argument
            // text; f(a,b\,c) gives a and b,c, while f() gives one empty parameter.
            p1 = method.IndexOf('(');
            p2 = method.LastIndexOf(')');
            para = SplitWith(method.Substring(p1 + 1, p2 - p1 - 1), ',');
            for (int i = 0; i < para.Count; i++)
            {
                para[i] = Decode(para[i]);
            }
            return para;
        }
    }
}

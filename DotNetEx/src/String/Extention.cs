/*
 * Renders an exception and its chain of inner exceptions as indented text, and adds string
 * repetition and common-prefix helpers. The ToNestedMultilineString overloads default to a tab
 * indent at depth zero. They then pass one IndentBuilder through RecursiveExceptionPrint, which
 * writes labelled fields and recurses one level deeper for each InnerException before writing the
 * parent's Source and StackTrace.
 */
using System;
using System.Linq;
using System.Text;


namespace DotNetEx.String
{
    public static class Extention
    {
        public static string ToNestedMultilineString(this Exception ex)
        {
            return ToNestedMultilineString(ex, "\t");
        }
        public static string ToNestedMultilineString(this Exception ex, string indentUnit)
        {
            return ToNestedMultilineString(ex, indentUnit, 0);
        }
        public static string ToNestedMultilineString(this Exception ex, string indentUnit, int indentDepth)
        {
            IndentBuilder ib = new IndentBuilder(indentUnit);
            // Negative depths are clamped to zero before recursion starts.
            RecursiveExceptionPrint(ib, ex, Math.Max(0, indentDepth));
            return ib.ToString();
        }
        private static void RecursiveExceptionPrintElement(IndentBuilder src, string name, string value, int indentDepth)
        {
            // A null field prints as the literal Nothing, which matches the InnerException:Nothing
            // line.
            if (value == null)
            {
                value = "Nothing";
            }
            // Multi-line values such as stack traces start on a new line after the colon;
            // single-line values follow it directly, for example Message:Boom.
            src.AppendLine(string.Format(
                "{0}:{1}{2}", 
                name, 
                value.Contains(Environment.NewLine) ? Environment.NewLine : string.Empty,
                value
            ), indentDepth);
        }

        private static void RecursiveExceptionPrint(IndentBuilder src, Exception ex, int indentDepth)
        {
            // ネストされた例外を再帰的に文字化する
            if (src == null || ex == null)
            {
                return;
            }
            Type exType = ex.GetType();
            RecursiveExceptionPrintElement(src, "TypeName", exType.Name, indentDepth);
            RecursiveExceptionPrintElement(src, "TypeFullName", exType.FullName, indentDepth);
            RecursiveExceptionPrintElement(src, "Message", ex.Message, indentDepth);
            // The nested block is written between the parent's Message and Source lines, one level
            // deeper.
            if (ex.InnerException != null)
            {
                src.AppendLine("InnerException:", indentDepth);
                RecursiveExceptionPrint(src, ex.InnerException, indentDepth + 1);
            }
            else
            {
                src.AppendLine("InnerException:Nothing", indentDepth);
            }
            RecursiveExceptionPrintElement(src, "Source", ex.Source, indentDepth);
            RecursiveExceptionPrintElement(src, "StackTrace", ex.StackTrace, indentDepth);
        }

        public static string Repeat(this string src, int ct)
        {
            // Zero is checked first, so a count of 0 returns an empty string even when src is
            // null; otherwise a null src or a negative count yields null.
            if (ct == 0)
            {
                return string.Empty;
            }
            if (src == null || ct < 0)
            {
                return null;
            }
            StringBuilder sb = new StringBuilder(src.Length * ct);
            // Appends src ct times; for example, "ab" with ct 3 gives "ababab".
            for (int i = 0; i < ct; ++i)
            {
                sb.Append(src);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the longest common prefix under the given comparison and treats null inputs as
        /// empty; for example, "abc" and "abd" first differ at index 2 and give "ab".
        /// </summary>
        public static string Intersect(this string str1, string str2, StringComparison opt)
        {
            str1 = str1 ?? string.Empty;
            str2 = str2 ?? string.Empty;
            for (int iRepMax = Math.Min(str1.Length, str2.Length), loop = 0; loop < iRepMax; ++loop)
            {
                if (!string.Equals(str1.Substring(loop, 1), str2.Substring(loop, 1), opt))
                {
                    if (loop == 0)
                    {
                        return string.Empty;
                    }
                    else
                    {
                        return str1.Substring(0, loop);
                    }
                }
            }

            // No mismatch within the shorter length means one string is a prefix of the other. The
            // text comes from str1, so under an ignore-case comparison its casing wins.
            return str1.Substring(0, Math.Min(str1.Length, str2.Length));
        }
    }
}

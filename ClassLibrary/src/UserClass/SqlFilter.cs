/*
 * Two string extension methods that rewrite text before it goes into SQL. FilterString doubles
 * every single quote. GuoLvZiFu deletes some punctuation and swaps other characters for full-width
 * or typographic forms. Both return a new string, and a null input throws NullReferenceException
 * at the first Replace call.
 */
using System;
using System.Data.SqlClient;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// SQL过滤
    /// </summary>
    public static class SqlFilter
    {
        /// <summary>
        /// 过滤SQL字符串
        /// </summary>
        /// <param name="strInput">输入字符串</param>
        /// <returns></returns>
        public static string FilterString(this string strInput)
        {
            // In a T-SQL string literal a doubled quote stands for one quote, so O'Neil becomes
            // O''Neil; the rest of the text is left untouched.
            strInput = strInput.Replace("'", "''");
            return strInput;
        }

        /// <summary>
        /// 过滤非法字符串
        /// </summary>
        /// <param name="strInput">输入字符串</param>
        /// <returns></returns>
        public static string GuoLvZiFu(this string strInput)
        {
            // Quote, question mark and parentheses are swapped for look-alike wide characters,
            // while >, <, = and % are deleted; for example "a=(b)" becomes "a（b）".
            strInput = strInput.Replace("'", "’");
            strInput = strInput.Replace(">", "");
            strInput = strInput.Replace("<", "");
            strInput = strInput.Replace("=", "");
            strInput = strInput.Replace("?", "？");
            strInput = strInput.Replace("%", "");
            strInput = strInput.Replace("(", "（");
            strInput = strInput.Replace(")", "）");
            return strInput;
        }
    }
}

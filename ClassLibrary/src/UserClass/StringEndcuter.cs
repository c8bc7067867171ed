/*
 * Normalizes numbers written as strings. CutEndString takes the leading run of digits and at most
 * one dot, normalizes that run with CutEndNumString, and puts the rest of the input back after it.
 * CutEndNumString splits at the first dot, strips trailing zeros from the fractional part with
 * CutEndZeroString, writes "0" for an empty integer part, and drops the dot when no fraction is
 * left. Each method has two forms. The first rethrows any exception, such as a null input; the
 * second returns false instead and leaves strOutput as "".
 */
namespace ClassLibrary.UserClass
{
    /// <summary>
    /// 字符串截取
    /// </summary>
    public static class StringEndcuter
    {
        #region 截取尾部数字

        /// <summary>
        /// 截取尾部数字
        /// </summary>
        /// <param name="strInput">输入字符串</param>
        /// <returns></returns>
        public static string CutEndString(this string strInput)
        {
            // Example: "12.500kg" yields the prefix "12.500" and remainder "kg", and returns
            // "12.5kg". Input with no leading number, such as "abc", gives an empty prefix and
            // returns "0abc".
            try
            {
                string temp = "";
                string numend = "";
                char[] ch = strInput.ToCharArray();
                int dotCount = 0;
                for (int i = 0; i < ch.Length; i++)
                {
                    // char.IsNumber accepts any Unicode numeric character, not just 0 to 9, so
                    // full-width digits also count as part of the prefix.
                    if (char.IsNumber(ch[i]))
                    {
                        numend = numend + ch[i].ToString();
                    }
                    else if (ch[i] == '.')
                    {
                        dotCount++;
                        // A second dot ends the prefix: "1.2.3" gives the prefix "1.2" and
                        // remainder ".3", and comes back as "1.2.3".
                        if (dotCount >= 2)
                        {
                            break;
                        }
                        numend = numend + ch[i].ToString();
                    }
                    else
                    {
                        break;
                    }
                }

                // numend holds exactly the characters scanned from the start, so its length is
                // also the index where the remainder begins.
                temp = strInput.Substring(numend.Length);
                numend = CutEndNumString(numend);
                return numend + temp;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 截取尾部数字
        /// </summary>
        /// <param name="strInput">输入字符串</param>
        /// <param name="strOutput">输出字符串</param>
        /// <returns></returns>
        public static bool CutEndString(this string strInput, out string strOutput)
        {
            // Same scan as the throwing form; on success strOutput holds the rebuilt string, and
            // on an exception it stays "".
            strOutput = "";
            try
            {
                string temp = "";
                string numend = "";
                char[] ch = strInput.ToCharArray();
                int dotCount = 0;
                for (int i = 0; i < ch.Length; i++)
                {
                    if (char.IsNumber(ch[i]))
                    {
                        numend = numend + ch[i].ToString();
                    }
                    else if (ch[i] == '.')
                    {
                        dotCount++;
                        if (dotCount >= 2)
                        {
                            break;
                        }
                        numend = numend + ch[i].ToString();
                    }
                    else
                    {
                        break;
                    }
                }

                temp = strInput.Substring(numend.Length);
                numend = CutEndNumString(numend);
                strOutput = numend + temp;
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region 纯数值字符串截取

        /// <summary>
        /// 纯数值字符串截取
        /// </summary>
        /// <param name="strInput">输入字符串</param>
        /// <returns></returns>
        public static string CutEndNumString(this string strInput)
        {
            string endString = "";
            try
            {
                string A = "";
                string B = "";
                int dotIndex = -1;
                // Only the first dot splits the string; the integer part is never trimmed, so
                // "0100" stays "0100".
                dotIndex = strInput.IndexOf('.');
                if (dotIndex >= 0)
                {
                    A = strInput.Substring(0, dotIndex);
                    B = strInput.Substring(dotIndex + 1);
                }
                else
                {
                    A = strInput;
                    B = "";
                }

                B = CutEndZeroString(B);
                if (A == "")
                {
                    // An empty integer part becomes "0", so ".50" returns "0.5" and "" returns
                    // "0".
                    A = "0";
                }

                // When every fractional digit was a zero, the dot is dropped: "3.000" returns "3".
                if (B == "")
                {
                    endString = A;
                }
                else
                {
                    endString = A + "." + B;
                }

                return endString;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 纯数值字符串截取
        /// </summary>
        /// <param name="strInput">输入字符串</param>
        /// <param name="strOutput">输出字符串</param>
        /// <returns></returns>
        public static bool CutEndNumString(this string strInput, out string strOutput)
        {
            // Same splitting as the throwing overload, with the result placed in strOutput and
            // true returned.
            strOutput = "";
            try
            {
                string A = "";
                string B = "";
                int dotIndex = -1;
                dotIndex = strInput.IndexOf('.');
                if (dotIndex >= 0)
                {
                    A = strInput.Substring(0, dotIndex);
                    B = strInput.Substring(dotIndex + 1);
                }
                else
                {
                    A = strInput;
                    B = "";
                }

                B = CutEndZeroString(B);
                if (A == "")
                {
                    A = "0";
                }

                if (B == "")
                {
                    strOutput = A;
                }
                else
                {
                    strOutput = A + "." + B;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region 截取尾部零

        /// <summary>
        /// 截取末尾的0
        /// </summary>
        /// <param name="strInput">输入字符串</param>
        /// <returns></returns>
        public static string CutEndZeroString(this string strInput)
        {
            try
            {
                // Zeros are removed one at a time from the end until none is left, so "2500"
                // becomes "25" and "000" becomes "". The method does not check for a dot, which is
                // why CutEndNumString calls it only on the fractional part.
                while (strInput.EndsWith("0"))
                {
                    strInput = strInput.Remove(strInput.Length - 1);
                }

                return strInput;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 截取末尾的0
        /// </summary>
        /// <param name="strInput">输入字符串</param>
        /// <param name="strOutput">输出字符串</param>
        /// <returns></returns>
        public static bool CutEndZeroString(this string strInput, out string strOutput)
        {
            // Same loop as the throwing overload; a null input ends in the catch and returns
            // false.
            strOutput = "";
            try
            {
                while (strInput.EndsWith("0"))
                {
                    strInput = strInput.Remove(strInput.Length - 1);
                }

                strOutput = strInput;
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}

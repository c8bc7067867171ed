/*
 * String extensions that reverse text and measure or fix its length in GB2312 bytes. In GB2312 an
 * ASCII character takes one byte and a Chinese character two, so byte width and character count
 * differ. BytePadLeft and BytePadRight first cut by character count, then encode to bytes. They
 * either pad with the padding character's bytes up to totalWidth, or drop whole characters until
 * the bytes fit and then pad any gap left. They return the bytes decoded back to a string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ClassLibrary.UserClass
{
    public static class StringHelper
    {
        /// <summary>
        /// 反向字符串
        /// </summary>
        /// <param name="value">字符串</param>
        /// <returns>反向字符串</returns>
        public static string Reverse(this string value)
        {
            // Reverses UTF-16 code units, so a surrogate pair is split into two reversed halves; a
            // null value throws NullReferenceException.
            char[] arr = value.ToCharArray();
            Array.Reverse(arr);
            return new string(arr);
        }

        /// <summary>
        /// 获取字符串的字节长度
        /// </summary>
        /// <returns>字节长度</returns>
        public static int GetByteLength(this string value)
        {
            // In GB2312, "ab中" gives 4 bytes while its Length is 3.
            return Encoding.GetEncoding("GB2312").GetBytes(value).GetLength(0);
        }

        /// <summary>
        /// 左补充到指定字符串的指定长度，如果超出，取右边的字符串
        /// </summary>
        /// <param name="value">字符串</param>
        /// <param name="totalWidth">指定长度</param>
        /// <returns>补充后的字符串</returns>
        public static string BytePadLeft(this string value, int totalWidth)
        {
            return BytePadLeft(value, totalWidth, ' ');
        }
        /// <summary>
        /// 左补充到指定字符串的指定长度，如果超出，取右边的字符串
        /// </summary>
        /// <param name="value">字符串</param>
        /// <param name="totalWidth">指定长度</param>
        /// <param name="paddingChar">填充字符，可以为空格或下划线</param>
        /// <returns>补充后的字符串</returns>
        public static string BytePadLeft(this string value, int totalWidth, char paddingChar)
        {
            // A null value is treated as empty, so the result is all padding.
            if (value == null)
            {
                value = string.Empty;
            }
            // Each character takes at least one byte, so a string longer than totalWidth
            // characters surely overflows; keeping its rightmost totalWidth characters shortens
            // the byte-trimming loop below.
            if (value.Length > totalWidth)
            {
                value = value.Substring(value.Length - totalWidth, totalWidth);
            }
            List<byte> bytesValue = Encoding.GetEncoding("GB2312").GetBytes(value).ToList();
            // The padding character's own byte count decides the branch: one byte for an ASCII
            // character, two for a full-width one.
            List<byte> bytesPaddingChar = Encoding.GetEncoding("GB2312").GetBytes(new[] { paddingChar }).ToList();
            //填充空格
            if (bytesValue.Count < totalWidth)
            {
                //单字符
                if (bytesPaddingChar.Count == 1)
                {
                    int n = totalWidth - bytesValue.Count;
                    for (int i = 0; i < n; i++)
                    {
                        bytesValue.InsertRange(0, bytesPaddingChar);
                    }
                }
                //双字符
                else if (bytesPaddingChar.Count == 2)
                {
                    // A two-byte pad can only fill even gaps, so an odd remainder gets one ASCII
                    // space. For example, width 7 with 2 bytes of text and a full-width pad adds
                    // two pad characters to reach 6 bytes, then a space to reach 7.
                    int n = (totalWidth - bytesValue.Count) / 2;
                    for (int i = 0; i < n; i++)
                    {
                        bytesValue.InsertRange(0, bytesPaddingChar);
                    }
                    if (bytesValue.Count < totalWidth)
                    {
                        bytesValue.Insert(0, (byte)' ');
                    }
                }
            }
            else if (bytesValue.Count > totalWidth)
            {
                // Drops leading characters one at a time until the bytes fit. For "中文abc" at width
                // 6 (7 bytes), removing "中" leaves "文abc" at 5 bytes, and the padding below adds
                // one space to give " 文abc".
                do
                {
                    value = value.Substring(1, value.Length - 1);
                } while (Encoding.GetEncoding("GB2312").GetBytes(value).GetLength(0) > totalWidth);
                bytesValue = Encoding.GetEncoding("GB2312").GetBytes(value).ToList();
                //单字符
                if (bytesPaddingChar.Count == 1)
                {
                    int n = totalWidth - bytesValue.Count;
                    for (int i = 0; i < n; i++)
                    {
                        bytesValue.InsertRange(0, bytesPaddingChar);
                    }
                }
                //双字符
                else if (bytesPaddingChar.Count == 2)
                {
                    int n = (totalWidth - bytesValue.Count) / 2;
                    for (int i = 0; i < n; i++)
                    {
                        bytesValue.InsertRange(0, bytesPaddingChar);
                    }
                    if (bytesValue.Count < totalWidth)
                    {
                        bytesValue.Insert(0, (byte)' ');
                    }
                }
            }
            // Decodes the byte list back with GB2312 so a string, not bytes, is returned.
            return Encoding.GetEncoding("GB2312").GetString(bytesValue.ToArray());
        }

        /// <summary>
        /// 右补充到指定字符串的指定长度，如果超出，取左边的字符串
        /// </summary>
        /// <param name="value">字符串</param>
        /// <param name="totalWidth">指定长度</param>
        /// <returns>补充后的字符串</returns>
        public static string BytePadRight(this string value, int totalWidth)
        {
            return BytePadRight(value, totalWidth, ' ');
        }
        /// <summary>
        /// 右补充到指定字符串的指定长度，如果超出，取左边的字符串
        /// </summary>
        /// <param name="value">字符串</param>
        /// <param name="totalWidth">指定长度</param>
        /// <param name="paddingChar">填充字符，可以为空格或下划线</param>
        /// <returns>补充后的字符串</returns>
        public static string BytePadRight(this string value, int totalWidth, char paddingChar)
        {
            if (value == null)
            {
                value = string.Empty;
            }
            // Mirrors BytePadLeft, but keeps the leftmost characters, trims from the end and pads
            // on the right.
            if (value.Length > totalWidth)
            {
                value = value.Substring(0, totalWidth);
            }
            List<byte> bytesValue = Encoding.GetEncoding("GB2312").GetBytes(value).ToList();
            List<byte> bytesPaddingChar = Encoding.GetEncoding("GB2312").GetBytes(new[] { paddingChar }).ToList();
            //填充空格
            if (bytesValue.Count < totalWidth)
            {
                //单字符
                if (bytesPaddingChar.Count == 1)
                {
                    int n = totalWidth - bytesValue.Count;
                    for (int i = 0; i < n; i++)
                    {
                        bytesValue.AddRange(bytesPaddingChar);
                    }
                }
                //双字符
                else if (bytesPaddingChar.Count == 2)
                {
                    // Same even-gap rule as BytePadLeft, with the single filler space added at the
                    // end.
                    int n = (totalWidth - bytesValue.Count) / 2;
                    for (int i = 0; i < n; i++)
                    {
                        bytesValue.AddRange(bytesPaddingChar);
                    }
                    if (bytesValue.Count < totalWidth)
                    {
                        bytesValue.Add((byte)' ');
                    }
                }
            }
            else if (bytesValue.Count > totalWidth)
            {
                // Drops trailing characters until the bytes fit. For "abc中文" at width 6 (7 bytes),
                // removing "文" leaves "abc中" at 5 bytes, then one space is appended to give "abc中
                // ".
                do
                {
                    value = value.Substring(0, value.Length - 1);
                } while (Encoding.GetEncoding("GB2312").GetBytes(value).GetLength(0) > totalWidth);
                bytesValue = Encoding.GetEncoding("GB2312").GetBytes(value).ToList();
                //单字符
                if (bytesPaddingChar.Count == 1)
                {
                    int n = totalWidth - bytesValue.Count;
                    for (int i = 0; i < n; i++)
                    {
                        bytesValue.AddRange(bytesPaddingChar);
                    }
                }
                //双字符
                else if (bytesPaddingChar.Count == 2)
                {
                    int n = (totalWidth - bytesValue.Count) / 2;
                    for (int i = 0; i < n; i++)
                    {
                        bytesValue.AddRange(bytesPaddingChar);
                    }
                    if (bytesValue.Count < totalWidth)
                    {
                        bytesValue.Add((byte)' ');
                    }
                }
            }
            return Encoding.GetEncoding("GB2312").GetString(bytesValue.ToArray());
        }
    }
}

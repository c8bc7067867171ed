/*
 * Breaks text into numbered output lines grouped into pages, writing rows of id, pageid, lineid
 * and substring into one shared resultTable. SplitAllString and SplitLineString cut lines by
 * GB2312 byte count through ByteSubstring, never splitting a double-byte character.
 * ByteSplitstring instead lets a RichTextBox wrap the text and takes each visual line. The
 * constructors size that box so one line holds exactly bytesPerLine '0' characters. currentID
 * carries over between calls, so repeated calls keep numbering in the same table, until Init
 * resets the counter and the rows. Every method returns that same DataTable instance, or a
 * per-call table from SplitLineString.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// 文本分割器
    /// </summary>
    public class StringSpliter
    {
        #region Fields And Properties

        /// <summary>
        /// 当前Id
        /// </summary>
        private int currentID { get; set; }

        /// <summary>
        /// 每页面行数
        /// </summary>
        private int linesPerPage { get; set; }

        /// <summary>
        /// 每行字节数.
        /// </summary>
        private int bytesPerLine { get; set; }

        /// <summary>
        /// 文本框
        /// </summary>
        private RichTextBox richTextBox { get; set; }

        /// <summary>
        /// 结果表
        /// </summary>
        private DataTable resultTable { get; set; }

        /// <summary>
        /// 默认每页面行数
        /// </summary>
        private static int defaultLinesPerPage = Globalspace.SystemReportLinesPerPage;

        /// <summary>
        /// 默认每行字节数.
        /// </summary>
        private static int defaultBytesPerLine = Globalspace.SystemReportBytesPerLine;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public StringSpliter()
        {
            // currentID is the last id written; the next row gets currentID + 1, so numbering
            // starts at 1.
            currentID = 0;
            linesPerPage = defaultLinesPerPage;
            bytesPerLine = defaultBytesPerLine;

            resultTable = new DataTable();
            // These four columns are the layout every method writes to, and SplitLineString builds
            // its per-call table with the same layout.
            resultTable.Columns.Add("id", Type.GetType("System.Int32"));
            resultTable.Columns.Add("pageid", Type.GetType("System.Int32"));
            resultTable.Columns.Add("lineid", Type.GetType("System.Int32"));
            resultTable.Columns.Add("substring", Type.GetType("System.String"));

            //创建RichTextBox对象
            richTextBox = new RichTextBox();
            // With scroll bars off, the box's usable width depends only on Width, so the width
            // loops below can adjust it precisely.
            richTextBox.ScrollBars = RichTextBoxScrollBars.None;
            // The box wraps its lines only once its window exists; Windows makes it on the first
            // line query below, Mono does not, so it is made here.
            richTextBox.CreateControl();

            //设置文本
            string initText = new string('0', bytesPerLine + 1);
            // The text is one character longer than a line should hold, so the loops can check
            // both the last character that must fit and the first one that must wrap.
            richTextBox.Text = initText;

            //在字节数和RichTextBox文本位数不相等的情况下
            //通过改变RichTextBox的长度来避免换行
            while (richTextBox.GetLineFromCharIndex(bytesPerLine - 1) > 0)
            {
                richTextBox.Width++;
            }
            while (richTextBox.GetLineFromCharIndex(bytesPerLine) <= 0)
            {
                richTextBox.Width--;
            }
            // Only the text is cleared; the width found above stays and is used for all later
            // ByteSplitstring calls.
            richTextBox.Text = string.Empty;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="LinesOnePage">每页行数</param>
        /// <param name="BytesOneLine">每行字节数</param>
        public StringSpliter(int LinesOnePage, int BytesOneLine)
        {
            currentID = 0;
            // linesPerPage is later a divisor in the page calculation. A value of 0 makes that
            // division infinite or NaN, and Convert.ToInt32 then throws OverflowException.
            linesPerPage = LinesOnePage;
            bytesPerLine = BytesOneLine;

            resultTable = new DataTable();
            resultTable.Columns.Add("id", Type.GetType("System.Int32"));
            resultTable.Columns.Add("pageid", Type.GetType("System.Int32"));
            resultTable.Columns.Add("lineid", Type.GetType("System.Int32"));
            resultTable.Columns.Add("substring", Type.GetType("System.String"));

            //创建RichTextBox对象
            richTextBox = new RichTextBox();
            richTextBox.ScrollBars = RichTextBoxScrollBars.None;
            // The box wraps its lines only once its window exists; Windows makes it on the first
            // line query below, Mono does not, so it is made here.
            richTextBox.CreateControl();

            //设置文本
            string initText = new string('0', bytesPerLine + 1);
            // Same calibration as the parameterless constructor, now using the caller's bytes per
            // line.
            richTextBox.Text = initText;

            //在字节数和RichTextBox文本位数不相等的情况下
            //通过改变RichTextBox的长度来避免换行
            while (richTextBox.GetLineFromCharIndex(bytesPerLine - 1) > 0)
            {
                richTextBox.Width++;
            }
            while (richTextBox.GetLineFromCharIndex(bytesPerLine) <= 0)
            {
                richTextBox.Width--;
            }
            richTextBox.Text = string.Empty;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        public DataTable Init()
        {
            try
            {
                // Rows are cleared but the columns stay, and the same table object is returned.
                // Any earlier reference to the result table therefore sees its rows disappear too.
                currentID = 0;
                richTextBox.Text = string.Empty;
                resultTable.Clear();
                return resultTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="dtOutput">输出结果</param>
        /// <returns></returns>
        public bool Init(out DataTable dtOutput)
        {
            // Returns false with dtOutput null if the reset throws; otherwise it behaves like
            // Init().
            dtOutput = null;
            try
            {
                currentID = 0;
                richTextBox.Text = string.Empty;
                resultTable.Clear();
                dtOutput = resultTable;
                return true;
            }
            catch
            {
                return false;
            }
        }

        #region 全部字符串分页

        /// <summary>
        /// 全部字符串分页
        /// </summary>
        /// <param name="strInput">输入字符串</param>
        /// <returns></returns>
        public DataTable SplitAllString(string strInput)
        {
            // Every \n is turned into \r before the split, so "\r\n" yields an empty piece. Empty
            // pieces have no bytes and add no rows, so "ab\r\n\ncd" produces only the rows "ab"
            // and "cd"; blank lines are dropped.
            try
            {
                //全局替换所有换行.
                strInput = strInput.Replace("\n", "\r");

                //全局分行
                string[] lines = strInput.Split('\r');

                //分解所有行
                for (int i = 0; i < lines.Length; i++)
                {
                    // Rows are added to resultTable as a side effect; the per-line table that
                    // SplitLineString returns is not used here.
                    SplitLineString(lines[i]);
                }

                //返回结果
                return resultTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 全部字符串分页
        /// </summary>
        /// <param name="strInput">输入字符串</param>
        /// <param name="dtOutput">输出结果</param>
        /// <returns></returns>
        public bool SplitAllString(string strInput, out DataTable dtOutput)
        {
            dtOutput = null;
            try
            {
                //全局替换所有换行.
                strInput = strInput.Replace("\n", "\r");

                //全局分行
                string[] lines = strInput.Split('\r');

                //分解所有行
                for (int i = 0; i < lines.Length; i++)
                {
                    // Same line handling as the throwing overload; rows already added before an
                    // exception stay in resultTable even though false is returned.
                    SplitLineString(lines[i]);
                }

                //返回结果
                dtOutput = resultTable;
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region 单行字符串分页

        /// <summary>
        /// 单行字符串分页
        /// </summary>
        /// <param name="strInput">输入字符串</param>
        /// <returns></returns>
        public DataTable SplitLineString(string strInput)
        {
            try
            {
                // pointer numbers rows for this call only, while currentID continues the numbering
                // across all calls.
                int pointer = 0;

                DataTable resultTable_sub = new DataTable();
                resultTable_sub.Columns.Add("id", Type.GetType("System.Int32"));
                resultTable_sub.Columns.Add("pageid", Type.GetType("System.Int32"));
                resultTable_sub.Columns.Add("lineid", Type.GetType("System.Int32"));
                resultTable_sub.Columns.Add("substring", Type.GetType("System.String"));

                // The GB2312 byte count decides how many chunks are tried; each pass starts
                // bytesPerLine bytes further along, measured on the original text.
                byte[] myByte = Encoding.GetEncoding("GB2312").GetBytes(strInput);
                for (int i = 0; i < myByte.Length; i += bytesPerLine)
                {

                    #region 单行分割

                    // A piece may carry one byte more than bytesPerLine so that a double-byte
                    // character stays whole. With bytesPerLine 2, "a中b" gives "a中" (3 bytes), and
                    // the next piece starts past the trail byte and is just "b".
                    string single = ByteSubstring(strInput, i, bytesPerLine);
                    // A piece left empty because the one before took its last character whole
                    // adds no row.
                    if (single.Length == 0) continue;

                    //主分割表添加行.
                    DataRow mainRow = resultTable.NewRow();
                    currentID++;
                    mainRow["id"] = currentID;
                    int pageID_tmp = Convert.ToInt32(Math.Ceiling((double)currentID / (double)linesPerPage));
                    mainRow["pageid"] = pageID_tmp;
                    mainRow["lineid"] = currentID - (pageID_tmp - 1) * linesPerPage;
                    mainRow["substring"] = single;
                    resultTable.Rows.Add(mainRow);

                    //子分割表添加行.
                    DataRow subRow = resultTable_sub.NewRow();
                    // The per-call table uses the same page formula but starts at 1 on every call,
                    // so its ids always begin again on page 1.
                    pointer++;
                    subRow["id"] = pointer;
                    int pageID_tmp_sub = Convert.ToInt32(Math.Ceiling((double)pointer / (double)linesPerPage));
                    subRow["pageid"] = pageID_tmp_sub;
                    subRow["lineid"] = pointer - (pageID_tmp_sub - 1) * linesPerPage;
                    subRow["substring"] = single;
                    resultTable_sub.Rows.Add(subRow);

                    #endregion
                }

                // Returns only this call's rows; resultTable holds the same rows as well, numbered
                // continuously.
                return resultTable_sub;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 单行字符串分页
        /// </summary>
        /// <param name="strInput">输入字符串</param>
        /// <param name="dtOutput">输出结果</param>
        /// <returns></returns>
        public bool SplitLineString(string strInput, out DataTable dtOutput)
        {
            dtOutput = null;
            try
            {
                // Same chunking as the throwing overload; on success dtOutput is the per-call
                // table, not resultTable.
                int pointer = 0;

                DataTable resultTable_sub = new DataTable();
                resultTable_sub.Columns.Add("id", Type.GetType("System.Int32"));
                resultTable_sub.Columns.Add("pageid", Type.GetType("System.Int32"));
                resultTable_sub.Columns.Add("lineid", Type.GetType("System.Int32"));
                resultTable_sub.Columns.Add("substring", Type.GetType("System.String"));

                byte[] myByte = Encoding.GetEncoding("GB2312").GetBytes(strInput);
                for (int i = 0; i < myByte.Length; i += bytesPerLine)
                {

                    #region 单行分割

                    string single = ByteSubstring(strInput, i, bytesPerLine);
                    // A piece left empty because the one before took its last character whole
                    // adds no row.
                    if (single.Length == 0) continue;

                    //主分割表添加行.
                    DataRow mainRow = resultTable.NewRow();
                    currentID++;
                    mainRow["id"] = currentID;
                    int pageID_tmp = Convert.ToInt32(Math.Ceiling((double)currentID / (double)linesPerPage));
                    mainRow["pageid"] = pageID_tmp;
                    mainRow["lineid"] = currentID - (pageID_tmp - 1) * linesPerPage;
                    mainRow["substring"] = single;
                    resultTable.Rows.Add(mainRow);

                    //子分割表添加行.
                    DataRow subRow = resultTable_sub.NewRow();
                    pointer++;
                    subRow["id"] = pointer;
                    int pageID_tmp_sub = Convert.ToInt32(Math.Ceiling((double)pointer / (double)linesPerPage));
                    subRow["pageid"] = pageID_tmp_sub;
                    subRow["lineid"] = pointer - (pageID_tmp_sub - 1) * linesPerPage;
                    subRow["substring"] = single;
                    resultTable_sub.Rows.Add(subRow);

                    #endregion
                }

                dtOutput = resultTable_sub;
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region 按字节数分割字符串

        /// <summary>
        /// 按字节数分割字符串
        /// </summary>
        /// <param name="strInput">输入字符串</param>
        /// <returns></returns>
        public DataTable ByteSplitstring(string strInput)
        {
            try
            {
                // pointer is the visual line currently being collected, and single holds that
                // line's characters so far.
                int pointer = 0;
                StringBuilder single = new StringBuilder();
                // Tabs become four spaces so their width is predictable. "\n " adds one more line
                // after the text; a row is written only when the line number changes, so this
                // closing line makes sure the last real line gets written. Its space is never
                // written.
                richTextBox.Text = strInput.Replace("\t", "    ") + "\n ";
                for (int i = 0; i < richTextBox.Text.Length; i++)
                {
                    // GetLineFromCharIndex counts wrapped lines as well as line breaks. Example:
                    // "ab\ncd" produces rows "ab" and "cd", and "a\n\nb" produces "a", an empty
                    // row, and "b".
                    if (richTextBox.GetLineFromCharIndex(i) == pointer)
                    {
                        single.Append(richTextBox.Text[i]);
                    }
                    else
                    {

                        DataRow mainRow = resultTable.NewRow();
                        currentID++;
                        mainRow["id"] = currentID;
                        int pageID_tmp = Convert.ToInt32(Math.Ceiling((double)currentID / (double)linesPerPage));
                        mainRow["pageid"] = pageID_tmp;
                        mainRow["lineid"] = currentID - (pageID_tmp - 1) * linesPerPage;
                        // The line-break characters that end each line are removed here, so rows
                        // contain only visible text; blank lines become empty rows rather than
                        // being skipped.
                        mainRow["substring"] = single.Replace("\r", string.Empty).Replace("\n", string.Empty).ToString();
                        resultTable.Rows.Add(mainRow);

                        pointer++;
                        // Setting Length to 0 empties the builder, and the character that started
                        // the new line is added back as its first character.
                        single.Length = 0;
                        single.Append(richTextBox.Text[i]);
                    }
                }

                return resultTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 按字节数分割字符串
        /// </summary>
        /// <param name="strInput">输入字符串</param>
        /// <param name="dtOutput">输出结果</param>
        /// <returns></returns>
        public bool ByteSplitstring(string strInput, out DataTable dtOutput)
        {
            dtOutput = null;
            try
            {
                int pointer = 0;
                StringBuilder single = new StringBuilder();
                // Same wrapping logic as the throwing overload; on success the shared resultTable
                // is returned through dtOutput.
                richTextBox.Text = strInput.Replace("\t", "    ") + "\n ";
                for (int i = 0; i < richTextBox.Text.Length; i++)
                {
                    if (richTextBox.GetLineFromCharIndex(i) == pointer)
                    {
                        single.Append(richTextBox.Text[i]);
                    }
                    else
                    {

                        DataRow mainRow = resultTable.NewRow();
                        currentID++;
                        mainRow["id"] = currentID;
                        int pageID_tmp = Convert.ToInt32(Math.Ceiling((double)currentID / (double)linesPerPage));
                        mainRow["pageid"] = pageID_tmp;
                        mainRow["lineid"] = currentID - (pageID_tmp - 1) * linesPerPage;
                        mainRow["substring"] = single.Replace("\r", string.Empty).Replace("\n", string.Empty).ToString();
                        resultTable.Rows.Add(mainRow);

                        pointer++;
                        single.Length = 0;
                        single.Append(richTextBox.Text[i]);
                    }
                }

                dtOutput = resultTable;
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region 字节截取字符串

        /// <summary>
        /// 字节截取字符串
        /// </summary>
        /// <param name="strInput">输入字符串</param>
        /// <param name="beginPosition">开始位置</param>
        /// <param name="length">截取长度</param>
        /// <returns></returns>
        public string ByteSubstring(string strInput, int beginPosition, int length)
        {
            // beginPosition and length are byte counts in GB2312, where ASCII characters take one
            // byte and Chinese characters take two.
            try
            {
                if (strInput == null || strInput.Length == 0)
                {
                    return "";
                }

                if (beginPosition < 0)
                {
                    return "";
                }

                if (length <= 0)
                {
                    return "";
                }

                // Padding with one space on each side shifts real bytes to indexes 1 through
                // Length - 2. Index 0 is always a single-byte guard, and the trailing space keeps
                // a byte after every lead byte.
                string strNewTmp = " " + strInput + " ";
                int intNewBegin = beginPosition + 1;
                int intNewEnd = intNewBegin + length - 1;

                byte[] myByte = Encoding.GetEncoding("GB2312").GetBytes(strNewTmp);
                // A start at or past the end of the real bytes returns "".
                if (intNewBegin > myByte.Length - 2)
                {
                    return "";
                }

                if (intNewEnd > myByte.Length - 2)
                {
                    // The end is clamped to the last real byte, so a request that runs past the
                    // text returns whatever remains.
                    intNewEnd = myByte.Length - 2;
                }

                // dblType is 0 for single-byte characters. For each double-byte character the lead
                // byte gets an odd mark and the trail byte the next even one; in " a中b ", 中 takes
                // marks 1 and 2 at indexes 2 and 3.
                int[] dblType = new int[myByte.Length];
                int iCharFlag = 0;
                for (int i = 0; i < myByte.Length; i++)
                {
                    if (myByte[i] >= 128)
                    {
                        dblType[i] = ++iCharFlag;
                        // The inner ++i skips the trail byte, so it is never tested as a possible
                        // lead byte.
                        dblType[++i] = ++iCharFlag;
                    }
                    else
                    {
                        dblType[i] = 0;
                    }
                }

                if (dblType[intNewBegin] > 0 && dblType[intNewBegin] % 2 == 0)
                {
                    // If the start falls on a trail byte, it moves forward to the next character
                    // so the half character is not included.
                    intNewBegin++;
                }

                if (dblType[intNewEnd] > 0 && dblType[intNewEnd] % 2 == 1)
                {
                    // If the end falls on a lead byte, it moves forward to include the trail byte,
                    // so the piece can be length + 1 bytes long.
                    intNewEnd++;
                }

                // When the start moved past the end, the size is 0 and "" is returned. For
                // example, "中" with start 1 and length 1 has only a trail byte in range.
                byte[] sVarByteArrayTmp = new byte[intNewEnd - intNewBegin + 1];
                int jTmp = 0;
                for (int i = intNewBegin; i <= intNewEnd; i++)
                {
                    sVarByteArrayTmp[jTmp] = myByte[i];
                    jTmp++;
                }

                return Encoding.GetEncoding("GB2312").GetString(sVarByteArrayTmp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 字节截取字符串
        /// </summary>
        /// <param name="strInput">输入字符串</param>
        /// <param name="beginPosition">开始位置</param>
        /// <param name="length">截取长度</param>
        /// <param name="strOutput">输出字符串</param>
        /// <returns></returns>
        public bool ByteSubstring(string strInput, int beginPosition, int length, out string strOutput)
        {
            // Early exits report true with an empty strOutput; false comes only from an exception.
            strOutput = "";
            try
            {
                if (strInput == null || strInput.Length == 0)
                {
                    strOutput = "";
                    return true;
                }

                if (beginPosition < 0)
                {
                    strOutput = "";
                    return true;
                }

                if (length <= 0)
                {
                    strOutput = "";
                    return true;
                }

                string strNewTmp = " " + strInput + " ";
                int intNewBegin = beginPosition + 1;
                int intNewEnd = intNewBegin + length - 1;

                byte[] myByte = Encoding.GetEncoding("GB2312").GetBytes(strNewTmp);
                if (intNewBegin > myByte.Length - 2)
                {
                    strOutput = "";
                    return true;
                }

                if (intNewEnd > myByte.Length - 2)
                {
                    intNewEnd = myByte.Length - 2;
                }

                // Same lead/trail marking and boundary adjustment as the throwing overload.
                int[] dblType = new int[myByte.Length];
                int iCharFlag = 0;
                for (int i = 0; i < myByte.Length; i++)
                {
                    if (myByte[i] >= 128)
                    {
                        dblType[i] = ++iCharFlag;
                        dblType[++i] = ++iCharFlag;
                    }
                    else
                    {
                        dblType[i] = 0;
                    }
                }

                if (dblType[intNewBegin] > 0 && dblType[intNewBegin] % 2 == 0)
                {
                    intNewBegin++;
                }

                if (dblType[intNewEnd] > 0 && dblType[intNewEnd] % 2 == 1)
                {
                    intNewEnd++;
                }

                byte[] sVarByteArrayTmp = new byte[intNewEnd - intNewBegin + 1];
                int jTmp = 0;
                for (int i = intNewBegin; i <= intNewEnd; i++)
                {
                    sVarByteArrayTmp[jTmp] = myByte[i];
                    jTmp++;
                }

                // The selected bytes are decoded back with GB2312, so the piece never contains a
                // split character.
                string resultString = Encoding.GetEncoding("GB2312").GetString(sVarByteArrayTmp);
                strOutput = resultString;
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

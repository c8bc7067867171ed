/*
 * Runs channel handling on the project form: it locks disabled channel rows in the grid, pauses
 * the serial port around a normalization dialog, converts raw readings through a two-point curve,
 * exports stored project records to a tab-separated text file with plate well labels, and
 * bulk-ticks a range of grid rows. Several methods share form state. TongDaoSuo and
 * btn_XuanZe_Click both rely on the ReadOnly flag of dgv1 rows. btnGuiYi_Click reloads dtTDSheZhi,
 * and GuiYiShuJuQingXi reads it. com1 is closed before the dialog opens and reopened afterwards
 * through OpenCOMAll.
 */
using ClassLibrary;
using ClassLibrary.UserClass;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
namespace CALDERA
{
    public partial class XiangMuXinJian : ClassLibrary.UserClass.Window
    {
        #region 方法
        /// <summary>
        /// 通道锁设置
        /// </summary>
        /// <param name="dtSuo"></param>
        private void TongDaoSuo(DataTable dtSuo)
        {
            // Row i of dtSuo is matched to grid row i by position, so dgv1 must have at least as
            // many rows as dtSuo, in the same order.
            for (int i = 0; i < dtSuo.Rows.Count; i++)
            {
                // Only the exact text "False" locks a row. Locked rows keep their grey colour and
                // read-only state, and btn_XuanZe_Click skips them.
                if (dtSuo.Rows[i]["ShiFouQiYong"].ToString() == "False")
                {
                    dgv1.Rows[i].ReadOnly = true;
                    dgv1.Rows[i].DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#D7D7D7");
                }

            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// Validates the form state, frees the serial port, and opens the normalization dialog for
        /// the current project. On OK it reloads the channel settings that GuiYiShuJuQingXi uses.
        /// </summary>
        private void btnGuiYi_Click(object sender, EventArgs e)
        {

            try
            {
                // When KZButton is disabled the handler returns at once, so the port is never
                // closed and OpenCOMAll is not reached.
                if (!KZButton.Enabled)
                {
                    SystemMessageManager.ShowSystemMessage(SheZhiGuiYi);
                    return;
                }
                if (txtId.Text == "")
                {
                    SystemMessageManager.ShowSystemMessage(MesQXZXJGuiYi);
                    return;
                }

                // The port is closed and its DataReceived handler removed so no readings arrive
                // while the dialog is open. OpenCOMAll later restores the connection.
                if (com1.IsOpen)
                {
                    com1.Close();
                    com1.DataReceived -= new SerialDataReceivedEventHandler(JieShouComShuJu1);
                }
                GuiYiTongDao frm = new GuiYiTongDao(txtXiangMuMingCheng.Text, txtId.Text);
                if (frm.ShowDialog() == DialogResult.OK)
                {

                    // PaiXu numbers the channel rows 1, 2, 3… in id order. GuiYiShuJuQingXi pairs
                    // row i with reading i, so this order decides which calibration applies to
                    // which channel.
                    dtTDSheZhi = SqlCommandExecuter.ExecuteQuery("select   ROW_NUMBER() OVER(ORDER BY id) as PaiXu,* from  dbo.BD_YW_XMTongDao where XiangMuCode=@XiangMuCode", new SqlParameter("@XiangMuCode", txtId.Text));
                    // An OK result with ShiFouGuiYi equal to "否" still reloads the settings, and
                    // the extra message is only shown to the user.
                    if (frm.ShiFouGuiYi == "否")
                        SystemMessageManager.ShowSystemMessage(MesGuiYiHuaTS);


                }


                // Reached whether the dialog returned OK or not, so the port is reopened after any
                // dialog result.
                OpenCOMAll();
            }


            catch (Exception ex)
            {
                // Any failure, including one from the query or the dialog, is shown as the full
                // exception text. The port may then stay closed, because OpenCOMAll is skipped.
                SystemMessageManager.ShowSystemMessage(ex.ToString());
            }


        }

        /// <summary>
        /// 归一化数据清洗
        /// </summary>
        /// <param name="sendbuff"></param>
        /// <returns></returns>
        private string[] GuiYiShuJuQingXi(string[] sendbuff)
        {
            // sendbuff must have at least as many entries as dtTDSheZhi has rows. Entries for rows
            // with normalization off are passed through unchanged.
            for (int i = 0; i < dtTDSheZhi.Rows.Count; i++)
            {
                if (dtTDSheZhi.Rows[i]["ShiFouGY"].ToString() == "True")
                {
                    double K, Km, S;
                    // The two calibration points are (A1, B1) and (A2, B2). double.Parse uses the
                    // current culture, and it throws on empty or non-numeric cells.
                    double A1 = double.Parse(dtTDSheZhi.Rows[i]["DianYaOne"].ToString());
                    double A2 = double.Parse(dtTDSheZhi.Rows[i]["DianYaTwo"].ToString());
                    double B1 = double.Parse(dtTDSheZhi.Rows[i]["DDLOne"].ToString());
                    double B2 = double.Parse(dtTDSheZhi.Rows[i]["DDLTwo"].ToString());
                    double x = double.Parse(sendbuff[i]);
                    // The curve y = K·x / (1 − S·x) passes through both points. Example: A1=1,
                    // B1=10, A2=2, B2=30 gives S=(30−20)/(2·20)=0.25, Km=2/(1−0.5)=4 and
                    // K=30/4=7.5. Then f(1)=7.5/0.75=10 and f(2)=15/0.5=30. With doubles, B1 equal
                    // to B2 or a zero A value gives Infinity or NaN instead of an exception.
                    S = (B2 * A1 - B1 * A2) / (A1 * A2 * (B2 - B1));
                    Km = A2 / (1 - S * A2);
                    K = B2 / Km;
                    // The array is changed in place, and the same instance is returned to the
                    // caller.
                    sendbuff[i] = (K * x / (1 - S * x)).ToString();
                }
            }
            return sendbuff;
        }
        #endregion

        #region 导出模拟仪器数据

        private void daoChuToolStripButton_Click(object sender, EventArgs e)
        {
            // Called first, with null sender and arguments, so its effects on form state apply
            // before the export reads its data.
            rabGuiLingDuiBi_CheckedChanged(null, null);

            string XiangMuCodeStr = txtId.Text;
            string XiangMu = txtXiangMuMingCheng.Text.ToString();

            #region 初始化

            string sheBei = "";

            string TheTitle = "Kinetic read cycle completed:\t1  of  1 \nWell list:\ta1r0(a1:h12) = (a1(a1:h12)) \nData:\tABS DATA \nUnits:\tO.D. \nDisplay format:\t%0.3f  \n";


            string BackATitle = "Well list:\ta1r1(a1:h12) = a1(a1:h12)-0 \nData:\tBACKGROUND SUBTRACTED DATA \nUnits:\tO.D. \nDisplay format:\t%0.3f \n";
            string BackRow = "F5\t0\nF6\t0\nF7\t0\nF8\t0\nF9\t0\nF10\t0\nF11\t0\nF12\t0\nG1\t0\nG2\t0\nG3\t0\nG4\t0\nG5\t0\nG6\t0\nG7\t0\nG8\t0\nG9\t0\nG10\t0\nG11\t0\nG12\t0\nH1\t0\nH2\t0\nH3\t0\nH4\t0\nH5\t0\nH6\t0\nH7\t0\nH8\t0\nH9\t0\nH10\t0\nH11\t0\nH12\t0\n";



            // Records are exported in AddDateTime order, one output block per record. The result
            // is kept in the shared dt field.
            string sql = "select  * from  dbo.BD_YW_XMCanShu where XiangMuCode=@XiangMuCode order by AddDateTime";

            dt = SqlCommandExecuter.ExecuteQuery(sql, new SqlParameter("@XiangMuCode", XiangMuCodeStr));

            // The channel count is fixed from the first record only, ordered by AddDateTime. With
            // no records there is nothing to export, and the user is asked to pick a record.
            if (dt.Rows.Count == 0)
            {
                SystemMessageManager.ShowSystemMessage(MessageXuanZeJiLu);
                return;
            }
            // Each record holds '*'-separated fields, with the temperature in the last field.
            string[] canshuStr = dt.Rows[0]["CanShuZhi"].ToString().Split('*');

            int maxChannels = -1;
            // Each channel count accepts two field counts: n+1, or n + n/8 + 1. Examples: 17
            // fields give 16 channels, and 19 fields (16+2+1) also give 16.
            switch (canshuStr.Length)//通道数据
            {
                case 9:
                    maxChannels = 8;
                    break;
                case 10:
                    maxChannels = 8;
                    break;
                case 17:
                    maxChannels = 16;
                    break;
                case 19:
                    maxChannels = 16;
                    break;
                case 25:
                    maxChannels = 24;
                    break;
                case 28:
                    maxChannels = 24;
                    break;
                case 33:
                    maxChannels = 32;
                    break;
                case 37:
                    maxChannels = 32;
                    break;
                case 41:
                    maxChannels = 40;
                    break;
                case 46:
                    maxChannels = 40;
                    break;
                case 49:
                    maxChannels = 48;
                    break;
                case 55:
                    maxChannels = 48;
                    break;
                case 57:
                    maxChannels = 56;
                    break;
                case 64:
                    maxChannels = 56;
                    break;
                case 65:
                    maxChannels = 64;
                    break;
                case 73:
                    maxChannels = 64;
                    break;
                default:
                    // Nothing here catches this exception, so an unlisted field count ends the
                    // export before any file is chosen.
                    throw new Exception(string.Format("Incorrect number of channels in a sample run ({0}).", canshuStr.Length));

            }


            // Column names are the channel numbers right-padded to width two (" 1"…" 9", "10"…).
            // The export loop below looks them up with the same spacing.
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Local time", typeof(string));
            for (int ChannelCount = 1; ChannelCount <= maxChannels; ChannelCount++)// 列的确通道的个数
            {
                dataTable.Columns.Add(ChannelCount.ToString().PadLeft(2), typeof(string));
            }
            dataTable.Columns.Add("Temperature", typeof(string));
            // Every record is parsed with its own field count, but only maxChannels columns taken
            // from the first record exist.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                canshuStr = dt.Rows[i]["CanShuZhi"].ToString().Split('*');
                DataRow newR = dataTable.NewRow();
                newR["Local time"] = dt.Rows[i]["AddDateTime"].ToString();
                newR["Temperature"] = canshuStr[canshuStr.Length - 1];
                // Channel n takes field n−1. In the longer form, the fields between the last
                // channel and the temperature are skipped: with 10 fields, fields 0–7 are
                // channels, field 8 is unused and field 9 is the temperature. Shorter records
                // leave cells empty, and these export as "".
                for (int ChannelCount = 1; ChannelCount <= Math.Min(maxChannels, canshuStr.Length - 1); ChannelCount++)
                {
                    newR[ChannelCount.ToString().PadLeft(2)] = canshuStr[ChannelCount - 1];
                }
                dataTable.Rows.Add(newR);
            }
            #endregion

            #region 创建文件
            // DateTime.Now is local time, so the seconds count is measured from a local-time 1970
            // midnight. The result is only used as a unique file name.
            TimeSpan ts = DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0);

            // Convert.ToInt64 rounds the fractional seconds. Two exports within the same second
            // target the same name.
            string timeArcade = Convert.ToInt64(ts.TotalSeconds).ToString();//转换为秒

            folderBrowserDialog1.Description = QXZWenJianJia;
            folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Personal;
            folderBrowserDialog1.ShowNewFolderButton = true;
            // Cancelling the dialog returns before any file is created.
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The second argument is false, so an existing file of that name is overwritten.
            // Encoding.UTF8 writes a byte order mark at the start.
            StreamWriter writer = new StreamWriter(folderBrowserDialog1.SelectedPath + "\\" + timeArcade + ".txt", false, Encoding.UTF8);
            #endregion

            #region 导出

            // Each record becomes one block. The first line holds its time and the project name,
            // followed by the raw-data section and a background-subtracted section with identical
            // values.
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                string TitleTime = dataTable.Rows[i]["Local time"].ToString() + "\t" + XiangMu + "\n";
                string Row = "";
                // Channels map onto a 12-column plate row by row: channel n gets letter (n−1)/12
                // and column (n−1)%12+1. So channel 13 is B1 and channel 64 is F4. Each group
                // covers eight channels, and groups above maxChannels are written as zeros.
                if (maxChannels > 0)
                    Row = Row + "A1\t" + dataTable.Rows[i][" 1"].ToString()
                        + "\nA2\t" + dataTable.Rows[i][" 2"].ToString()
                        + "\nA3\t" + dataTable.Rows[i][" 3"].ToString()
                        + "\nA4\t" + dataTable.Rows[i][" 4"].ToString()
                        + "\nA5\t" + dataTable.Rows[i][" 5"].ToString()
                        + "\nA6\t" + dataTable.Rows[i][" 6"].ToString()
                        + "\nA7\t" + dataTable.Rows[i][" 7"].ToString()
                        + "\nA8\t" + dataTable.Rows[i][" 8"].ToString()
                        + "\n";
                else
                    Row += "A1\t0\nA2\t0\nA3\t0\nA4\t0\nA5\t0\nA6\t0\nA7\t0\nA8\t0\n";
                if (maxChannels > 8)
                    Row = Row + "A9\t" + dataTable.Rows[i][" 9"].ToString()
                        + "\nA10\t" + dataTable.Rows[i]["10"].ToString()
                        + "\nA11\t" + dataTable.Rows[i]["11"].ToString()
                        + "\nA12\t" + dataTable.Rows[i]["12"].ToString()
                        + "\nB1\t" + dataTable.Rows[i]["13"].ToString()
                        + "\nB2\t" + dataTable.Rows[i]["14"].ToString()
                        + "\nB3\t" + dataTable.Rows[i]["15"].ToString()
                        + "\nB4\t" + dataTable.Rows[i]["16"].ToString()
                        + "\n";
                else
                    Row += "A9\t0\nA10\t0\nA11\t0\nA12\t0\nB1\t0\nB2\t0\nB3\t0\nB4\t0\n";

                if (maxChannels > 16)
                    Row = Row + "B5\t" + dataTable.Rows[i]["17"].ToString()
                        + "\nB6\t" + dataTable.Rows[i]["18"].ToString()
                        + "\nB7\t" + dataTable.Rows[i]["19"].ToString()
                        + "\nB8\t" + dataTable.Rows[i]["20"].ToString()
                        + "\nB9\t" + dataTable.Rows[i]["21"].ToString()
                        + "\nB10\t" + dataTable.Rows[i]["22"].ToString()
                        + "\nB11\t" + dataTable.Rows[i]["23"].ToString()
                        + "\nB12\t" + dataTable.Rows[i]["24"].ToString()
                        + "\n";
                else
                    Row += "B5\t0\nB6\t0\nB7\t0\nB8\t0\nB9\t0\nB10\t0\nB11\t0\nB12\t0\n";

                if (maxChannels > 24)
                    Row = Row + "C1\t" + dataTable.Rows[i]["25"].ToString()
                        + "\nC2\t" + dataTable.Rows[i]["26"].ToString()
                        + "\nC3\t" + dataTable.Rows[i]["27"].ToString()
                        + "\nC4\t" + dataTable.Rows[i]["28"].ToString()
                        + "\nC5\t" + dataTable.Rows[i]["29"].ToString()
                        + "\nC6\t" + dataTable.Rows[i]["30"].ToString()
                        + "\nC7\t" + dataTable.Rows[i]["31"].ToString()
                        + "\nC8\t" + dataTable.Rows[i]["32"].ToString()
                        + "\n";
                else
                    Row += "C1\t0\nC2\t0\nC3\t0\nC4\t0\nC5\t0\nC6\t0\nC7\t0\nC8\t0\n";

                if (maxChannels > 32)
                    Row = Row + "C9\t" + dataTable.Rows[i]["33"].ToString()
                        + "\nC10\t" + dataTable.Rows[i]["34"].ToString()
                        + "\nC11\t" + dataTable.Rows[i]["35"].ToString()
                        + "\nC12\t" + dataTable.Rows[i]["36"].ToString()
                        + "\nD1\t" + dataTable.Rows[i]["37"].ToString()
                        + "\nD2\t" + dataTable.Rows[i]["38"].ToString()
                        + "\nD3\t" + dataTable.Rows[i]["39"].ToString()
                        + "\nD4\t" + dataTable.Rows[i]["40"].ToString()
                        + "\n";
                else
                    Row += "C9\t0\nC10\t0\nC11\t0\nC12\t0\nD1\t0\nD2\t0\nD3\t0\nD4\t0\n";

                if (maxChannels > 40)
                    Row = Row + "D5\t" + dataTable.Rows[i]["41"].ToString()
                        + "\nD6\t" + dataTable.Rows[i]["42"].ToString()
                        + "\nD7\t" + dataTable.Rows[i]["43"].ToString()
                        + "\nD8\t" + dataTable.Rows[i]["44"].ToString()
                        + "\nD9\t" + dataTable.Rows[i]["45"].ToString()
                        + "\nD10\t" + dataTable.Rows[i]["46"].ToString()
                        + "\nD11\t" + dataTable.Rows[i]["47"].ToString()
                        + "\nD12\t" + dataTable.Rows[i]["48"].ToString()
                        + "\n";
                else
                    Row += "D5\t0\nD6\t0\nD7\t0\nD8\t0\nD9\t0\nD10\t0\nD11\t0\nD12\t0\n";

                if (maxChannels > 48)
                    Row = Row + "E1\t" + dataTable.Rows[i]["49"].ToString()
                        + "\nE2\t" + dataTable.Rows[i]["50"].ToString()
                        + "\nE3\t" + dataTable.Rows[i]["51"].ToString()
                        + "\nE4\t" + dataTable.Rows[i]["52"].ToString()
                        + "\nE5\t" + dataTable.Rows[i]["53"].ToString()
                        + "\nE6\t" + dataTable.Rows[i]["54"].ToString()
                        + "\nE7\t" + dataTable.Rows[i]["55"].ToString()
                        + "\nE8\t" + dataTable.Rows[i]["56"].ToString()
                        + "\n";
                else
                    Row += "E1\t0\nE2\t0\nE3\t0\nE4\t0\nE5\t0\nE6\t0\nE7\t0\nE8\t0\n";

                // Only channel counts of 64 reach F4. BackRow then fills F5 through H12 with
                // zeros, so every section lists all 96 wells from A1 to H12.
                if (maxChannels > 56)
                    Row = Row + "E9\t" + dataTable.Rows[i]["57"].ToString()
                        + "\nE10\t" + dataTable.Rows[i]["58"].ToString()
                        + "\nE11\t" + dataTable.Rows[i]["59"].ToString()
                        + "\nE12\t" + dataTable.Rows[i]["60"].ToString()
                        + "\nF1\t" + dataTable.Rows[i]["61"].ToString()
                        + "\nF2\t" + dataTable.Rows[i]["62"].ToString()
                        + "\nF3\t" + dataTable.Rows[i]["63"].ToString()
                        + "\nF4\t" + dataTable.Rows[i]["64"].ToString()
                        + "\n";
                else
                    Row += "E9\t0\nE10\t0\nE11\t0\nE12\t0\nF1\t0\nF2\t0\nF3\t0\nF4\t0\n";


                // Both sections reuse the same Row text, so the background values equal the raw
                // values.
                sheBei = TitleTime + TheTitle + Row + BackRow + BackATitle + Row + BackRow;
                // A blank line separates blocks, with none after the last block.
                if ((i + 1) != dataTable.Rows.Count)
                {
                    sheBei = sheBei + "\n";
                }

                writer.Write(sheBei);
            }

            // Flush and Close are reached only when every block was written. An exception inside
            // the loop leaves the file incomplete.
            writer.Flush();
            writer.Close();
            #endregion
        }
        #endregion

        /// <summary>
        /// Releases the serial port when the form closes, so another form or program can open it.
        /// The handler is removed too, so no callback runs into a closed form.
        /// </summary>
        private void XiangMuXinJian_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (com1.IsOpen)
            {
                com1.Close();
                com1.DataReceived -= new SerialDataReceivedEventHandler(JieShouComShuJu1);
            }
        }

        /// <summary>
        /// Ticks grid rows in a 1-based inclusive range. Example: from 3 to 5 ticks the rows at
        /// indexes 2, 3 and 4.
        /// </summary>
        private void btn_XuanZe_Click(object sender, EventArgs e)
        {
            int CongValue = ConvertHelper.ToInt32(txtXZCong.Text);
            int DaoValue = ConvertHelper.ToInt32(txtXZDao.Text);
            if (CongValue > DaoValue)
            {
                SystemMessageManager.ShowSystemMessage(QXZZhengQueFW);
                return;
            }
            // The range must lie within 1 through the grid's row count. This check also keeps the
            // second loop inside dgv1.Rows.
            if (CongValue < 1 || DaoValue > dgv1.Rows.Count)
            {
                SystemMessageManager.ShowSystemMessage(QXZZhengQueFW);
                return;
            }

            // Clears every editable tick first, so only the new range stays selected. Locked rows
            // keep whatever value they already had.
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                if (!dgv1.Rows[i].ReadOnly)
                {
                    dgv1.Rows[i].Cells["chkXuanZe"].Value = false;
                }

            }
            // Read-only rows inside the range, such as channels locked by TongDaoSuo, are not
            // ticked.
            for (int i = CongValue - 1; i < DaoValue; i++)
            {
                if (!dgv1.Rows[i].ReadOnly)
                {
                    dgv1.Rows[i].Cells["chkXuanZe"].Value = true;
                }

            }



        }
        #region 清理资源


        /// <summary>
        /// Disposes the components container only when called from Dispose, not from a finalizer,
        /// and then lets the base window release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

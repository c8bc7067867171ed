/*
 * Shows one message in a small centered dialog that closes with its single button. The button
 * caption and the label font come from the language table.
 */
using ClassLibrary;
using ClassLibrary.UserClass;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;



namespace CALDERA
{
    public partial class MessageBoxDIY : Form
    {
        public DataTable dt = new DataTable();
        public MessageBoxDIY()
        {
            InitializeComponent();
            JiaZaiYuYanBao();
        }
        /// <summary>
        /// Sets the text before the language pass, which changes only the font, so the message is
        /// kept.
        /// </summary>
        public MessageBoxDIY(string str)
        {
            InitializeComponent();
            laberr.Text = str;
            btnGuanBi.Focus();
            JiaZaiYuYanBao();
        }

        private void btnGuanBi_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void MessageBoxDIY_Load(object sender, EventArgs e)
        {
            //获取显示器分辨率
            int width = SystemInformation.PrimaryMonitorSize.Width;//宽度
            int height = SystemInformation.PrimaryMonitorSize.Height;//高度
            // Puts the window near the middle of the primary screen and overrides CenterScreen. On
            // a 1920x1080 screen its corner lands at (800, 410).
            Location = new Point(width / 2 - 160, height / 2 - 130);
            btnGuanBi.Focus();
        }

        //加载语言包文件
        private void JiaZaiYuYanBao()
        {
            dt = Globalspace.YuYanBao;
            string ZiTi = "宋体";
            int ZiHao = 10;

            // The font name and size default to 宋体 and 10, and a later matching row wins.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == "ZiTi")
                {
                    ZiTi = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ZiHao")
                {
                    ZiHao = int.Parse(dt.Rows[i]["NeiRong"].ToString());
                }
            }
            laberr.Font = new Font(ZiTi, ZiHao);
            // Only a QueRen row changes the button. Without one it keeps its designer caption.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == "QueRen")
                {
                    btnGuanBi.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnGuanBi.Font = new Font(ZiTi, ZiHao);
                }
            }
        }
    }
}

/*
 * Localises the About window on load. The shared language table maps BianHao keys to NeiRong text,
 * and its ZiTi and ZiHao rows give the font name and size applied to the title and labels.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace CALDERA
{
    public partial class GuanYuWoMen : Form
    {
        public DataTable dt = new DataTable();
        public GuanYuWoMen()
        {
            InitializeComponent();
        }
        private void GuanYuWoMen_Load(object sender, EventArgs e)
        {
            JiaZaiYuYanBao();
        }

        /// <summary>
        /// 将预加载语言包中的值动态加载
        /// </summary>
        private void JiaZaiYuYanBao()
        {
            //以防其他窗体将语言包修改，重新加载该语言包
            dt = ClassLibrary.Globalspace.YuYanBao;

            string s_ZiTi = "宋体";
            int i_ZiHao = 10;
            // Font settings are collected first so rows may appear in any order; the defaults are
            // 宋体 at size 10, a later matching row replaces an earlier one, and int.Parse throws on
            // a non-integer size.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == "ZiTi")
                {
                    s_ZiTi = dt.Rows[i]["NeiRong"].ToString();
                }

                if (dt.Rows[i]["BianHao"].ToString() == "ZiHao")
                {
                    i_ZiHao = int.Parse(dt.Rows[i]["NeiRong"].ToString());
                }
            }
            // Title and system-name rows set the form font, which labels without their own font
            // inherit; keys with no row keep the designer text.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == "GuanYuWoMen")
                {
                    this.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.Font = new Font(s_ZiTi, i_ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "lblXiTongMingCheng")
                {
                    lblXiTongMingCheng.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.Font = new Font(s_ZiTi, i_ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "lblDianHua")
                {
                    lblDianHua.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblDianHua.Font = new Font(s_ZiTi, i_ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "lblYouXiang")
                {
                    lblYouXiang.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblYouXiang.Font = new Font(s_ZiTi, i_ZiHao);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "lblBanBen")
                {
                    // A fixed version suffix is appended to whatever text the table gives, in
                    // every language.
                    lblBanBen.Text = dt.Rows[i]["NeiRong"].ToString()+ "V2.3(20221008)";
                    lblBanBen.Font = new Font(s_ZiTi, i_ZiHao);
                }
            }
        }
    }
}

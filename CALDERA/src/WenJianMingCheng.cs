/*
 * Shows a dialog that asks for a file name and hands it back through WenJianMingChengtxt. The
 * constructor builds the designer controls, then relabels the caption, label and buttons from the
 * language table in ClassLibrary.Globalspace.YuYanBao, using a font face and size read from that
 * table. Both buttons close with DialogResult.OK, so callers tell cancel apart only by an empty
 * name.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CALDERA
{
    public partial class WenJianMingCheng : ClassLibrary.UserClass.Window
    {

        /// <summary>
        /// Stays null until a button is clicked.
        /// </summary>
        private String wenjianmingcheng;
        public String WenJianMingChengtxt
        {
            get { return wenjianmingcheng; }
            set { wenjianmingcheng = value; }
        }


        public DataTable dt = new DataTable();


        public WenJianMingCheng()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it overwrites the texts and fonts the
            // designer sets.
            JiaZaiYuYanBao();
        }

        private void btnXiuGai_Click(object sender, EventArgs e)
        {
            WenJianMingChengtxt = txtWenJianMC.Text;
            this.DialogResult = DialogResult.OK;

        }

        private void btnQuXiao_Click(object sender, EventArgs e)
        {
            // The empty string is the only sign of cancellation, since the result is still OK.
            WenJianMingChengtxt = "";
            this.DialogResult = DialogResult.OK;

        }


        private void JiaZaiYuYanBao()
        {

            dt = ClassLibrary.Globalspace.YuYanBao;

            // These defaults hold when no ZiTi or ZiHao row exists. If several rows match, the
            // last one wins. int.Parse throws on a non-numeric ZiHao value.
            string zt = "宋体";
            int zh = 10;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == "ZiTi")
                {
                    zt = dt.Rows[i]["NeiRong"].ToString();
                }

                if (dt.Rows[i]["BianHao"].ToString() == "ZiHao")
                {
                    zh = int.Parse(dt.Rows[i]["NeiRong"].ToString());
                }
            }



            // A separate pass, so the font is settled before any control is relabelled, whatever
            // the row order. A key with no row keeps its designer text and font.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == "WenJianMingCheng")
                {
                    this.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.Font = new Font(zt, zh);

                }

                // The caption and the label share the WenJianMingCheng entry.
                if (dt.Rows[i]["BianHao"].ToString() == "WenJianMingCheng")
                {
                    this.lblWenJianMingCheng.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.lblWenJianMingCheng.Font = new Font(zt, zh);

                }


                if (dt.Rows[i]["BianHao"].ToString() == "QueRen")
                {
                    this.btnXiuGai.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.btnXiuGai.Font = new Font(zt, zh);

                }


                if (dt.Rows[i]["BianHao"].ToString() == "QuXiao")
                {
                    this.btnQuXiao.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.btnQuXiao.Font = new Font(zt, zh);

                }



            }


        }
    }
}

/*
 * Localises the project-creation window from the shared language table and switches which of its
 * input fields can be edited. JiaZaiYuYanBao reads Globalspace.YuYanBao, a table of BianHao keys
 * with NeiRong texts, in two passes. The first pass settles the font name and size. The second
 * pushes captions and that font onto labels, buttons, radio buttons, the group box and grid
 * columns, and stores message texts in fields for the rest of the class. The font must be settled
 * before the caption pass, which reads ZY and ZH. ChuShiHuaWenBenKuangOK and
 * ChuShiHuaWenBenKuangNO turn the project parameter inputs on and off.
 */
using ClassLibrary;
using ClassLibrary.UserClass;
using System.Drawing;
using System.Windows.Forms;

namespace CALDERA
{
    public partial class XiangMuXinJian : Window
    {
        /// <summary>
        /// Applies the current language table to this form. Keys missing from the table leave the
        /// designer's caption and font in place, and rows whose key matches nothing are skipped.
        /// </summary>
        private void JiaZaiYuYanBao()
        {
            // The table is kept in the class field dt, so other members of the class see the same
            // rows after this call.
            dt = Globalspace.YuYanBao;
            // These defaults are used when the table has no ZiTi or ZiHao row. The size is in
            // points because it is passed to Font(string, float).
            string ZY = "宋体";
            int ZH = 10;
            // The first pass only settles the font. Each matching row overwrites the previous one,
            // so with two ZiHao rows holding 9 and then 12 the size ends as 12.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == "ZiTi")
                {
                    // NeiRong is used as the family name exactly as stored, with no trimming, so
                    // surrounding spaces become part of the name.
                    ZY = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ZiHao")
                {
                    // int.Parse throws FormatException if NeiRong is empty or not a whole number,
                    // and a null cell reads as an empty string through ToString. That aborts the
                    // whole method before any caption is set. A value of 0 or less passes here but
                    // makes the Font constructors below throw ArgumentException.
                    ZH = int.Parse(dt.Rows[i]["NeiRong"].ToString());
                }
            }

            // The input boxes get the table font unconditionally, unlike the labels and buttons
            // below, which change font only when their own key is found. A family name that is not
            // installed does not throw, because GDI+ substitutes another font.
            txtXiangMuMingCheng.Font = new Font(ZY, ZH);
            txtMuBanMingCheng.Font = new Font(ZY, ZH);
            txtCaiJiPinLv.Font = new Font(ZY, ZH);
            txtJiLiPinLv.Font = new Font(ZY, ZH);
            cmbCanBiTongDao.Font = new Font(ZY, ZH);
            txtShiShiWenDu.Font = new Font(ZY, ZH);
            txtJieShuShiJian.Font = new Font(ZY, ZH); 
            txtCaiJiCiShu.Font = new Font(ZY, ZH); 
            txtJiLiDianYa.Font = new Font(ZY, ZH);
            txtPingHengShiJian.Font = new Font(ZY, ZH);
            txtXZCong.Font = new Font(ZY, ZH);
            txtXZDao.Font = new Font(ZY, ZH);
            txtTongDaoMingCheng.Font = new Font(ZY, ZH);
            txtYanSe.Font = new Font(ZY, ZH);
            txtJianGe.Font = new Font(ZY, ZH);
            txtYCong.Font = new Font(ZY, ZH);
            txtYDao.Font = new Font(ZY, ZH);
            txtXZCong.Font = new Font(ZY, ZH); 
            txtXZDao.Font = new Font(ZY, ZH);
            txtXDanWei.Font = new Font(ZY, ZH);
            txtYDanWei.Font = new Font(ZY, ZH);
            txtPingHengShiJian.Font = new Font(ZY, ZH);
            txtKaiShiTime.Font = new Font(ZY, ZH);
            // In the second pass each row is tested against every key instead of stopping at the
            // first match, so one key can drive several controls. For example, XuanZe sets both
            // btn_XuanZe and the chkXuanZe column header.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["BianHao"].ToString() == "MenuItemXinJianXiangMu")
                {
                    // The window title comes from the same key as the menu item that creates a
                    // project. The form's own font changes only when that row exists.
                    this.Text = dt.Rows[i]["NeiRong"].ToString();
                    this.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "BaoCun")
                {
                    saveToolStripButton.Text = dt.Rows[i]["NeiRong"].ToString();
                    saveToolStripButton.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XinJian")
                {
                    newToolStripButton.Text = dt.Rows[i]["NeiRong"].ToString();
                    newToolStripButton.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "KaiShi")
                {
                    // This chained assignment shows the start caption on KZButton and also keeps
                    // it in the KaiShi field for later use by the class.
                    KaiShi = KZButton.Text = dt.Rows[i]["NeiRong"].ToString();
                    KZButton.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "GuiYiMoShi")
                {
                    btnGuiYi.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnGuiYi.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ShuaXin")
                {
                    btnShuaXin.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnShuaXin.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ZanTing")
                {
                    // The pause text is only stored and is not shown on any control here, so
                    // KZButton keeps the start caption when this method returns.
                    ZangTing = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "DaKai")
                {
                    openToolStripButton.Text = dt.Rows[i]["NeiRong"].ToString();
                    openToolStripButton.Font = new Font(ZY, ZH);
                }  
                if (dt.Rows[i]["BianHao"].ToString() == "DaYin")
                {
                    printToolStripButton.Text = dt.Rows[i]["NeiRong"].ToString();
                    printToolStripButton.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "DaYinYuLan")
                {
                    printPreviewToolStripButton.Text = dt.Rows[i]["NeiRong"].ToString();
                    printPreviewToolStripButton.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "TuiChu")
                {
                    TuiChuStripButton.Text = dt.Rows[i]["NeiRong"].ToString();
                    TuiChuStripButton.Font = new Font(ZY, ZH);
                }  
                if (dt.Rows[i]["BianHao"].ToString() == "DaoChuTxt")
                {
                    daoChuToolStripButton.Text = dt.Rows[i]["NeiRong"].ToString();
                    daoChuToolStripButton.Font = new Font(ZY, ZH);
                }

                // Labels change font only when their key is present. With a partial table, a label
                // can therefore keep the designer font while the input box beside it uses the
                // table font.
                if (dt.Rows[i]["BianHao"].ToString() == "XiangMuMingCheng")
                {
                    lblXiangMuMingCheng.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblXiangMuMingCheng.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MuBanMingCheng")
                {
                    lblMuBanMingCheng.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblMuBanMingCheng.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "KaiShiShiJian")
                {
                    lblKaiShiTime.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblKaiShiTime.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "CaiJiPinLv")
                {
                    lblCaiJiPinLv.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblCaiJiPinLv.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "JiLiPinLv")
                {
                    lblJiLiPinLv.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblJiLiPinLv.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "KaiShiShiJian")
                {
                    lblKaiShiTime.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblKaiShiTime.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "SheDingWenDu")
                {
                    lblSheDingWenDu.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblSheDingWenDu.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ShiShiWenDu")
                {
                    lblShiShiWenDu.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblShiShiWenDu.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "JiLiDianYa")
                {
                    lblJiLiDianYa.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblJiLiDianYa.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZeTongDaoCong")
                {
                    lblXuanZeTongDaoCong.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblXuanZeTongDaoCong.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZeTongDaoDao")
                {
                    lblXuanZeTongDaoDao.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblXuanZeTongDaoDao.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZe")
                {
                    btn_XuanZe.Text = dt.Rows[i]["NeiRong"].ToString();
                    btn_XuanZe.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "KaiShiShiJian")
                {
                    lblKaiShiTime.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblKaiShiTime.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "CaiJiCiShu")
                {
                    lblCaiJiCiShu.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblCaiJiCiShu.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "CanBiTongDao")
                {
                    lblCanBiTongDao.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblCanBiTongDao.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "PingHengShiJian")
                {
                    lblPingHengShiJian.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblPingHengShiJian.Font = new Font(ZY, ZH); 
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XiuGai")
                {
                    btnXiuGai.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnXiuGai.Font = new Font(ZY, ZH);
                }
                if (dt.Rows[i]["BianHao"].ToString() == "QuXiao")
                {
                    btnQuXiao.Text = dt.Rows[i]["NeiRong"].ToString();
                    btnQuXiao.Font = new Font(ZY, ZH); 
                }
                if (dt.Rows[i]["BianHao"].ToString() == "TongDaoMingCheng")
                {
                    lblTongDaoMingCheng.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblTongDaoMingCheng.Font = new Font(ZY, ZH); 
                }
                if (dt.Rows[i]["BianHao"].ToString() == "YanSe")
                {
                    lblYanSe.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblYanSe.Font = new Font(ZY, ZH); 
                }
                if (dt.Rows[i]["BianHao"].ToString() == "JianGe")
                {
                    lblJianGe.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblJianGe.Font = new Font(ZY, ZH); 
                }
                if (dt.Rows[i]["BianHao"].ToString() == "YCong")
                {
                    lblYCong.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblYCong.Font = new Font(ZY, ZH); 
                }
                if (dt.Rows[i]["BianHao"].ToString() == "YDao")
                {
                    lblYDao.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblYDao.Font = new Font(ZY, ZH); 
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XDanWei")
                {
                    lblXDanWei.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblXDanWei.Font = new Font(ZY, ZH); 
                }
                if (dt.Rows[i]["BianHao"].ToString() == "YDanWei")
                {
                    lblYDanWei.Text = dt.Rows[i]["NeiRong"].ToString();
                    lblYDanWei.Font = new Font(ZY, ZH); 
                }
                if (dt.Rows[i]["BianHao"].ToString() == "PuTongMoShi")
                {
                    // The three mode radio buttons take their captions from separate keys. Which
                    // one is checked is not touched here.
                    rabPuTong.Text = dt.Rows[i]["NeiRong"].ToString();
                    rabPuTong.Font = new Font(ZY, ZH); 
                }
                if (dt.Rows[i]["BianHao"].ToString() == "GuiLingMoShi")
                {
                    rabGuiLing.Text = dt.Rows[i]["NeiRong"].ToString();
                    rabGuiLing.Font = new Font(ZY, ZH); 
                }
                if (dt.Rows[i]["BianHao"].ToString() == "GuiLingDuiBiMoShi")
                {
                    rabGuiLingDuiBi.Text = dt.Rows[i]["NeiRong"].ToString();
                    rabGuiLingDuiBi.Font = new Font(ZY, ZH); 
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZeTongDao")
                {
                    gboxTongDaoXuanZe.Text = dt.Rows[i]["NeiRong"].ToString();
                    gboxTongDaoXuanZe.Font = new Font(ZY, ZH); 
                }
                // This runs once per row, so the grid gets the font as soon as the table has at
                // least one row. With an empty table the loop body never runs and the grid keeps
                // its current font.
                dgv1.Font = new Font(ZY, ZH); 
                if (dt.Rows[i]["BianHao"].ToString() == "XuanZe")
                {
                    chkXuanZe.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "TongDaoMingCheng")
                {
                    // TongDaoMingCheng feeds both lblTongDaoMingCheng and the header of the id
                    // column, so the label and the column always show the same text.
                    id.HeaderText = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "PXinJianXM")
                {
                    // From here on, rows only fill string fields holding message and prompt texts
                    // for the rest of the class. A key absent from the table leaves its field at
                    // whatever value it already had.
                    PXinJianXM = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "XiuGaiChengGong")
                {
                    XiuGaiChengGong = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "ChuangKouDaKai")
                {
                    ChuangKouDaKai = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "HuiZongMC")
                {
                    HuiZongMC = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "WenDuMC")
                {
                    WenDuMC = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "TingZhiTS")
                {
                    TingZhiTS = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MesDQXMYiWanCheng")
                {
                    MesDQXMYiWanCheng = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MesPHSJZhengShu")
                {
                    MesPHSJZhengShu = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "BaoCunChengGong")
                {
                    BaoCunChengGong = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MesQXZXJGuiYi")
                {
                    MesQXZXJGuiYi = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MesGuiYiHuaTS")
                {
                    MesGuiYiHuaTS = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "MessageXuanZeJiLu")
                {
                    MessageXuanZeJiLu = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "SheZhiGuiYi")
                {
                    SheZhiGuiYi = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "QXZWenJianJia")
                {
                    QXZWenJianJia = dt.Rows[i]["NeiRong"].ToString();
                }
                if (dt.Rows[i]["BianHao"].ToString() == "QXZZhengQueFW")
                {
                    QXZZhengQueFW = dt.Rows[i]["NeiRong"].ToString();
                }
            }
        }
        /// <summary>
        /// Enables the project parameter text boxes, the txtXZCong and txtXZDao range boxes, and
        /// btn_XuanZe together. txtShiShiWenDu is in this set even though it is labelled as the
        /// live temperature.
        /// </summary>
        private void ChuShiHuaWenBenKuangOK()
        {
            txtXiangMuMingCheng.Enabled = true;
            txtMuBanMingCheng.Enabled = true;
            txtCaiJiPinLv.Enabled = true;
            txtJiLiPinLv.Enabled = true;
            txtShiShiWenDu.Enabled = true;
            txtKaiShiTime.Enabled = true;
            txtCaiJiCiShu.Enabled = true;
            txtJiLiDianYa.Enabled = true;
            txtXZCong.Enabled = true;
            txtXZDao.Enabled = true;
            btn_XuanZe.Enabled = true;

        }

        /// <summary>
        /// Disables the eight parameter text boxes. txtXZCong, txtXZDao and btn_XuanZe are not
        /// touched, so after ChuShiHuaWenBenKuangOK they stay enabled when this runs.
        /// </summary>
        private void ChuShiHuaWenBenKuangNO()
        {
            txtXiangMuMingCheng.Enabled = false;
            txtMuBanMingCheng.Enabled = false;
            txtCaiJiPinLv.Enabled = false;
            txtJiLiPinLv.Enabled = false;
            txtShiShiWenDu.Enabled = false;
            txtKaiShiTime.Enabled = false;
            txtCaiJiCiShu.Enabled = false;
            txtJiLiDianYa.Enabled = false;
        }
    }
}

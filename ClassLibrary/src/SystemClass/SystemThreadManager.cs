/*
 * Runs the main window's background loops on Globalspace.SystemThreadPool: a clock refresh, a
 * flashing notice button, a database poll that feeds the shared SystemNoticeManager ticker, and a
 * fade-in of the main form. The poll loop writes HaveNotice, AllowFlash and NoticeCount, and the
 * icon loop reads them, through plain static fields with no lock. Each UI change goes through a
 * helper that re-invokes itself on the UI thread when called from a worker. The poll calls
 * SetNoticeList on the SystemNoticeManager field, which stays null until RunShowSystemNoticeThread
 * has run; until then the resulting exception is caught and the poll tries again 10 s later.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ClassLibrary.UserClass;
using ThreadManagement;

namespace ClassLibrary.SystemClass
{
    public static class SystemThreadManager
    {
		#region 主窗口控制

        /// <summary>
        /// Row count from the last poll; a later poll only restarts flashing if its count is higher
        /// than this.
        /// </summary>
        public static int NoticeCount = 0;

        /// <summary>
        /// Set by each successful poll: true when the query returned at least one row. The icon
        /// loop shows the button while it is true and hides it while it is false.
        /// </summary>
        public static bool HaveNotice = false;

        /// <summary>
        /// Flashing stops once this is false. It is set back to true only when the notice count
        /// increases.
        /// </summary>
        public static bool AllowFlash = true;

        private delegate void RefreshSystemMainFormCallBack();

        /// <summary>
        /// Invalidate(true) marks the main form and all its child controls for repaint; Invoke
        /// blocks the calling worker until the UI thread has done it.
        /// </summary>
        private static void RefreshSystemMainForm()
        {
            if (Globalspace.SystemMainForm.InvokeRequired)
            {
                RefreshSystemMainFormCallBack shcb = new RefreshSystemMainFormCallBack(RefreshSystemMainForm);
                Globalspace.SystemMainForm.Invoke(shcb, new object[] { });
            }
            else
            {
                Globalspace.SystemMainForm.Invalidate(true);
            }
        }

        private delegate void SetSystemMainFormOpacityCallBack(double opacity);
        /// <summary>
        /// Same marshalling pattern as RefreshSystemMainForm, used by the fade-in loop for each
        /// opacity level.
        /// </summary>
        private static void SetSystemMainFormOpacity(double opacity)
        {
            if (Globalspace.SystemMainForm.InvokeRequired)
            {
                SetSystemMainFormOpacityCallBack shcb = new SetSystemMainFormOpacityCallBack(SetSystemMainFormOpacity);
                Globalspace.SystemMainForm.Invoke(shcb, new object[] { opacity });
            }
            else
            {
                Globalspace.SystemMainForm.Opacity = opacity;
            }
        }

        /// <summary>
        /// 闪烁提示
        /// </summary>
        /// <param name="visible"></param>
        /// <param name="img"></param>
        private delegate void ShowSystemNoticeImageCallBack(bool visible, Image img);
        /// <summary>
        /// Enabled, Visible and Image are set together in one UI-thread call. A null image with
        /// visible true blanks the icon but keeps the button, which gives the off half of a flash.
        /// </summary>
        private static void ShowSystemNoticeImage(bool visible, Image img)
        {
            if (Globalspace.SystemStatusStrip.InvokeRequired)
            {
                ShowSystemNoticeImageCallBack stcb = new ShowSystemNoticeImageCallBack(ShowSystemNoticeImage);
                Globalspace.SystemStatusStrip.Invoke(stcb, new object[] { visible, img });
            }
            else
            {
                Globalspace.SystemNoticeButton.Enabled = visible;
                Globalspace.SystemNoticeButton.Visible = visible;
                Globalspace.SystemNoticeButton.Image = img;
            }
        }

        /// <summary>
        /// Stays null until RunShowSystemNoticeThread assigns it.
        /// </summary>
        public static SystemNoticeManager SystemNoticeManager = null;

		#endregion

		#region 线程

        /// <summary>
        /// The text is set before the first sleep, so it appears at once and then refreshes every
        /// 60 s. The format stops at minutes, so the shown time can trail the real minute by up to
        /// one interval.
        /// </summary>
        public static void RunShowSystemDateTimeThread()
        {
            Globalspace.SystemThreadPool.QueueWorkItem(new global::ThreadManagement.Action(() =>
            {
                while (true)
                {
                    try
                    {
                        // The text is set on the main form's UI thread; any exception here is
                        // swallowed.
                        Globalspace.SystemMainForm.Invoke(new MethodInvoker(() =>
                        {
                            Globalspace.SystemDateTimeText.Text = Globalspace.SystemDateTime.ToString("yyyy年MM月dd日 dddd HH:mm");
                        }));
                        
                        //垃圾回收
                        GC.Collect();
                    }
                    catch
                    {
                        
                    }
                    Thread.Sleep(60000);
                }
            }));
        }

        /// <summary>
        /// One flash cycle takes about 500 ms on plus up to 500 ms off, so about one flash per
        /// second while AllowFlash stays true.
        /// </summary>
        public static void RunShowSystemNoticeImageThread()
        {
            Globalspace.SystemThreadPool.QueueWorkItem(new global::ThreadManagement.Action(() =>
            {
                while (true)
                {
                    try
                    {
                        // Flash cycle: the icon shows for 500 ms, then stays blank for up to 5 ×
                        // 100 ms, checking AllowFlash so it can stop early.
                        if (HaveNotice)
                        {
                            if (AllowFlash)
                            {
                                ShowSystemNoticeImage(true, SystemIcons.Information.ToBitmap());
                                Thread.Sleep(500);
                                // Checked again after the 500 ms sleep so that, if flashing
                                // stopped meanwhile, the icon stays showing rather than being
                                // blanked.
                                if (AllowFlash)
                                {
                                    ShowSystemNoticeImage(true, null);
                                    for (int index = 0; index < 5; index++)
                                    {
                                        if (!AllowFlash)
                                        {
                                            break;
                                        }
                                        Thread.Sleep(100);
                                    }
                                }
                            }
                            else
                            {
                                // When not flashing, the icon is left showing steadily.
                                if (Globalspace.SystemNoticeButton.Image == null)
                                {
                                    ShowSystemNoticeImage(true, SystemIcons.Information.ToBitmap());
                                }
                                Thread.Sleep(1000);
                            }
                        }
                        else
                        {
                            // With no notices the button is hidden and disabled; the loop rechecks
                            // once a second.
                            ShowSystemNoticeImage(false, null);
                            Thread.Sleep(1000);
                        }
                    }
                    catch
                    {

                    }
                }
            }));
        }

        /// <summary>
        /// The SystemNoticeManager constructor starts its own render loop, so no work item is
        /// queued here. Calling this again would start a second loop and replace the field.
        /// </summary>
        public static void RunShowSystemNoticeThread()
        {
			// Arguments in order: 15×15 logos, Step 1 px, Space 100, PauseSpace 1000, Margin 2,
			// Delay 15 ms. That is roughly 66 px per second of scrolling.
			SystemNoticeManager = new SystemNoticeManager(Globalspace.SystemStatusStrip, Globalspace.SystemNoticeText, ImageLayout.None, new Size(15, 15), new Font("宋体", 9F, FontStyle.Bold), new SolidBrush(Color.Black), 1, 100, 1000, 2, 15);
        }

        /// <summary>
        /// Each poll reads the notices linked to the current Globalspace.UID and hands the full set
        /// to the ticker.
        /// </summary>
        public static void RunReadSystemNoticeThread()
        {
            Globalspace.SystemThreadPool.QueueWorkItem(new global::ThreadManagement.Action(() =>
            {
                while (true)
                {
                    try
                    {
                        //获取数据
                        SqlParameterBuilder parameters = new SqlParameterBuilder();
                        parameters.AddParameter("@UID", System.Data.SqlDbType.Int, Globalspace.UID);
                        SqlBuilder sql = new SqlBuilder();
                        sql.AppendLine("select b.*");
                        sql.AppendLine("from MD_Sys_UserNotice a");
                        sql.AppendLine("join MD_Sys_Notice b on a.NoticeID=b.NoticeID");
                        sql.AppendLine("where a.UID=@UID");
                        System.Data.DataTable table = SqlCommandExecuter.ExecuteQuery(sql.Sql, parameters.Parameters);

                        System.Collections.Generic.List<SystemNoticeManager.Notice> noticeList = new System.Collections.Generic.List<SystemNoticeManager.Notice>();
                        for (int index = 0; index < table.Rows.Count; index++)
                        {
                            System.Data.DataRow row = table.Rows[index];
                            // Every notice gets the same Information icon. SetNoticeList matches
                            // by Id, so a notice whose Id is already enabled in the ticker keeps
                            // its earlier entry.
                            SystemNoticeManager.Notice notice = new SystemNoticeManager.Notice();
                            notice.Id = Convert.ToInt32(row["NoticeID"]);
                            notice.Title = Convert.ToString(row["NoticeTitle"]);
                            notice.Bmp = SystemIcons.Information.ToBitmap();
                            notice.Enabled = true;
                            noticeList.Add(notice);
                        }
                        // false appends new notices at the end of the ring instead of jumping the
                        // queue.
                        SystemNoticeManager.SetNoticeList(noticeList, false);

                        int noticeCount = table.Rows.Count;
                        if (noticeCount > 0)
                        {
                            HaveNotice = true;
                            // For example, counts 3 then 5 restart flashing. Counts 5 then 4 keep
                            // the button shown without re-enabling flashing. Equal counts change
                            // nothing, even when the rows themselves differ.
                            if (noticeCount > NoticeCount)
                            {
                                AllowFlash = true;
                            }
                        }
                        else
                        {
                            HaveNotice = false;
                        }
                        // Saved after the comparison so the next poll compares against this one.
                        NoticeCount = noticeCount;
                    }
                    catch
                    {
                        
                    }

                    // Polls every 10 s; a failed query is ignored and tried again on the next
                    // poll.
                    Thread.Sleep(10000);
                }
            }));
        }

        /// <summary>
        /// The fade runs once: 11 opacity steps 5 ms apart, each waiting on the UI thread through
        /// Invoke, and then one full repaint.
        /// </summary>
        public static void RunShowSystemMainFormThread()
        {
            Globalspace.SystemThreadPool.QueueWorkItem(new global::ThreadManagement.Action(() =>
            {
                // A decimal step gives exactly 11 levels, 0.0 through 1.0. With a double step,
                // rounding error could skip the final 1.0.
                for (decimal opacity = 0.0M; opacity <= 1.0M; opacity += 0.1M)
                {
                    // Form.Opacity takes a double, so each exact decimal step is converted just
                    // before it is set.
                    SetSystemMainFormOpacity(Convert.ToDouble(opacity));
                    Thread.Sleep(5);
                }
                RefreshSystemMainForm();
            }));
        }

		#endregion
    }
}

/*
 * Scrolls a ticker of notices, each a scaled logo followed by a title, across a status-strip label
 * by redrawing the label's background image on a worker loop. Callers fill a queue (NoticeList)
 * through AddNotice, AddNoticeList or SetNoticeList. The loop, started by the constructor, pulls
 * queue entries at NextIndex into DisplayNoticeList, which holds only the items on or entering the
 * strip together with their x positions. Each tick draws every displayed item, moves them all left
 * by Step, tops up from the right when the tail clears the edge, and drops items that have left.
 * Notices taken out of the queue are first only disabled and are purged when NextIndex wraps to 0;
 * a pause entry with Id int.MinValue follows each batch to leave a blank gap.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using ThreadManagement;

namespace ClassLibrary.SystemClass
{
    /// <summary>
    /// Scrolling begins inside the constructor, so the strip and label passed in must already be
    /// usable; no method here stops the loop.
    /// </summary>
    public class SystemNoticeManager
    {
        #region 成员变量

        /// <summary>
        /// 通知站
        /// </summary>
        public StatusStrip StatusStrip { get; set; }

        /// <summary>
        /// 通知区
        /// </summary>
        public ToolStripStatusLabel ToolStripStatusLabel { get; set; }

        /// <summary>
        /// 背景位置
        /// </summary>
        public ImageLayout BackgroundImageLayout { get; set; }

        /// <summary>
        /// 图标大小
        /// </summary>
        public Size LogoSize { get; set; }

        /// <summary>
        /// 字体
        /// </summary>
        public Font Font { get; set; }

        /// <summary>
        /// 刷子
        /// </summary>
        public Brush Brush { get; set; }

        /// <summary>
        /// 偏移
        /// </summary>
        public int Step { get; set; }

        /// <summary>
        /// 间距
        /// </summary>
        public int Space { get; set; }

        /// <summary>
        /// 暂停空间
        /// </summary>
        private int PauseSpace { get; set; }

        /// <summary>
        /// 边距
        /// </summary>
        public int Margin { get; set; }

        /// <summary>
        /// 延时
        /// </summary>
        public int Delay { get; set; }

        /// <summary>
        /// 所有公告
        /// </summary>
        private List<Notice> NoticeList { get; set; }

        /// <summary>
        /// Serialises the public add and set methods with the steps of the scroll loop that read
        /// NoticeList, move NextIndex or read NextFallow.
        /// </summary>
        private readonly object NoticeLock = new object();

        /// <summary>
        /// 显示的公告
        /// </summary>
        private List<DisplayNotice> DisplayNoticeList { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        private int Width
        {
            get
            {
                // Usable width is the label width less Margin, floored at 1 because a Bitmap can't
                // be created with zero or negative width; e.g. label 200 and Margin 10 give 190,
                // while Margin 250 gives 1.
                int Width = ToolStripStatusLabel.Width - Margin;
                if (Width >= 1)
                {
                    return Width;
                }
                else
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// 高度
        /// </summary>
        private int Height
        {
            get
            {
                // Same floor of 1 as Width, since both sizes are used to build the frame bitmap on
                // every tick.
                int Height = ToolStripStatusLabel.Height;
                if (Height >= 1)
                {
                    return Height;
                }
                else
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// 下一项索引
        /// </summary>
        private int NextIndex { get; set; }

        /// <summary>
        /// 是否下一接续
        /// </summary>
        private bool NextFallow { get; set; }

        #endregion

        /// <summary>
        /// Frame currently shown on the label, kept so it can be disposed once the next frame has
        /// replaced it.
        /// </summary>
        private Bitmap BackgroundImage { get; set; }

        /// <summary>
        /// Near alignment makes a title start exactly at the x passed to DrawString, directly after
        /// its logo.
        /// </summary>
        private StringFormat StringFormatLeft  { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SystemNoticeManager(StatusStrip strip, ToolStripStatusLabel label, ImageLayout layout, Size size, Font font, Brush brush, int step, int space, int pausespace, int margin, int delay)
        {
            StatusStrip = strip;
            ToolStripStatusLabel = label;
            BackgroundImageLayout = layout;
            LogoSize = size;
            NoticeList = new List<Notice>();
            DisplayNoticeList = new List<DisplayNotice>();
            Step = step;
            Space = space;
            PauseSpace = pausespace;
            Margin = margin;
            Delay = delay;
            // NextIndex 0 with NextFallow false means the first notice pulled starts at the right
            // edge of the strip.
            NextIndex = 0;
            NextFallow = false;
            Font = font;
            Brush = brush;
            StringFormatLeft = new StringFormat();
            StringFormatLeft.Alignment = StringAlignment.Near;
            // Called last, after every setting is stored, because the loop reads these members as
            // soon as it runs.
            Run();
        }

        #region 缓冲项操作

        /// <summary>
        /// Direction for the index helpers: Increase wraps past the last entry to 0, and Reduce
        /// wraps below 0 to the last entry.
        /// </summary>
        private enum IndexAction
        {
            Increase,
            Reduce
        }

        /// <summary>
        /// 活动下一项索引
        /// </summary>
        private int ActNextIndex(IndexAction action)
        {
            // Moves NextIndex one step and wraps it; with 3 entries, Increase turns 2 into 0 and
            // Reduce turns 0 into 2. On an empty queue, Increase gives 0 and Reduce gives -1.
            if (action == IndexAction.Increase)
            {
                NextIndex += 1;
                if (NextIndex > NoticeList.Count - 1)
                {
                    NextIndex = 0;
                }
            }
            else
            {
                NextIndex -= 1;
                if (NextIndex < 0)
                {
                    NextIndex = NoticeList.Count - 1;
                }
            }

            return NextIndex;
        }

        /// <summary>
        /// 获取下一项索引
        /// </summary>
        private int GetNextIndex(IndexAction action)
        {
            // Normalises NextIndex without advancing it and writes the wrapped value back; this is
            // needed because purges can shrink the queue under it, e.g. NextIndex 5 with 4 entries
            // becomes 0.
            if (action == IndexAction.Increase)
            {
                if (NextIndex > NoticeList.Count - 1)
                {
                    NextIndex = 0;
                }
            }
            else
            {
                if (NextIndex < 0)
                {
                    NextIndex = NoticeList.Count - 1;
                }
            }
            return NextIndex;
        }

        /// <summary>
        /// 获取指定项索引
        /// </summary>
        private int GetIndex(int index, IndexAction action)
        {
            // Same wrapping as GetNextIndex, applied to the given value only, so NextIndex is left
            // untouched.
            if (action == IndexAction.Increase)
            {
                if (index > NoticeList.Count - 1)
                {
                    index = 0;
                }
            }
            else
            {
                if (index < 0)
                {
                    index = NoticeList.Count - 1;
                }
            }
            return index;
        }

        /// <summary>
        /// 清理未启用的公告
        /// </summary>
        private void ClearUnEnabledNotices()
        {
            // Walks backwards so RemoveAt doesn't shift entries that are still to be checked; the
            // loop calls this only when NextIndex is 0, so resuming from the start of the queue
            // stays correct.
            for (int index = NoticeList.Count - 1; index >= 0; index--)
            {
                if (!NoticeList[index].Enabled)
                {
                    NoticeList.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// 添加通知暂定通知(原始)
        /// </summary>
        /// <param name="notice"></param>
        /// <param name="showNow"></param>
        public void AddNotice(Notice notice, bool showNow)
        {
            // The lock covers the whole if/else that follows.
            lock (NoticeLock)
            if (showNow)
            {
                // Earlier pause entries are disabled so that only the pause appended below stays
                // active, leaving one gap after the newest notice.
                UnEnabledPauseNotice();
                // Inserting at the normalised NextIndex makes this notice the next entry the loop
                // pulls, ahead of the rest of the queue.
                NoticeList.Insert(GetNextIndex(IndexAction.Increase), notice);
                // Pause entry: Id int.MinValue with no bitmap, which AddDisplayNotice turns into a
                // blank gap PauseSpace pixels wide.
                NoticeList.Add(new Notice(int.MinValue, null, string.Empty));
            }
            else
            {
                UnEnabledPauseNotice();
                NoticeList.Add(notice);
                NoticeList.Add(new Notice(int.MinValue, null, string.Empty));
            }
        }



        /// <summary>
        /// 清空所有通知
        /// </summary>
        private void ClearNotices()
        {
            NoticeList.Clear();
        }

        /// <summary>
        /// 禁用指定通知
        /// </summary>
        /// <param name="id"></param>
        private void UnEnabledNoticeById(int id)
        {
            // Disables every entry with this Id, duplicates included; the loop steps over such
            // entries and purges them at its next wrap to 0.
            for (int index = NoticeList.Count - 1; index >= 0; index--)
            {
                if (NoticeList[index].Id == id)
                {
                    NoticeList[index].Enabled = false;
                }
            }
        }

        /// <summary>
        /// 禁用暂停通知
        /// </summary>
        private void UnEnabledPauseNotice()
        {
            // Every add and set method calls this before appending its own pause entry.
            for (int index = NoticeList.Count - 1; index >= 0; index--)
            {
                if (NoticeList[index].Id == int.MinValue)
                {
                    NoticeList[index].Enabled = false;
                }
            }
        }

        /// <summary>
        /// 移除相同标识的通知
        /// </summary>
        /// <param name="id"></param>
        private void RemoveNoticeById(int id)
        {
            // Removes all matching entries at once, walking backwards so the remaining indices
            // stay valid.
            for (int index = NoticeList.Count - 1; index >= 0; index--)
            {
                if (NoticeList[index].Id == id)
                {
                    NoticeList.RemoveAt(index);
                }
            }
        }

        #endregion

        #region 显示项操作

        /// <summary>
        /// Only called after the caller has read the first item, so the list is never empty here.
        /// </summary>
        private void RemoveFirstDisplayNotice()
        {
            DisplayNoticeList.RemoveAt(0);
        }

        private void RemoveLastDisplayNotice()
        {
            DisplayNoticeList.RemoveAt(DisplayNoticeList.Count - 1);
        }

        /// <summary>
        /// Turns the queue entry at index into a positioned display item. It is placed right after
        /// the last displayed item when NextFallow is set and something is showing; otherwise it
        /// starts at the right edge, and NextFallow is then set so later items chain on.
        /// </summary>
        private void AddDisplayNotice(int index)
        {
            var notice = NoticeList[index];

            if (notice.Id == int.MinValue)
            {
                var dpo = new DisplayNotice();
                dpo.Id = int.MinValue;
                dpo.Bmp = null;
                dpo.Title = string.Empty;
                if (NextFallow && DisplayNoticeList.Count > 0)
                {
                    dpo.Left = DisplayNoticeList[DisplayNoticeList.Count - 1].Left + DisplayNoticeList[DisplayNoticeList.Count - 1].Width;
                }
                else
                {
                    dpo.Left = Width;
                    NextFallow = true;
                }
                // A pause item draws nothing; its width only pushes the following item further
                // right.
                dpo.Width = PauseSpace;
                DisplayNoticeList.Add(dpo);
            }
            else
            {
                {
                    var dpo = new DisplayNotice();
                    dpo.Id = notice.Id;

                    // The logo is redrawn into a LogoSize bitmap so every item has an image of the
                    // same size whatever its source; Run draws this copy and centres it
                    // vertically.
                    var logoBitmap = new Bitmap(LogoSize.Width, LogoSize.Height);
                    var dstGraphics = Graphics.FromImage(logoBitmap);
                    var srcSize = new Rectangle(0, 0, notice.Bmp.Width, notice.Bmp.Height);
                    var dstSize = new Rectangle(0, 0, LogoSize.Width, LogoSize.Height);
                    dstGraphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
                    dstGraphics.DrawImage(notice.Bmp, dstSize, srcSize, GraphicsUnit.Pixel);

                    dpo.Bmp = logoBitmap;
                    dpo.Title = notice.Title;
                    if (NextFallow && DisplayNoticeList.Count > 0)
                    {
                        dpo.Left = DisplayNoticeList[DisplayNoticeList.Count - 1].Left + DisplayNoticeList[DisplayNoticeList.Count - 1].Width;
                    }
                    else
                    {
                        dpo.Left = Width;
                        NextFallow = true;
                    }

                    // The title is measured with the Font that Run draws with; a 16-pixel logo, a
                    // 120-pixel title and Space 20 give a slot 156 wide.
                    Size size = dstGraphics.MeasureString(notice.Title, Font).ToSize();
                    dpo.Width = logoBitmap.Width + size.Width + Space;

                    DisplayNoticeList.Add(dpo);

                    // The Graphics is kept open until here because MeasureString above uses it.
                    dstGraphics.Dispose();
                }
            }
        }

        /// <summary>
        /// Lets SetBackgroud be marshalled through Control.Invoke.
        /// </summary>
        private delegate void SetBackgroudCallBack(Bitmap bmp);

        /// <summary>
        /// Called from the worker, it re-enters itself on the strip's thread through Invoke, which
        /// waits for that call to finish; when it returns, the label already shows bmp.
        /// </summary>
        private void SetBackgroud(Bitmap bmp)
        {
            if (StatusStrip.InvokeRequired)
            {
                SetBackgroudCallBack stcb = new SetBackgroudCallBack(SetBackgroud);
                StatusStrip.Invoke(stcb, new object[] { bmp });
            }
            else
            {
                ToolStripStatusLabel.BackgroundImageLayout = BackgroundImageLayout;
                ToolStripStatusLabel.BackgroundImage = bmp;
            }


        }

        private void Run()
        {
            // Endless loop on the shared pool; each pass is one tick, followed by Sleep(Delay).
            Globalspace.SystemThreadPool.QueueWorkItem(new global::ThreadManagement.Action(() =>
            {
                while (true)
                {
                    // With nothing displayed, queue entry 0 is pulled, whatever NextIndex is, and
                    // NextIndex then advances by one.
                    if (DisplayNoticeList.Count <= 0)
                    {
                        lock (NoticeLock)
                        if (NoticeList.Count > 0)
                        {
                            AddDisplayNotice(0);
                            ActNextIndex(IndexAction.Increase);
                        }
                    }
                    else
                    {
                        var previousImage = BackgroundImage;
                        // The frame is rebuilt at the current Width and Height, so a resized label
                        // is picked up on the next tick.
                        BackgroundImage = new Bitmap(Width, Height);
                        var graphics = Graphics.FromImage(BackgroundImage);

                        int width = 0;
                        for (int i = 0; i < DisplayNoticeList.Count; i++)
                        {
                            if (DisplayNoticeList[i].Id != int.MinValue)
                            {
                                var bitmap = DisplayNoticeList[i].Bmp;
                                // Items are drawn at Left - Step, the position that the decrement
                                // below moves them to, so the drawing and the stored state agree.
                                int left = DisplayNoticeList[i].Left - Step;
                                int top = (Height - DisplayNoticeList[i].Bmp.Height) / 2;
                                graphics.DrawImage(bitmap, left, top);

                                var text = DisplayNoticeList[i].Title;
                                var font = Font;
                                var brush = Brush;
                                left = DisplayNoticeList[i].Left - Step + DisplayNoticeList[i].Bmp.Width;
                                // The title follows the logo and is centred by font height,
                                // shifted down 2 pixels.
                                top = (Height - Font.Height) / 2 + 2;
                                var format = StringFormatLeft;
                                graphics.DrawString(text, font, brush, left, top, format);
                            }

                            // Pause items move too, so the gap they open scrolls along with the
                            // rest.
                            DisplayNoticeList[i].Left -= Step;
                            // Sums the slot widths of all displayed items, giving the length of
                            // the scrolling ribbon.
                            width = width + DisplayNoticeList[i].Width;
                        }
                        SetBackgroud(BackgroundImage);
                        // The old frame is disposed only after SetBackgroud has returned and the
                        // label has switched to the new one.
                        if (previousImage != null) previousImage.Dispose();
                        graphics.Dispose();

                        // The ribbon ends at the first item's Left plus the total width; once that
                        // end is inside the strip there is room for another entry. E.g. Left -40,
                        // total 300, Width 280: 260 < 280, so one more is pulled.
                        if ((DisplayNoticeList[0].Left + width) < Width)
                        {
                            // Looks through at most the queue's starting count of entries for the
                            // next enabled one and adds at most one per tick, stepping over
                            // disabled entries; reaching index 0 triggers a purge.
                            lock (NoticeLock)
                            for (int i = 0, _to = NoticeList.Count; i < _to; i++)
                            {
                                if (GetNextIndex(IndexAction.Increase) == 0)
                                {
                                    ClearUnEnabledNotices();
                                }
                                if (NoticeList.Count <= 0)
                                {
                                    // The purge can empty the queue, and then there is nothing to
                                    // pull.
                                    break;
                                }
                                if (NoticeList[GetNextIndex(IndexAction.Increase)].Enabled)
                                {
                                    AddDisplayNotice(GetNextIndex(IndexAction.Increase));
                                    ActNextIndex(IndexAction.Increase);
                                    break;
                                }
                                else
                                {
                                    ActNextIndex(IndexAction.Increase);
                                }
                            }
                        }

                        // An item whose right end has passed 0 is fully off the left and is
                        // dropped; only the first item is checked, so at most one item leaves per
                        // tick.
                        if ((DisplayNoticeList[0].Left + DisplayNoticeList[0].Width) < 0)
                        {
                            RemoveFirstDisplayNotice();
                        }

                        // Working from the right end, items starting beyond the drawing width, as
                        // after the label narrows, are removed and NextIndex steps back once for
                        // each, so they are pulled again when there is room.
                        lock (NoticeLock)
                        for (int i = DisplayNoticeList.Count - 1; i >= 0; i--)
                        {
                            if (DisplayNoticeList[i].Left <= Width)
                            {
                                break;
                            }

                            RemoveLastDisplayNotice();
                            ActNextIndex(IndexAction.Reduce);
                        }
                    }

                    Thread.Sleep(Delay);
                }
            }));
        }

        #endregion




        /// <summary>
        /// Queue entry. Id int.MinValue is reserved for pause gaps. The parameterless constructor
        /// leaves Enabled false, so the loop skips the entry; the other constructor enables it.
        /// </summary>
        public class Notice
        {
            public int Id;
            public Bitmap Bmp;
            public string Title;
            public bool Enabled;

            public Notice()
            {
                
            }

            public Notice(int id, Bitmap bmp, string title)
            {
                Id = id;
                Bmp = bmp;
                Title = title;
                Enabled = true;
            }
        }

        /// <summary>
        /// Left is the x position in frame pixels and drops by Step each tick; Width is the slot
        /// used to chain the next item and to tell when this one has scrolled off.
        /// </summary>
        public class DisplayNotice
        {
            public int Id;
            public Bitmap Bmp;
            public string Title;
            public int Left;
            public int Width;

            public DisplayNotice()
            {
                
            }

            public DisplayNotice(int id, Bitmap bmp, string title, int left, int width)
            {
                Id = id;
                Bmp = bmp;
                Title = title;
                Left = left;
                Width = width;
            }
        }

        #region 新接口

        /// <summary>
        /// 添加通知
        /// </summary>
        /// <param name="noticeList"></param>
        /// <param name="showNow"></param>
        public void AddNoticeList(List<Notice> noticeList, bool showNow)
        {
            // Batch form of AddNotice: one pause entry is appended after the whole batch.
            lock (NoticeLock)
            if (showNow)
            {
                UnEnabledPauseNotice();
                int index = GetNextIndex(IndexAction.Increase);
                // Inserting back to front at one fixed index keeps the input order: [A, B] at
                // index 2 puts B at 2, then A at 2, leaving A, B.
                for (int i = noticeList.Count - 1; i >= 0; i--)
                {
                    NoticeList.Insert(index, noticeList[i]);
                }
                NoticeList.Add(new Notice(int.MinValue, null, string.Empty));
            }
            else
            {
                UnEnabledPauseNotice();
                for (int i = 0; i < noticeList.Count; i++)
                {
                    NoticeList.Add(noticeList[i]);
                }
                NoticeList.Add(new Notice(int.MinValue, null, string.Empty));
            }
        }

        /// <summary>
        /// 设置通知
        /// </summary>
        /// <param name="noticeList"></param>
        /// <param name="showNow"></param>
        public void SetNoticeList(List<Notice> noticeList, bool showNow)
        {
            // Brings the queue in line with noticeList by Id, without restarting notices that are
            // already queued.
            lock (NoticeLock)
            if (noticeList.Count <= 0)
            {
                // An empty list disables every entry, and NextFallow false makes the next notice
                // to arrive start at the right edge.
                NextFallow = false;
                for (int i = 0; i < NoticeList.Count; i++)
                {
                    NoticeList[i].Enabled = false;
                }
            }
            else
            {
                if (showNow)
                {
                    UnEnabledPauseNotice();
                    // Enabled entries whose Id is absent from the new list are disabled, and the
                    // purge at the next wrap removes them; pause entries were just disabled and so
                    // are not matched.
                    var except = NoticeList.Where(t => !noticeList.Select(t1 => t1.Id).Contains(t.Id) && t.Enabled);
                    foreach (var exc in except)
                    {
                        exc.Enabled = false;
                    }
                    // Only incoming notices whose Id matches no enabled entry are added, so
                    // notices already queued keep their place.
                    var union = noticeList.Where(t => !NoticeList.Where(t1 => t1.Enabled)
                        .Select(t1 => t1.Id).Contains(t.Id));
                    int index = GetNextIndex(IndexAction.Increase);
                    for (int i = union.Count() - 1; i >= 0; i--)
                    {
                        NoticeList.Insert(index, union.ElementAt(i));
                    }
                    NoticeList.Add(new Notice(int.MinValue, null, string.Empty));
                }
                else
                {
                    UnEnabledPauseNotice();
                    var except = NoticeList.Where(t => !noticeList.Select(t1 => t1.Id).Contains(t.Id) && t.Enabled);
                    foreach (var exc in except)
                    {
                        exc.Enabled = false;
                    }
                    var union = noticeList.Where(t => !NoticeList.Where(t1 => t1.Enabled)
                        .Select(t1 => t1.Id).Contains(t.Id));
                    foreach (var uni in union)
                    {
                            NoticeList.Add(uni);
                    }
                    NoticeList.Add(new Notice(int.MinValue, null, string.Empty));
                }
            }
        }

        #endregion
    }
}

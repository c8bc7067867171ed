/*
 * Shows a small borderless, topmost, centred window holding a progress bar and a painted waiting
 * message. In step mode, each Run call advances the bar by Step: the call made at Minimum opens
 * the window modally, and the call that would reach Maximum pins the value there and closes the
 * window. In loop mode, Begin opens the window and starts a worker that sweeps the bar round every
 * 10 ms until End clears the running flag, while Exit closes the window at once. Opening always
 * goes through the thread pool and the main form's Invoke, and the bar is updated from worker
 * threads.
 */
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ThreadManagement;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// 进度条窗体
    /// </summary>
    public class ProgressBar : Form
    {
        /// <summary>
        /// 覆盖定义的方法
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// 自定义组件布局
        /// </summary>
        private void InitializeComponent()
        {
            this.pgbProgress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // pgbProgress
            // 
            this.pgbProgress.Location = new System.Drawing.Point(8, 8);
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Size = new System.Drawing.Size(304, 21);
            this.pgbProgress.Step = 1;
            this.pgbProgress.TabIndex = 0;
            // 
            // ProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DodgerBlue;
            this.ClientSize = new System.Drawing.Size(320, 70);
            this.Controls.Add(this.pgbProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressBar";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ProgressBar";
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProgressBar_KeyDown);
            this.ResumeLayout(false);
        }



        /// <summary>
        /// 定义私有组件容器
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// 定义进度条控件
        /// </summary>
        private System.Windows.Forms.ProgressBar pgbProgress;
        


        /// <summary>
        /// 属性:是否正在进行
        /// </summary>
        bool running { get; set; }
        


        /// <summary>
        /// 创建一个新的实例,
        /// 设置默认最大值100,最小值0,递增值1,
        /// </summary>
        public ProgressBar()
        {
            InitializeComponent();//自定义组件布局
            // CheckForIllegalCrossThreadCalls is static on Control, so this turns the check off
            // for every control in the process. That lets Run and the Begin loop set
            // pgbProgress.Value from other threads.
            ProgressBar.CheckForIllegalCrossThreadCalls = false;
            // The window has no border to drag by, so FormDragHelper is given both the form and
            // the bar, to handle a mouse-down on either.
            FormDragHelper.SetDragFormOnMouseDown(this);
            FormDragHelper.SetDragFormOnMouseDown(pgbProgress);
            pgbProgress.Minimum = 0;//最小值
            pgbProgress.Maximum = 100;//最大值
            pgbProgress.Step = 1;//每次增加值
            pgbProgress.Value = 0;//对象初始值
        }



        /// <summary>
        /// 创建一个新的实例,
        /// 设置自定义最大值,最小值,递增值1,
        /// </summary>
        public ProgressBar(int min, int max)
        {
            InitializeComponent();//自定义组件布局
            ProgressBar.CheckForIllegalCrossThreadCalls = false;
            FormDragHelper.SetDragFormOnMouseDown(this);
            FormDragHelper.SetDragFormOnMouseDown(pgbProgress);
            pgbProgress.Minimum = min;//最小值
            pgbProgress.Maximum = max;//最大值
            pgbProgress.Step = 1;//每次增加值
            // Starting at min matters, because Run opens the window only on a call made while
            // Value equals Minimum.
            pgbProgress.Value = min;//对象初始值
        }



        /// <summary>
        /// 创建一个新的实例,
        /// 设置自定义最大值,最小值,递增值1,
        /// </summary>
        public ProgressBar(int min, int max, int step)
        {
            InitializeComponent();//自定义组件布局
            ProgressBar.CheckForIllegalCrossThreadCalls = false;
            FormDragHelper.SetDragFormOnMouseDown(this);
            FormDragHelper.SetDragFormOnMouseDown(pgbProgress);
            pgbProgress.Minimum = min;//最小值
            pgbProgress.Maximum = max;//最大值
            pgbProgress.Step = step;//每次增加值
            pgbProgress.Value = min;//对象初始值
        }



        /// <summary>
        /// 进度条运行动作,递增指定的增量值
        /// </summary>
        public void Run()
        {
            // Only a call at Minimum opens the window. ShowDialog blocks until the window closes,
            // so the call is queued on the thread pool and passed by Invoke to the main form's
            // thread, where the modal loop runs. The pool thread then waits in Invoke until the
            // window closes.
            if (pgbProgress.Value == pgbProgress.Minimum)
            {
                Globalspace.SystemThreadPool.QueueWorkItem(() =>
                {
                    Globalspace.SystemMainForm.Invoke((DelegateHelper.VoidCallBack)(() =>
                    {
                        try { base.ShowDialog(); } catch { }//弹出自身
                    }));
                });
            }
            // Example with a range of 0..100: with step 1 the window closes on the 100th call,
            // when Value is 99. With step 30 the value goes 30, 60, 90 and the window closes on
            // the 4th call, since 90 + 30 >= 100. If Step already spans the whole range, the first
            // call both opens and closes the window.
            if (pgbProgress.Value + pgbProgress.Step >= pgbProgress.Maximum)
            {
                pgbProgress.Value = pgbProgress.Maximum;
                // Waiting until the form is visible and its window made avoids closing it before
                // ShowDialog has opened it (Mono sets Visible before it maps the window).
                while (!this.Visible || !this.IsHandleCreated)
                {
                    Thread.Sleep(1);//等待直至自身显示
                }
                // Closed on the form's own thread, until it stays closed: a close that comes while
                // ShowDialog is still opening it is lost under Mono.
                while (this.Visible)
                {
                    this.Invoke((MethodInvoker)this.Close);//关闭自身
                    Thread.Sleep(10);
                }
                return;
            }
            pgbProgress.Value += pgbProgress.Step;//以增量值递增
        }



        /// <summary>
        /// 进度条开始动作,开始自动增量计数直至手动关闭
        /// </summary>
        public void Begin()
        {
            running = true;
            Globalspace.SystemThreadPool.QueueWorkItem(() =>
            {
                Globalspace.SystemMainForm.Invoke((DelegateHelper.VoidCallBack)(() =>
                {
                    try { base.ShowDialog(); } catch { }//弹出自身
                }));
            });
            // The first pool item stays blocked in Invoke while the window is open, so a second
            // item does the animation. It starts moving the bar only once the window is shown and
            // has a handle.
            Globalspace.SystemThreadPool.QueueWorkItem(() =>
            {
                while (!this.Visible || !this.IsHandleCreated)
                {
                    Thread.Sleep(1);//等待直至自身显示
                }
                while (running)
                {
                    // Example with a range of 0..100 and step 30: the value goes 0, 30, 60, 90,
                    // then Clamp gives 100 instead of 120, and the next pass wraps back to 0.
                    if (pgbProgress.Value == pgbProgress.Maximum)
                    {
                        pgbProgress.Value = pgbProgress.Minimum;//达到上限则恢复至下限
                    }
                    else
                    {
                        pgbProgress.Value = Clamp(pgbProgress.Value + pgbProgress.Step, pgbProgress.Minimum, pgbProgress.Maximum);//以增量值递增
                    }
                    Thread.Sleep(10);
                }
                // Closed on the form's own thread, where its ShowDialog runs.
                this.Invoke((MethodInvoker)this.Close);//关闭自身
            });
        }



        /// <summary>
        /// 进度条停止动作,直接停止自动增量计数并结束进度条窗口(慎用,最好还是用Exit进行结束释放,防止资源泄露)
        /// </summary>
        public void End()
        {
            // Only clears the flag. The Begin worker sees the change within one 10 ms pause and
            // then closes the window itself. A window opened by Run is not affected.
            running = false;
        }



        /// <summary>
        /// 进度条退出动作,立即停止自动增量计数并结束进度条窗口
        /// </summary>
        public void Exit()
        {
            try { this.Invoke((MethodInvoker)this.Close); } catch { }//一般情况下会存在Close()后继续执行的情况,因此二次使用Close()将会导致无法调用而报错,故此处以try进行防错
        }



        /// <summary>
        /// 获取限幅后的数值
        /// </summary>
        int Clamp(int num, int min, int max)
        {
            // Keeps Begin's overshoot inside the range. For example, Clamp(120, 0, 100) is 100 and
            // Clamp(-5, 0, 100) is 0.
            if (num < min)
            {
                return min;
            }
            if (num > max)
            {
                return max;
            }
            return num;
        }



        /// <summary>
        /// 覆盖窗体重绘方法
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The message is drawn centred both ways in the strip from y 35 to 65 of the 70-pixel
            // client area, below the bar, which spans y 8 to 29.
            StringFormat _Format = new StringFormat();
            _Format.Alignment = StringAlignment.Center;
            _Format.LineAlignment = StringAlignment.Center;
            Font _Font;
            try
            {
                // The font is looked up by name in Globalspace.SystemFonts. If that lookup or the
                // Font constructor throws, the catch falls back to the second family, with the
                // same size, style and charset value.
                _Font = new Font(Globalspace.SystemFonts["楷体_GB2312"], 15.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)), false);
            }
            catch
            {
                _Font = new Font("宋体", 15.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)), false);
            }
            Brush _Brush = new SolidBrush(Color.Black);
            Rectangle _Rect = new Rectangle(0, 35, 320, 30);
            e.Graphics.DrawString("操作正在进行中,请稍候......", _Font, _Brush, _Rect, _Format);
            e.Graphics.Dispose();
        }



        /// <summary>
        /// 防止F4退出系统,该方式对于嵌入派生类无效
        /// </summary>
        private void ProgressBar_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers must equal Alt exactly, so Alt+F4 is marked as handled but Ctrl+Alt+F4 is
            // not.
            if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.F4)
            {
                e.Handled = true;
            }
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibrary.ConfigManager;

namespace ClassLibrary.SystemClass
{
    /// <summary>
    /// Shows a message in the main window's message label (Globalspace.SystemMessageText) with an
    /// icon in Globalspace.SystemMessageIcon, for the configured hold time. Every message is also
    /// written to the console, errors with their operation and detail. It never throws, may be
    /// called from any thread, and before the main window exists it only writes to the console.
    /// </summary>
    public static class SystemMessageManager
    {
        public static void ShowSuccessSystemMessage(string message)
        {
            Show(message, SystemIcons.Information);
        }

        public static void ShowWarningSystemMessage(string message)
        {
            Show(message, SystemIcons.Warning);
        }

        public static void ShowErrorSystemMessage(string message, string operation, string detail)
        {
            Console.Error.WriteLine("{0} [{1}] {2}", operation, message, detail);
            Show(message, SystemIcons.Error);
        }

        private static void Show(string message, Icon icon)
        {
            Console.WriteLine(message);
            Label label = Globalspace.SystemMessageText;
            if (label == null || label.IsDisposed || !label.IsHandleCreated)
            {
                return;
            }
            try
            {
                int holdtime;
                SystemConfigManager.GetSystemMessageHoldtime(out holdtime);
                label.BeginInvoke(new MethodInvoker(() =>
                {
                    label.Text = message;
                    Panel iconPanel = Globalspace.SystemMessageIcon;
                    if (iconPanel != null)
                    {
                        iconPanel.BackgroundImageLayout = ImageLayout.Zoom;
                        iconPanel.BackgroundImage = icon.ToBitmap();
                    }
                    Timer timer = new Timer { Interval = holdtime };
                    timer.Tick += delegate
                    {
                        timer.Dispose();
                        // A later message may have replaced this one; only this one is cleared.
                        if (label.Text != message) return;
                        label.Text = "";
                        if (iconPanel != null) iconPanel.BackgroundImage = null;
                    };
                    timer.Start();
                }));
            }
            catch
            {
            }
        }
    }
}

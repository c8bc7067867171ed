using System;
using System.Text;
using ClassLibrary.Win32;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// 多媒体播放器
    /// </summary>
    public static class MediaPlayer
    {
        /// <summary>
        /// 发送多媒体指令信息
        /// </summary>
        private static void SendString(string command)
        {
            // Any non-zero MCI error code is turned into an exception carrying the MCI error text.
            int err = Api.mciSendString(command, null, 0, IntPtr.Zero);
            if (err != 0)
            {
                StringBuilder sb = new StringBuilder(256);
                Api.mciGetErrorString(err, sb, (uint)sb.Capacity);
                throw new Exception(sb.ToString());
            }
        }

        /// <summary>
        /// 关闭所有可播放的声音
        /// </summary>
        public static void StopAll()
        {
            // Errors are swallowed, so stopping when nothing is open does nothing.
            try
            {
                SendString("stop all");
                SendString("close all");
            }
            catch
            {
            }
        }

        /// <summary>
        /// 关闭指定的可播放的声音
        /// </summary>
        public static void Stop(string filename)
        {
            try
            {
                // The file name goes into the MCI command in quotes, so a name containing spaces
                // stays one argument.
                SendString(string.Format("stop \"{0}\"", filename));
                SendString(string.Format("close \"{0}\"", filename));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 播放指定的文件
        /// </summary>
        /// <param name="filename">文件名</param>
        public static void Play(string filename)
        {
            Play(filename, false, false);
        }

        /// <summary>
        /// 播放指定的文件
        /// </summary>
        /// <param name="filename">文件名</param>
        /// <param name="loop">是否循环播放</param>
        public static void Play(string filename, bool loop)
        {
            Play(filename, loop, false);
        }

        /// <summary>
        /// 播放指定的文件
        /// </summary>
        /// <param name="filename">文件名</param>
        /// <param name="loop">是否循环播放</param>
        /// <param name="nostop">是否中断当前播放</param>
        public static void Play(string filename, bool loop, bool nostop)
        {
            // With nostop, a file that is already playing is left alone. The status query's own
            // error code is not checked.
            if (nostop)
            {
                StringBuilder sb = new StringBuilder(64);
                Api.mciSendString(string.Format("status \"{0}\" mode", filename), sb, (uint)sb.Capacity, IntPtr.Zero);
                if (sb.ToString().ToLower() == "playing")
                {
                    return;
                }
            }
            // Stops and closes any earlier instance before opening again, so open does not fail on
            // an alias that is still open.
            Stop(filename);
            SendString(string.Format("open \"{0}\"", filename));
            SendString(string.Format("play \"{0}\" {1}", filename, loop ? "repeat" : string.Empty));
        }
    }
}

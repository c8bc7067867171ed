/*
 * Plays sounds through the Win32 PlaySound call, taking them from a file path, a system event
 * alias, a downloaded URL or a stream. Every Play call adds SND_ASYNC, and GetSoundFlags adds the
 * optional loop and no-stop bits. The URL and stream paths load the whole sound into a byte array
 * and hand it to PlayMemory. PlayMemory pins that array so its address stays fixed while the sound
 * plays in the background. It releases the previously pinned buffer only after the new memory
 * sound has started. File and alias paths pass the name straight through, and the shorter
 * overloads default loop and nostop to false.
 */
using System.IO;
using System.Net;
using System.Runtime.InteropServices;

namespace ClassLibrary.UserClass
{
    public static class SoundPlayer
    {
        /// <summary>
        /// ORs the loop and no-stop bits into the base flags the caller passes; for example,
        /// SND_MEMORY|SND_ASYNC with loop true and nostop false comes back as
        /// SND_MEMORY|SND_ASYNC|SND_LOOP.
        /// </summary>
        private static Win32.SoundFlags GetSoundFlags(Win32.SoundFlags flags, bool loop, bool nostop)
        {
            if (loop)
            {
                flags |= Win32.SoundFlags.SND_LOOP;
            }

            if (nostop)
            {
                flags |= Win32.SoundFlags.SND_NOSTOP;
            }

            return flags;
        }

        // Pinned buffer of the sound last started from memory; kept until a later sound replaces it.
        private static GCHandle playingData;

        private static bool PlayMemory(byte[] data, Win32.SoundFlags flags)
        {
            // The array is pinned so it cannot move: with SND_ASYNC the call returns while the
            // sound is still being read from this address.
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            if (!Win32.Api.PlaySound(handle.AddrOfPinnedObject(), System.IntPtr.Zero, (uint)flags))
            {
                handle.Free();
                return false;
            }
            // The earlier buffer is released only after the new sound has started, so a failed
            // start leaves the previous sound's memory pinned and intact.
            if (playingData.IsAllocated)
            {
                playingData.Free();
            }
            playingData = handle;
            return true;
        }

        public static bool Stop()
        {
            // A null sound name with SND_PURGE asks Windows to stop the sound that is playing.
            return Win32.Api.PlaySound(null, System.IntPtr.Zero, (uint)Win32.SoundFlags.SND_PURGE);
        }


        public static bool PlayUrl(string url)
        {
            return PlayUrl(url, false, false);
        }

        public static bool PlayUrl(string url, bool loop)
        {
            return PlayUrl(url, loop, false);
        }

        public static bool PlayUrl(string url, bool loop, bool nostop)
        {
            WebClient webclient = new WebClient();
            return PlayMemory(webclient.DownloadData(url), GetSoundFlags(Win32.SoundFlags.SND_MEMORY | Win32.SoundFlags.SND_ASYNC, loop, nostop));
        }


        public static bool PlayFile(string filename)
        {
            return PlayFile(filename, false, false);
        }

        public static bool PlayFile(string filename, bool loop)
        {
            return PlayFile(filename, loop, false);
        }

        public static bool PlayFile(string filename, bool loop, bool nostop)
        {
            return Win32.Api.PlaySound(filename, System.IntPtr.Zero, (uint)GetSoundFlags(Win32.SoundFlags.SND_FILENAME | Win32.SoundFlags.SND_ASYNC, loop, nostop));
        }


        public static bool PlayStream(Stream stream)
        {
            return PlayStream(stream, false, false);
        }

        public static bool PlayStream(Stream stream, bool loop)
        {
            return PlayStream(stream, loop, false);
        }

        public static bool PlayStream(Stream stream, bool loop, bool nostop)
        {
            // The stream is read from its current position into a buffer sized by Length and then
            // disposed, so the caller's stream cannot be used after this call.
            byte[] data = new byte[stream.Length];
            stream.Read(data, 0, (int)stream.Length);
            stream.Dispose();
            stream.Close();
            return PlayMemory(data, GetSoundFlags(Win32.SoundFlags.SND_MEMORY | Win32.SoundFlags.SND_ASYNC, loop, nostop));
        }


        public static bool PlaySystemEvent(string eventname)
        {
            return PlaySystemEvent(eventname, false, false);
        }

        public static bool PlaySystemEvent(string eventname, bool loop)
        {
            return PlaySystemEvent(eventname, loop, false);
        }

        public static bool PlaySystemEvent(string eventname, bool loop, bool nostop)
        {
            return Win32.Api.PlaySound(eventname, System.IntPtr.Zero, (uint)GetSoundFlags(Win32.SoundFlags.SND_ALIAS | Win32.SoundFlags.SND_ASYNC, loop, nostop));
        }

    }
}

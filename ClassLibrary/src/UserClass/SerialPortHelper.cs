using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace ClassLibrary.UserClass
{
    /// <summary>
    /// Mono never raises SerialPort.DataReceived. On Mono, one background thread watches every port
    /// handed to PollDataReceived and, while bytes wait to be read on an open one, raises that
    /// port's own DataReceived event, so the handlers subscribed at that moment run one at a time,
    /// as they would on .NET Framework. On .NET Framework, where the port raises the event itself,
    /// PollDataReceived does nothing.
    /// </summary>
    public static class SerialPortHelper
    {
        /// <summary>
        /// Mono's internal method that raises DataReceived; null on any other runtime.
        /// </summary>
        private static readonly MethodInfo RaiseDataReceived = Type.GetType("Mono.Runtime") == null ? null :
            typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
        private static readonly List<WeakReference> Ports = new List<WeakReference>();

        static SerialPortHelper()
        {
            if (RaiseDataReceived != null)
            {
                new Thread(Poll) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Watches the port, raising DataReceived while data waits. A port is watched once however
        /// often it is handed in, until it is collected.
        /// </summary>
        public static void PollDataReceived(this SerialPort port)
        {
            if (RaiseDataReceived == null)
            {
                return;
            }
            lock (Ports)
            {
                Ports.RemoveAll(p => !p.IsAlive);
                if (!Ports.Any(p => p.Target == port))
                {
                    Ports.Add(new WeakReference(port));
                }
            }
        }

        private static void Poll()
        {
            while (true)
            {
                Thread.Sleep(20);
                SerialPort[] ports;
                lock (Ports)
                {
                    ports = Ports.Select(p => p.Target as SerialPort).Where(p => p != null).ToArray();
                }
                foreach (SerialPort port in ports)
                {
                    bool waiting = false;
                    try
                    {
                        waiting = port.IsOpen && port.BytesToRead > 0;
                    }
                    catch (Exception)
                    {
                        // closed meanwhile
                    }
                    if (waiting)
                    {
                        RaiseDataReceived.Invoke(port, new object[] { null });
                    }
                }
            }
        }
    }
}

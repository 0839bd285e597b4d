using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace AlroNo.SNMP.SOCKET
{
    /// <summary>
    /// UDP link to the selected device. Assigning TxBuf sends it to RemoteIP:Port; a receive thread
    /// gathers what RemoteIP answers, and reading Rxbuf takes all of it. The form's timer counts
    /// ticks in timer.
    /// </summary>
    public class ClsSnmpSocket
    {
        private UdpClient udp;
        private byte[] txBuf = null;
        private byte[] rxBuf = new byte[0];
        private readonly object rxLock = new object();
        private int interval;

        /// <summary>UDP port of the devices (AlroNo.ini [Device] Port).</summary>
        public int Port = 8000;
        public IPAddress RemoteIP { get; set; }
        public string ExceptionInfo { get; private set; }
        public int timer { get; set; }
        /// <summary>Ticks without a reply before a request times out.</summary>
        public int TimerMaxVal { get { return 30; } }

        /// <param name="Inteval">接收延时(us)</param>
        public ClsSnmpSocket(int Inteval)
        {
            interval = Inteval;
            udp = new UdpClient(0);
            Thread rx = new Thread(Receive);
            rx.IsBackground = true;
            rx.Start();
        }

        private void Receive()
        {
            while (true)
            {
                try
                {
                    if (!udp.Client.Poll(interval, SelectMode.SelectRead))
                        continue;
                    IPEndPoint from = null;
                    byte[] data = udp.Receive(ref from);
                    IPAddress remote = RemoteIP;
                    if (remote == null || !remote.Equals(from.Address))
                        continue;
                    lock (rxLock)
                    {
                        byte[] all = new byte[rxBuf.Length + data.Length];
                        rxBuf.CopyTo(all, 0);
                        data.CopyTo(all, rxBuf.Length);
                        rxBuf = all;
                    }
                }
                catch (SocketException)
                {
                }
            }
        }

        /// <summary>Setting it sends it; null only clears it.</summary>
        public byte[] TxBuf
        {
            get { return txBuf; }
            set
            {
                txBuf = value;
                if (value == null || RemoteIP == null)
                    return;
                try
                {
                    udp.Send(value, value.Length, new IPEndPoint(RemoteIP, Port));
                }
                catch (Exception e)
                {
                    ExceptionInfo = e.Message;
                }
            }
        }

        /// <summary>All bytes received since the last read; reading empties it.</summary>
        public byte[] Rxbuf
        {
            get
            {
                lock (rxLock)
                {
                    byte[] rx = rxBuf;
                    rxBuf = new byte[0];
                    return rx;
                }
            }
        }

        public void Clear()
        {
            lock (rxLock)
                rxBuf = new byte[0];
            ExceptionInfo = null;
        }

        public bool isTimerOut(int period)
        {
            return timer > 0 && timer % period == 0;
        }
    }
}

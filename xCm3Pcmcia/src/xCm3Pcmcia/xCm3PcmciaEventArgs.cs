/*
 * Carries a raw byte message to handlers of xCm3PcmciaEventHandler; the array is stored as given,
 * not copied.
 */
using System;

namespace xCm3Pcmcia
{
    public class xCm3PcmciaEventArgs : System.EventArgs
    {
        public xCm3PcmciaEventArgs(byte[] message)
        {
            msg = message;
        }
        public byte[] msg;
    }

    public delegate void xCm3PcmciaEventHandler(object sender, xCm3PcmciaEventArgs e);
}

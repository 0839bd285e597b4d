/*
 * Carries a raw byte message as event data, together with a handler delegate type that receives
 * it.
 */
using System;
using System.Windows.Forms;
using xSystem;

namespace xDNCI_1F.xNDCIEvent
{
    public class PostEventArgs : EventArgs
    {
        public byte[] msg;
        public PostEventArgs(byte[] message)
        {
            msg = message;
        }
    }

    public delegate void RequestPostEventHandler(object sender, PostEventArgs e);
}

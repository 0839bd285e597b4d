/*
 * Carries an outgoing message's bytes to event handlers; disposing only runs the empty,
 * overridable Dispose(bool) and suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace lanteVel.lanteVelEvent
{
    public class SendMsgEventArgs : EventArgs, IDisposable
    {


	    public byte[] msg; // 送信データ

	    //コンストラクタ
	    public SendMsgEventArgs(Byte[] message) 
	    {
		    // Keeps the caller's array reference rather than a copy, so later changes to that
		    // array show through msg.
		    msg = message;
	    }

	    //メソッド
        private void ReleaseManaged()
        {
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

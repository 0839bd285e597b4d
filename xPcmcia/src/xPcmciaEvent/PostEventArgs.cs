using System;

namespace xPcmcia.xPcmciaEvent
{
    /// <summary>
    /// 底層請求上層處理一個事件
    /// </summary>
    public delegate void RequestPostEventHandler(object sender, PostEventArgs e);
    /// <summary>
    /// EventArgs
    /// </summary>
    public class PostEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the caller's array itself, so changes made by either side after the event is
        /// raised are seen by both.
        /// </summary>
        public byte[] msg;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="message">指向byte[]</param>
        public PostEventArgs(byte[] message)
        {
            this.msg = message;
        }
    }
}

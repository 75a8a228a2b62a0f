/*
 * Exposes two events, one for received messages and one for errors, which only derived classes can
 * raise through the protected On methods. Each On method checks for subscribers first, so raising
 * an event with none attached does nothing. Handlers run synchronously on the caller's thread, in
 * subscription order.
 */
using System;

namespace TallaLix.Event
{
    /// <summary>
    /// 监听事件
    /// </summary>
    public class ListenEvent
    {
        public delegate void ReceiveErrorEventHandler(Exception e);
        /// <summary>
        /// 接受异常事件
        /// </summary>
        public event ReceiveErrorEventHandler ReceiveError;
        public delegate void ReceiveMsgEventHandler(MsgData e);
        /// <summary>
        /// 接受消息事件
        /// </summary>
        public event ReceiveMsgEventHandler ReceiveMsg;
        /// <summary>
        /// ReceiveMsg事件处理器
        /// </summary>
        /// <param name="e"></param>
        protected void OnReceiveMsg(MsgData e)
        {
            if (ReceiveMsg != null)
            {
                ReceiveMsg(e);
            }
        }
        /// <summary>
        /// ReceiveError事件处理器
        /// </summary>
        /// <param name="e"></param>
        protected void OnReceiveError(Exception e)
        {
            if (ReceiveError != null)
            {
                ReceiveError(e);
            }
        }
    }
}

namespace TallaLix
{
    /// <summary>
    /// 服务器异常数据
    /// </summary>
    public class ServerException
    {
        /// <summary>
        /// 异常的message
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 堆栈
        /// </summary>
        public string StackTrace { get; set; }

        /// <summary>
        /// 服务器异常数据
        /// </summary>
        /// <param name="message">异常的message</param>
        /// <param name="stackTrace">堆栈</param>
        public ServerException(string message, string stackTrace)
        {
            // A plain holder outside Data that raises no change notifications. With no
            // parameterless constructor, both texts are supplied at creation.
            this.Message = message;
            this.StackTrace = stackTrace;
        }
    }
}

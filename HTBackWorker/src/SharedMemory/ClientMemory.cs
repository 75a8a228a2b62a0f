/*
 * The editor's side of the line to the game's mod. The mod creates two memory-mapped files in one
 * folder, one for requests and one for replies; each holds one message at a time: a 4-byte length
 * (0 while empty) followed by the message's UTF-8 JSON. A writer waits until the reader has taken
 * the previous message; a reader takes a message by setting the length back to 0.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Text;
using System.Threading;
using TallaLix;
using TallaLix.Event;

namespace HTBackWorker.SharedMemory
{
    /// <summary>
    /// 共享内存客户端: writes requests to the mod and raises its replies as events.
    /// </summary>
    public class ClientMemory : ListenEvent
    {
        public delegate void VersionMsgEventHandler(VersionData e);
        /// <summary>
        /// 版本消息事件
        /// </summary>
        public event VersionMsgEventHandler VersionMsg;

        /// <summary>
        /// The context of the thread that created the client (the UI thread); null where there is
        /// none, and events are then raised on the listening thread.
        /// </summary>
        private readonly SynchronizationContext context;

        private volatile bool state;

        /// <summary>
        /// 是否已连接到回复通道
        /// </summary>
        public bool State { get { return state; } }

        public ClientMemory()
        {
            context = SynchronizationContext.Current;
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="data">消息</param>
        /// <exception cref="FileNotFoundException">the game side has not created the request channel</exception>
        public static void WriteMsgData(MsgData data)
        {
            using (SharedChannel channel = SharedChannel.Open(SharedChannel.Folder, SharedChannel.RequestName))
            {
                channel.Write(DataTool.MsgDataToJson(data));
            }
        }

        /// <summary>
        /// 开始监听: opens the reply channel now when it exists, else keeps looking for it in the
        /// background; replies are read on a background thread.
        /// </summary>
        public void StartListen()
        {
            SharedChannel channel = SharedChannel.TryOpen(SharedChannel.Folder, SharedChannel.ReplyName);
            state = channel != null;
            Thread thread = new Thread(() => Listen(channel));
            thread.IsBackground = true;
            thread.Start();
        }

        private void Listen(SharedChannel channel)
        {
            try
            {
                while (channel == null)
                {
                    Thread.Sleep(SharedChannel.PollInterval);
                    channel = SharedChannel.TryOpen(SharedChannel.Folder, SharedChannel.ReplyName);
                }
                state = true;
                using (channel)
                {
                    while (true)
                    {
                        MsgData data = DataTool.JsonToMsgData(channel.Read(CancellationToken.None));
                        if (data != null && data.Version != null)
                        {
                            Raise(() => VersionMsg?.Invoke(data.Version));
                        }
                        else
                        {
                            Raise(() => OnReceiveMsg(data));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                state = false;
                Raise(() => OnReceiveError(e));
            }
        }

        private void Raise(Action action)
        {
            if (context != null)
            {
                context.Post(_ => action(), null);
            }
            else
            {
                action();
            }
        }
    }

    /// <summary>
    /// One channel: a memory-mapped file created by the game side and opened by both sides.
    /// </summary>
    internal sealed class SharedChannel : IDisposable
    {
        /// <summary>
        /// 请求通道 / 回复通道
        /// </summary>
        internal const string RequestName = "HT.Request";
        internal const string ReplyName = "HT.Reply";
        internal const int PollInterval = 5;
        /// <summary>
        /// How long a writer waits for the reader to take the previous message.
        /// </summary>
        internal const int WriteTimeout = 10000;

        /// <summary>
        /// The channels' folder: the setting HT_SHARED_MEMORY (an environment variable), else a
        /// folder in the user's temp directory.
        /// </summary>
        internal static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("HT_SHARED_MEMORY");
                return string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "HTSharedMemory") : folder;
            }
        }

        private readonly MemoryMappedFile file;
        private readonly MemoryMappedViewAccessor view;
        private readonly object writeLock = new object();

        private SharedChannel(FileStream stream)
        {
#if NETFRAMEWORK
            file = MemoryMappedFile.CreateFromFile(stream, null, 0, MemoryMappedFileAccess.ReadWrite, null, HandleInheritability.None, false);
#else
            file = MemoryMappedFile.CreateFromFile(stream, null, 0, MemoryMappedFileAccess.ReadWrite, HandleInheritability.None, false);
#endif
            view = file.CreateViewAccessor();
        }

        /// <summary>
        /// Creates the channel with room for messages of capacity bytes (the game side's part).
        /// </summary>
        internal static SharedChannel Create(string folder, string name, long capacity)
        {
            Directory.CreateDirectory(folder);
            FileStream stream = new FileStream(Path.Combine(folder, name), FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            stream.SetLength(capacity + 4);
            return new SharedChannel(stream);
        }

        /// <summary>
        /// Opens a channel that the game side created; FileNotFoundException when there is none.
        /// </summary>
        internal static SharedChannel Open(string folder, string name)
        {
            string path = Path.Combine(folder, name);
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("The channel has not been created.", path);
            }
            return new SharedChannel(new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite));
        }

        internal static SharedChannel TryOpen(string folder, string name)
        {
            try
            {
                return Open(folder, name);
            }
            catch (FileNotFoundException)
            {
                return null;
            }
        }

        /// <summary>
        /// Puts one message on the channel once the reader has taken the previous one.
        /// </summary>
        internal void Write(string message)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(message);
            if (bytes.Length == 0 || bytes.Length > view.Capacity - 4)
            {
                throw new InvalidOperationException("A message of " + bytes.Length + " bytes does not fit the channel.");
            }
            lock (writeLock)
            {
                int waited = 0;
                while (view.ReadInt32(0) != 0)
                {
                    if (waited >= WriteTimeout)
                    {
                        throw new TimeoutException("The other side has not taken the previous message.");
                    }
                    Thread.Sleep(PollInterval);
                    waited += PollInterval;
                }
                view.WriteArray(4, bytes, 0, bytes.Length);
                Thread.MemoryBarrier();
                view.Write(0, bytes.Length);
            }
        }

        /// <summary>
        /// Waits for the next message and takes it off the channel.
        /// </summary>
        internal string Read(CancellationToken cancel)
        {
            int length;
            while ((length = view.ReadInt32(0)) == 0)
            {
                cancel.ThrowIfCancellationRequested();
                Thread.Sleep(PollInterval);
            }
            Thread.MemoryBarrier();
            byte[] bytes = new byte[length];
            view.ReadArray(4, bytes, 0, length);
            view.Write(0, 0);
            return Encoding.UTF8.GetString(bytes);
        }

        public void Dispose()
        {
            view.Dispose();
            file.Dispose();
        }
    }
}

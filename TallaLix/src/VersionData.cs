/*
 * Holds version information: server and client version strings, an update address and an update
 * log that maps each key to a list of lines. It has no logic, and the full constructor keeps the
 * caller's dictionary reference.
 */
using System.Collections.Generic;

namespace TallaLix
{
    /// <summary> 版本数据</summary>
    public class VersionData
    {
        /// <summary> 服务端版本</summary>
        public string ServerVer { get; set; }

        /// <summary> 客户端版本</summary>
        public string ClientVer { get; set; }

        /// <summary> 远程地址</summary>
        public string UpdateUrl { get; set; }

        /// <summary> 更新日志</summary>
        public Dictionary<string, List<string>> UpdateLog { get; set; }

        public VersionData() { }

        public VersionData(string serverVer, string clientVer, string url, Dictionary<string, List<string>> log)
        {
            ServerVer = serverVer;
            ClientVer = clientVer;
            UpdateUrl = url;
            UpdateLog = log;
        }
    }
}

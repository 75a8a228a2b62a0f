using HTBackWorker;
using System;

namespace HT
{
    /// <summary>
    /// Holds the application's version as a fixed static string.
    /// </summary>
    public class Config
    {
        public static string Version { get; } = "2.4.3";
    }
}

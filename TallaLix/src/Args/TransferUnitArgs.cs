using System.Collections.ObjectModel;

namespace TallaLix.Args
{
    /// <summary>
    /// 转职参数实体
    /// </summary>
    public class TransferUnitArgs
    {
        /// <summary>
        /// 转职文件夹名
        /// </summary>
        public string Folder { get; set; }
        /// <summary>
        /// 转职数据
        /// </summary>
        public TransferData TransferData { get; set; }
        /// <summary>
        /// 全体人物数据
        /// </summary>
        public ObservableCollection<Unit> Units { get; set; }
        /// <summary>
        /// 转职参数实体
        /// </summary>
        public TransferUnitArgs() { }
        /// <summary>
        /// 转职参数实体
        /// </summary>
        /// <param name="folder">转职文件夹名</param>
        public TransferUnitArgs(string folder)
        {
            // Only Folder is set; TransferData and Units stay null.
            Folder= folder;
        }
        /// <summary>
        /// 转职参数实体
        /// </summary>
        /// <param name="folder">转职文件夹</param>
        /// <param name="transferData">转职数据</param>
        /// <param name="units">全体人物数据</param>
        public TransferUnitArgs(string folder,TransferData transferData, ObservableCollection<Unit> units)
        {
            // Fills all three properties. The parameterless form exists for Newtonsoft.Json.
            Folder= folder;
            TransferData = transferData;
            Units = units;
        }
    }
}

namespace HTBackWorker.Args
{
    /// <summary>
    /// 选中根节点人物的参数
    /// </summary>
    public class SelectedRootUnitArgs
    {
        /// <summary>
        /// UUID
        /// </summary>
        public string UUID { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        public SelectedRootUnitArgs(string uuid, string name)
        {
            UUID = uuid;
            Name = name;
        }
    }
}

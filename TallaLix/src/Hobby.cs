namespace TallaLix
{
    /// <summary>
    /// 喜好
    /// </summary>
    public class Hobby : Data, IToolTipProperty
    {
        /// <summary>
        /// 介绍Tips
        /// </summary>
        private string toolTip;

        /// <summary>
        /// 介绍
        /// </summary>
        public string ToolTip
        {
            get { return this.toolTip; }
            set
            {
                this.toolTip = value;
                // Raised on every assignment, even when the new text equals the old. The string
                // has to match the property name for bindings to update.
                this.OnPropertyChanged("ToolTip");
            }
        }

        /// <summary>
        /// 空构造函数
        /// </summary>
        public Hobby() { }

        /// <summary>
        /// 喜好
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        /// <param name="tip">介绍</param>
        public Hobby(int id, string name, string tip) : base(id, name)
        {
            this.ToolTip = tip;
        }
    }
}

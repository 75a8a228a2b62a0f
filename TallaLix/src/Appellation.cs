namespace TallaLix
{
    /// <summary>
    /// 称号
    /// </summary>
    public class Appellation : Data, IToolTipProperty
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
                // The string must match the property name exactly, or bindings on ToolTip are not
                // refreshed. It is raised on every assignment, even when the text is unchanged.
                this.OnPropertyChanged("ToolTip");
            }
        }

        /// <summary>
        /// 空构造函数
        /// </summary>
        public Appellation() { }

        /// <summary>
        /// 称号
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        /// <param name="tips">介绍</param>
        public Appellation(int id, string name, string tips) : base(id, name)
        {
            this.ToolTip = tips;
        }
    }
}

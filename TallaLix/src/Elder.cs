namespace TallaLix
{
    /// <summary>
    /// 天下人类
    /// </summary>
    public class Elder : Data, IToolTipProperty
    {
        /// <summary>
        /// 品级
        /// </summary>
        private int item;

        /// <summary>
        /// 介绍Tips
        /// </summary>
        private string toolTip;

        /// <summary>
        /// 品级
        /// </summary>
        public int Item
        {
            get { return this.item; }
            set
            {
                this.item = value;
                // The name raised is the property name "Item", which is what bindings listen for.
                this.OnPropertyChanged("Item");
            }
        }

        /// <summary>
        /// 介绍Tips
        /// </summary>
        public string ToolTip
        {
            get { return this.toolTip; }
            set
            {
                this.toolTip = value;
                this.OnPropertyChanged("ToolTip");
            }
        }

        /// <summary>
        /// 空构造函数
        /// </summary>
        public Elder()
        {
        }

        /// <summary>
        /// 天下人类
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        /// <param name="item">品级</param>
        /// <param name="tips">介绍</param>
        public Elder(int id, string name, int item, string tips) : base(id, name)
        {
            // Item holds the grade as a plain integer and is not range-checked. Both values raise
            // a notification as they are set.
            this.Item = item;
            this.ToolTip = tips;
        }
    }
}

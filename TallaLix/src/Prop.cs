namespace TallaLix
{
    /// <summary>
    /// 道具
    /// </summary>
    public class Prop : Data, IToolTipProperty
    {
        /// <summary>
        /// 数量
        /// </summary>
        private int num;

        /// <summary>
        /// 介绍Tips
        /// </summary>
        private string toolTip;

        /// <summary>
        /// 道具类型数据
        /// </summary>
        private PropType propType;

        /// <summary>
        /// 搜索用的text
        /// </summary>
        private string searchTxt;

        /// <summary>
        /// 数量
        /// </summary>
        public int Num
        {
            get { return this.num; }
            set
            {
                this.num = value;
                this.OnPropertyChanged("Num");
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
        /// 道具类型数据
        /// </summary>
        public PropType PropType
        {
            get { return this.propType; }
            set
            {
                this.propType = value;
                this.OnPropertyChanged("PropType");
            }
        }

        /// <summary>
        /// 搜索用的text
        /// </summary>
        public string SearchTxt
        {
            get { return this.searchTxt; }
            set
            {
                this.searchTxt = value;
                this.OnPropertyChanged("SearchTxt");
            }
        }

        /// <summary>
        /// 空构造函数
        /// </summary>
        public Prop() { }

        //克隆
        public Prop(Prop prop) : base(prop.ID, prop.Name)
        {
            // Num and ToolTip are copied. SearchTxt is recomputed from the name instead of being
            // taken from the source.
            this.Num = prop.Num;
            this.ToolTip = prop.ToolTip;
            // The same PropType object is shared with the source, so changing its Type through
            // either Prop changes it for both.
            this.PropType = prop.PropType;
            this.SearchTxt = DataTool.GetFirstPY(prop.Name);
        }

        /// <summary>
        /// 道具
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        /// <param name="tips">介绍</param>
        /// <param name="propType">道具类型数据</param>
        public Prop(int id, string name, string tips, PropType propType) : base(id, name)
        {
            // Num is left at 0 here. Use the five-argument constructor when a count is needed.
            this.PropType = propType;
            this.ToolTip = tips;
            this.SearchTxt = DataTool.GetFirstPY(name);
        }

        /// <summary>
        /// 道具
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        /// <param name="tips">介绍</param>
        /// <param name="propType">道具类型数据</param>
        /// <param name="num">数量</param>
        public Prop(int id, string name, string tips, PropType propType, int num) : base(id, name)
        {
            this.PropType = propType;
            this.Num = num;
            this.ToolTip = tips;
            // The search text is derived from the name argument, so it does not depend on the
            // order of the assignments above.
            this.SearchTxt = DataTool.GetFirstPY(name);
        }
    }
}

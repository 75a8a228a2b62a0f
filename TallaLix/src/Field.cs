namespace TallaLix
{
    /// <summary>
    /// 地利
    /// </summary>
    public class Field : Data, IToolTipProperty
    {
        /// <summary>
        /// 地利级别
        /// </summary>
        private int level;

        /// <summary>
        /// 派列类型
        /// </summary>
        private int basType;

        /// <summary>
        /// 介绍Tips
        /// </summary>
        private string toolTip;

        /// <summary>
        /// 地利级别
        /// </summary>
        public int Level
        {
            get { return this.level; }
            set
            {
                this.level = value;
                this.OnPropertyChanged("Level");
            }
        }

        /// <summary>
        /// 派列类型
        /// </summary>
        public int BasType
        {
            get { return this.basType; }
            set
            {
                this.basType = value;
                this.OnPropertyChanged("BasType");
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
        public Field()
        {
        }

        /// <summary>
        /// 地利
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        /// <param name="tips">介绍</param>
        /// <param name="basType">派列类型</param>
        /// <param name="level">地利级别</param>
        public Field(int id, string name, string tips, int basType, int level) : base(id, name)
        {
            // Both numbers are stored without a range check. The parameter order puts tips before
            // basType and level, which differs from the assignment order here.
            this.BasType = basType;
            this.Level = level;
            this.ToolTip = tips;
        }
    }
}

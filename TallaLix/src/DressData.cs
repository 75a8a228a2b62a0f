namespace TallaLix
{
    /// <summary>
    /// 服饰
    /// </summary>
    public class DressData : Data, IVisibilityProperty
    {
        /// <summary>
        /// 性别
        /// </summary>
        private int sexType;
        /// <summary>
        /// 笔刷
        /// </summary>
        private object brush;
        /// <summary>
        /// 是否赫尔德
        /// </summary>
        private bool isHerd;
        /// <summary>
        /// 是否梦魇
        /// </summary>
        private bool isPotmon;

        /// <summary>
        /// 性别
        /// </summary>
        public int SexType
        {
            get
            {
                return this.sexType;
            }

            set
            {
                this.sexType = value;
                this.OnPropertyChanged("SexType");
            }
        }

        /// <summary>
        /// 笔刷
        /// </summary>
        public object Brush
        {
            get
            {
                return this.brush;
            }

            set
            {
                // Typed as object, so any value is accepted. Nothing here checks what kind of
                // brush it holds.
                this.brush = value;
                this.OnPropertyChanged("Brush");
            }
        }

        /// <summary>
        /// 是否赫尔德
        /// </summary>
        public bool IsHerd
        {
            get
            {
                return this.isHerd;
            }

            set
            {
                this.isHerd = value;
                this.OnPropertyChanged("IsHerd");
            }
        }

        /// <summary>
        /// 是否梦魇
        /// </summary>
        public bool IsPotmon
        {
            get
            {
                return this.isPotmon;
            }

            set
            {
                this.isPotmon = value;
                this.OnPropertyChanged("IsPotmon");
            }
        }

        /// <summary>
        /// 是否可见  除界面显示数据的时候，其他时候 直接new 不用关心
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsVisibility
        {
            // JsonIgnore keeps this out of saved data. A loaded or newly built instance starts
            // visible, because the field initializer sets true.
            get
            {
                return this.isVisibility;
            }

            set
            {
                this.isVisibility = value;
                this.OnPropertyChanged("IsVisibility");
            }
        }

        /// <summary>
        /// 是否可见
        /// </summary>
        private bool isVisibility = true;

        /// <summary>
        /// 空构造函数
        /// </summary>
        public DressData() { }

        /// <summary>
        /// 服饰
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="name">名称</param>
        /// <param name="sexType">性别</param>
        /// <param name="isHerd">是否赫尔德</param>
        /// <param name="isPotmon">是否梦魇</param>
        public DressData(int id, string name, int sexType, bool isHerd, bool isPotmon) : base(id, name)
        {
            // Neither constructor sets Brush. It stays null until it is assigned separately.
            this.SexType = sexType;
            this.IsHerd = isHerd;
            this.IsPotmon = isPotmon;
        }

        /// <summary>
        /// 服饰 仅ID与名称
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="name">名称</param>
        public DressData(int id, string name) : base(id, name)
        {
        }

        /// <summary>
        /// 服饰 不含笔刷资源
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="name">名称</param>
        /// <param name="sexType">性别</param>
        public DressData(int id, string name, int sexType) : base(id, name)
        {
            // IsHerd and IsPotmon stay false here. Only the five-argument constructor sets those
            // two flags.
            this.SexType = sexType;
        }
    }
}

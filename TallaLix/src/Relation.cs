namespace TallaLix
{
    /// <summary>
    /// 关系
    /// </summary>
    public class Relation : Data
    {
        /// <summary>
        /// 亲密度
        /// </summary>
        private float intim;

        /// <summary>
        /// unit序号
        /// </summary>
        private string uuid;

        /// <summary>
        /// 名称显示
        /// </summary>
        private string name2;

        /// <summary>
        /// 亲密度
        /// </summary>
        public float Intim
        {
            get { return this.intim; }
            set { this.intim = value; this.OnPropertyChanged("Intim"); }
        }

        /// <summary>
        /// 名称显示
        /// </summary>
        public string Name2
        {
            get { return this.name2; }
            set { this.name2 = value; this.OnPropertyChanged("Name2"); }
        }

        /// <summary>
        /// unit序号
        /// </summary>
        public string UUID
        {
            get { return this.uuid; }
            set { this.uuid = value; this.OnPropertyChanged("UUID"); }
        }

        /// <summary>
        /// 空构造函数
        /// </summary>
        public Relation()
        {
        }

        /// <summary>
        /// 关系数据
        /// </summary>
        /// <param name="uuid">unit序列</param>
        /// <param name="intim">亲密度</param>
        /// <param name="name">名称</param>
        public Relation(string uuid, float intim, string name) : base(name)
        {
            this.Intim = intim;
            this.UUID = uuid;
            // Formatted once from the constructor arguments: name "A" and intim 12.5 give
            // "A:12.5". Later changes to Intim do not rewrite it. The float is formatted with the
            // current culture, so the decimal separator can differ.
            this.Name2 = string.Format("{0}:{1}", name, intim);
        }
    }
}

namespace TallaLix
{
    /// <summary>
    /// 道种
    /// </summary>
    public class TaoistSeed : Data, IToolTipProperty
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
                this.OnPropertyChanged("ToolTip");
            }
        }

        public TaoistSeed() { }

        /// <summary>
        /// 道种
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        /// <param name="tips">介绍</param>
        public TaoistSeed(int id, string name, string tips) : base(id, name)
        {
            // The tip goes through the ToolTip setter even during construction. It is stored as
            // given, and null is kept rather than replaced.
            this.ToolTip = tips;
        }
    }
}

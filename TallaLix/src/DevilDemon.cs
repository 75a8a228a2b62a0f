namespace TallaLix
{
    /// <summary>
    /// 魔有
    /// </summary>
    public class DevilDemon : Data, IToolTipProperty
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

        /// <summary>
        /// 魔有
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        /// <param name="tips">介绍</param>
        public DevilDemon(int id, string name, string tips) : base(id, name)
        {
            // There is no parameterless constructor in this class, so every instance comes with an
            // ID, a name and a tip.
            this.ToolTip = tips;
        }
    }
}

using System;

namespace TallaLix
{
    /// <summary>
    /// 角色数据
    /// </summary>
    public class Character : Data, IToolTipProperty
    {
        /// <summary>
        /// 提示
        /// </summary>
        private string toolTip;

        /// <summary>
        /// 品格类型
        /// </summary>
        private int type;

        /// <summary>
        /// 提示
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
        /// 品格类型
        /// </summary>
        public int Type
        {
            get { return this.type; }
            set
            {
                this.type = value;
                this.OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// 空构造函数
        /// </summary>
        public Character() { }

        /// <summary>
        /// 角色数据
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="name">名称</param>
        /// <param name="tip">提示</param>
        /// <param name="type">品格类型</param>
        public Character(int id, string name, string tip, int type) : base(id, name)
        {
            // Each assignment goes through its property setter, so Type and then ToolTip each
            // raise a notification during construction. Type is an integer code passed through as
            // given, with no range check.
            this.Type = type;
            this.ToolTip = tip;
        }
    }
}

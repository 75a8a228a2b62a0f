using System;

namespace TallaLix
{
    /// <summary>
    /// 道具类型
    /// </summary>
    public class PropType : Data
    {
        /// <summary>
        /// 类型
        /// </summary>
        private int type;

        /// <summary>
        /// 类型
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
        public PropType() { }

        /// <summary>
        /// 道具类型
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="name">名称</param>
        public PropType(int type, string name) : base(name)
        {
            // No ID is passed to the base here. Type carries the numeric code instead.
            this.Type = type;
        }
    }
}

/*
 * Holds one lucky-stone record as a bindable data object; each setter stores its value and then
 * calls OnPropertyChanged with its own name. The two filling constructors work out SearchTxt by
 * passing the name to DataTool.GetFirstPY instead of taking it as an argument. IsVisibility starts
 * true for every new instance and, because of JsonIgnore, is left out of Json.NET serialization.
 */
using System;

namespace TallaLix
{
    /// <summary>
    /// 幸运石
    /// </summary>
    public class Luck : Data, IToolTipProperty, IVisibilityProperty
    {
        /// <summary>
        /// 类型
        /// </summary>
        private int type;

        /// <summary>
        /// 介绍Tips
        /// </summary>
        private string toolTip;

        /// <summary>
        /// 搜索用的text
        /// </summary>
        private string searchTxt;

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
        /// 是否可见  除界面显示数据的时候，其他时候 直接new 不用关心
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsVisibility
        {
            get
            {
                return this.isVisibility;
            }

            set
            {
                // The field is set before the notification, so a handler reading IsVisibility back
                // sees the new value; there is no comparison with the old value, so assigning the
                // same value still notifies.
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
        public Luck() { }

        //克隆
        public Luck(Luck luck) : base(luck.ID, luck.Name)
        {
            this.Type = luck.Type;
            this.ToolTip = luck.ToolTip;
            // SearchTxt is rebuilt from the source's Name rather than copied, so an overwritten
            // SearchTxt on the source does not carry over to the copy.
            this.SearchTxt = DataTool.GetFirstPY(luck.Name);
        }

        /// <summary>
        /// 幸运石
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        /// <param name="type">类型</param>
        /// <param name="toolTip">介绍</param>
        public Luck(int id, string name, int type, string toolTip) : base(id, name)
        {
            this.Type = type;
            this.ToolTip = toolTip;
            this.SearchTxt = DataTool.GetFirstPY(name);
        }
    }
}

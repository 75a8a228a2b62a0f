/*
 * Defines talent data and two kinds of talent entries that point back to a talent through
 * WingmanID. All three classes extend Data and pass id and name to its constructor. Every settable
 * property stores its value and then calls OnPropertyChanged with its own name. Wingman and
 * WingmanFixValue copy themselves through Clone, which rebuilds the object with the public
 * constructor so the setters run again.
 */
namespace TallaLix
{
    /// <summary>
    /// 天赋数据
    /// </summary>
    public class Wingman:Data
    {
        private string effectDesc;
        /// <summary>
        /// 效果描述
        /// </summary>
        public string ToolTip
        {
            // Built fresh on each read from the effect text, a newline and the description; a null
            // part adds nothing, since C# string concatenation treats null as empty. It has no
            // setter.
            get { return effectDesc + "\n" + desc; }
        }
        /// <summary>
        /// 效果描述
        /// </summary>
        public string EffectDesc
        {
            get { return effectDesc; }
            set
            {
                effectDesc= value;
                OnPropertyChanged("EffectDesc");
            }
        }
        private string desc;
        /// <summary>
        /// 描述
        /// </summary>
        public string Desc
        {
            get { return desc; }
            set
            {
                desc = value;
                OnPropertyChanged("Desc");
            }
        }
        /// <summary>
        /// 天赋数据
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="name">名称</param>
        /// <param name="effectDesc">效果文字描述</param>
        /// <param name="desc">描述</param>
        public Wingman(int id,string name,string effectDesc,string desc) : base(id, name)
        {
            // Assigned through the properties rather than the fields, so building an instance
            // already raises change notices for both.
            EffectDesc = effectDesc;
            Desc = desc;
        }
        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public Wingman Clone()
        {
            // Copies the four values through the constructor; strings are immutable, so sharing
            // them links nothing between the two objects.
            return new Wingman(ID,Name,EffectDesc,Desc);
        }
    }
    /// <summary>
    /// 天赋效果选项
    /// </summary>
    public class WingmanEffect:Data, IToolTipProperty
    {
        /// <summary>
        /// Set to false in the constructor, so every new effect option begins unselected.
        /// </summary>
        private bool isSelected;
        /// <summary>
        /// 点击的情况
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set {
                isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }
        private int wingmanID;
        /// <summary>
        /// 天赋ID
        /// </summary>
        public int WingmanID
        {
            get { return wingmanID; }
            set
            {
                wingmanID = value;
                OnPropertyChanged("WingmanID");
            }
        }
        /// <summary>
        /// Unlike Wingman.ToolTip, this one is stored and settable, as the IToolTipProperty
        /// interface requires.
        /// </summary>
        private string toolTip;
        /// <summary>
        /// TipTooltip
        /// </summary>
        public string ToolTip
        {
            get { return toolTip; }
            set
            {
                toolTip = value;
                OnPropertyChanged("ToolTip");
            }
        }
        public WingmanEffect(int id,int wingmanID,string name,string toolTip):base(id,name)
        {
            ToolTip=toolTip;
            WingmanID=wingmanID;
            IsSelected = false;
        }
    }

    /// <summary>
    /// 天赋固定数值
    /// </summary>
    public class WingmanFixValue : Data, IToolTipProperty
    {
        private int wingmanID;
        /// <summary>
        /// 天赋ID
        /// </summary>
        public int WingmanID
        {
            get { return wingmanID; }
            set
            {
                wingmanID = value;
                OnPropertyChanged("WingmanID");
            }
        }
        private string toolTip;
        /// <summary>
        /// TipTooltip
        /// </summary>
        public string ToolTip
        {
            get { return toolTip; }
            set
            {
                toolTip = value;
                OnPropertyChanged("ToolTip");
            }
        }
        public WingmanFixValue(int id, int wingmanID, string name, string toolTip) : base(id, name)
        {
            ToolTip = toolTip;
            WingmanID = wingmanID;
        }
        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public WingmanFixValue Clone()
        {
            // Arguments follow the constructor's order of id, WingmanID, name and ToolTip, which
            // differs from the order the fields are declared. Swapping ID and WingmanID here would
            // still compile, since both are int.
            return new WingmanFixValue(ID, WingmanID, Name, ToolTip);
        }
    }
}

namespace TallaLix
{
    /// <summary>
    /// 器物类
    /// </summary>
    public class Artifact : Data
    {
        /// <summary>
        /// 器物描叙
        /// </summary>
        private string desc;

        /// <summary>
        /// 器物技能描叙
        /// </summary>
        private string skillDesc;

        /// <summary>
        /// 器物技能id
        /// </summary>
        private int skillID;

        /// <summary>
        /// 器物描叙
        /// </summary>
        public string Desc
        {
            get { return this.desc; }
            set
            {
                this.desc = value;
                this.OnPropertyChanged("Desc");
            }
        }

        /// <summary>
        /// 器物技能描叙
        /// </summary>
        public string SkillDesc
        {
            get { return this.skillDesc; }
            set
            {
                this.skillDesc = value;
                this.OnPropertyChanged("SkillDesc");
            }
        }

        /// <summary>
        /// 器物技能id
        /// </summary>
        public int SkillID
        {
            get { return this.skillID; }
            set
            {
                this.skillID = value;
                this.OnPropertyChanged("SkillID");
            }
        }

        /// <summary>
        /// 提示
        /// </summary>
        public string ToolTip
        {
            get
            {
                // Built again on every read, so it always reflects the current Desc and SkillDesc.
                // A null part becomes empty: desc "Sword" with a null skillDesc gives "Sword\n".
                return desc + "\n" + skillDesc;
            }
        }

        /// <summary>
        /// 器物
        /// </summary>
        /// <param name="id">器物ID</param>
        /// <param name="skillID">技能ID</param>
        /// <param name="name">名称</param>
        /// <param name="desc">器物描叙</param>
        /// <param name="skillDesc">器物技能描叙</param>
        public Artifact(int id, int skillID, string name, string desc, string skillDesc) : base(id, name)
        {
            // The class has no parameterless constructor, so every instance is built here with all
            // five values. SkillID is kept as a plain number and no lookup is made.
            this.SkillID = skillID;
            this.Desc = desc;
            this.SkillDesc = skillDesc;
        }
    }
}

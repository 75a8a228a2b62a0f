namespace TallaLix
{
    /// <summary>
    /// 技能组类
    /// </summary>
    public class SkillGroup : Data
    {
        /// <summary>
        /// 空构造函数
        /// </summary>
        public SkillGroup() { }

        /// <summary>
        /// 技能组
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="name">名称</param>
        public SkillGroup(int id, string name) : base(id, name)
        {
        }
    }
}

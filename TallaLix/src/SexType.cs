namespace TallaLix
{
    /// <summary>
    /// 性别
    /// </summary>
    public class SexType : Data
    {
        /// <summary>
        /// 性别
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        public SexType(int id, string name) : base(id, name)
        {
        }

        /// <summary>
        /// 空构造函数
        /// </summary>
        public SexType() { }
    }
}

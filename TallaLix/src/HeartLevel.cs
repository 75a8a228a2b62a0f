namespace TallaLix
{
    /// <summary>
    /// 爱情级别
    /// </summary>
    public class HeartLevel : Data
    {
        /// <summary>
        /// 爱情级别
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="name">名称</param>
        public HeartLevel(int id, string name) : base(id, name)
        {
        }

        /// <summary>
        /// 空构造函数
        /// </summary>
        public HeartLevel() { }
    }
}

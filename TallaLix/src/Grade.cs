namespace TallaLix
{
    /// <summary>
    /// 境界数据
    /// </summary>
    public class Grade : Data
    {
        private int level;
        /// <summary>
        /// 境界等级
        /// </summary>
        public int Level
        {
            get { return level; }
            set
            {
                level = value;
                // Raises the change notice on every set, even when the value is the same.
                OnPropertyChanged("Level");
            }
        }
        /// <summary>
        ///  境界数据
        /// </summary>
        public Grade() { }
        /// <summary>
        /// 克隆
        /// </summary>
        public Grade(Grade grade) : base(grade.ID, grade.Name)
        {
            // The clone copies ID and Name through the base and Level here, giving a separate
            // instance.
            Level = grade.Level;
        }
        /// <summary>
        /// 境界数据
        /// </summary>
        /// <param name="id">境界ID</param>
        /// <param name="name">境界名称</param>
        /// <param name="level">等级</param>
        public Grade(int id, string name, int level) : base(id, name)
        {
            Level = level;
        }
    }
}

using System.Collections.ObjectModel;

namespace TallaLix.Args
{
    /// <summary>
    /// 学校参数实体
    /// </summary>
    public class SchoolArgs
    {
        /// <summary>
        /// 职位性质
        /// </summary>
        public PostType PostType { get; set; }
        /// <summary>
        /// 部门性质
        /// </summary>
        public DepartmentType Department { get; set; }
        /// <summary>
        /// 学校数据
        /// </summary>
        public SchoolData SchoolData { get; set; }
        /// <summary>
        /// 学校ID
        /// </summary>
        public string SchoolID { get; set; }
        /// <summary>
        /// 人物ID
        /// </summary>
        public string UnitID { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public int Value { get; set; }
        /// <summary>
        /// 单位数据
        /// </summary>
        public Unit Unit { get; set; }
        /// <summary>
        /// 传承弟子
        /// </summary>
        public TaoistSeed TaoistSeed { get; set; }
        /// <summary>
        /// 全体学校单位
        /// </summary>
        public ObservableCollection<Unit> SchoolUnit { get; set; }
        /// <summary>
        /// 学校参数实体
        /// </summary>
        public SchoolArgs() { }
        /// <summary>
        /// 学校参数实体
        /// </summary>
        /// <param name="schoolData"></param>
        public SchoolArgs(SchoolData schoolData)
        {
            // Only SchoolData is set. PostType and Department stay None, their zero values.
            SchoolData= schoolData;
        }
        /// <summary>
        /// 学校参数实体
        /// </summary>
        /// <param name="postType">职位</param>
        /// <param name="departmentType">部门</param>
        /// <param name="schoolID">学校ID</param>
        /// <param name="units">学校单位</param>
        public SchoolArgs(PostType postType, DepartmentType departmentType, string schoolID, ObservableCollection<Unit> units)
        {
            // Sets post, department, school and its units together; the other fields keep their
            // defaults.
            PostType= postType;
            Department= departmentType;
            SchoolID= schoolID;
            SchoolUnit= units;
        }
        /// <summary>
        /// 学校参数实体
        /// </summary>
        /// <param name="schoolID">学校ID</param>
        /// <param name="units">学校单位</param>
        public SchoolArgs(string schoolID, ObservableCollection<Unit> units)
        {
            // Several constructors take a string followed by another type. A bare null as the
            // second argument is ambiguous and will not compile, so pass a typed value.
            SchoolID = schoolID;
            SchoolUnit = units;
        }
        /// <summary>
        /// 学校参数实体
        /// </summary>
        /// <param name="schoolID">学校ID</param>
        /// <param name="unitID">人物ID</param>
        public SchoolArgs(string schoolID,string unitID)
        {
            // Takes schoolID first, then unitID. Both are strings, so a swap still compiles.
            SchoolID= schoolID;
            UnitID = unitID;
        }
        /// <summary>
        /// 学校参数实体
        /// </summary>
        /// <param name="schoolID">学校ID</param>
        /// <param name="value">任意值</param>
        public SchoolArgs(string schoolID,int value)
        {
            // Value carries whatever number the message needs; UnitID stays null.
            SchoolID = schoolID;
            Value = value;
        } /// <summary>
          /// 学校参数实体
          /// </summary>
          /// <param name="schoolID">学校ID</param>
          /// <param name="taoistSeed">传承弟子</param>
        public SchoolArgs(string schoolID,TaoistSeed taoistSeed)
        {
            // Only SchoolID and TaoistSeed are set.
            SchoolID = schoolID;
            TaoistSeed = taoistSeed;
        }
    }
}

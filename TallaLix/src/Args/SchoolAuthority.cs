namespace TallaLix.Args
{
    /// <summary>
    /// 部门类型
    /// </summary>
    public enum DepartmentType
    {
        /// <summary>
        /// None is 0, so an unset field reads as None. Members serialize as integers by default, so
        /// their order matters.
        /// </summary>
        None,//无
        LeftBigElders,//左大长老
        RightBigElders,//右大长老
        Personnel,//门罚堂
        Security,//守卫所
        Diplomacy,//迎宾所
        Constructor,//天工殿
        Train,//授艺所
    }
    /// <summary>
    /// 职位类型
    /// </summary>
    public enum PostType
    {
        /// <summary>
        /// Same rule: None is the zero default.
        /// </summary>
        None,//无
        SchoolMain,//掌门
        BigElders,//大长老
        Elders,//长老
        Inherit,//传人
        In,//内门
        Out,//外门
    }
}

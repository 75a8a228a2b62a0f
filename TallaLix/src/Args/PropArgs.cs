using System;
using System.Collections.ObjectModel;

namespace TallaLix.Args
{
    /// <summary>
    /// 道具参数实体
    /// </summary>
    public class PropArgs
    {
        /// <summary>
        /// 技能境界 1：炼气 2：筑基 3：结丹 4：成丹 5：元婴 6：化神 7：渡劫 8：大乘 1000：幻光 1001：话尘
        /// 1002：冰秋 1003：飞光 1004：岁乘 1005：两仪 1006：太一 1007：无始 1008：无上
        /// </summary>
        public int GradeLevel{ get; set; }
        /// <summary>
        /// 道具数据
        /// </summary>
        public Prop Prop { get; set; }
        /// <summary>
        /// 全部道具
        /// </summary>
        public ObservableCollection<Prop> AllProp { get; set; }
        /// <summary>
        /// 人物ID
        /// </summary>
        public string UnitID { get; set; }
        /// <summary>
        /// 指定位置
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 加减值
        /// </summary>
        public int[] Values { get; set; }
        /// <summary>
        /// 道具ID
        /// </summary>
        public int PropID { get; set; }
        /// <summary>
        /// 加ByNumber值
        /// </summary>
        /// <param name="unitID">人物ID</param>
        /// <param name="values">数值</param>
        public PropArgs(string unitID, int[] values)
        {
            // Only UnitID and Values are set; PropID, Index and GradeLevel stay 0.
            UnitID = unitID;
            Values = values;
        }
        /// <summary>
        /// 加byID值
        /// </summary>
        /// <param name="unitID">人物ID</param>
        /// <param name="propID">道具ID</param>
        /// <param name="values">道具数值</param>
        public PropArgs(string unitID,int[] values,int propID)
        {
            // Same as the two-argument form plus PropID. Note that values comes before propID
            // here.
            UnitID = unitID;
            Values = values;
            PropID= propID;
        }
        /// <summary>
        /// 加书籍
        /// </summary>
        /// <param name="unitid">人物ID</param>
        /// <param name="props">全部道具</param>
        public PropArgs(string unitid, ObservableCollection<Prop> props)
        {
            UnitID = unitid;
            AllProp = props;
        }
        /// <summary>
        /// 替换属性
        /// </summary>
        /// <param name="unitID">人物ID</param>
        /// <param name="prop">道具</param>
        public PropArgs(string unitID,Prop prop)
        {
            Prop = prop;
            UnitID= unitID;
        }
        /// <summary>
        /// 替换
        /// </summary>
        /// <param name="unitID">人物ID</param>
        /// <param name="prop">道具</param>
        /// <param name="index">指定位置</param>
        public PropArgs(string unitID, Prop prop,int index)
        {
            // Every other constructor leaves Index at 0, so 0 means both the first slot and not
            // given.
            Prop = prop;
            UnitID = unitID;
            Index = index;
        }
        /// <summary>
        /// 删除功法
        /// </summary>
        /// <param name="unitID">人物ID</param>
        /// <param name="level">境界</param>
        public PropArgs(string unitID ,int level)
        {
            // The (string, int) form sets GradeLevel, not PropID. The three-argument form below
            // takes propID first, then grade.
            UnitID = unitID;
            GradeLevel = level;
        }
        /// <summary>
        /// 删除功法
        /// </summary>
        /// <param name="unitID">人物ID</param>
        /// <param name="propID">功法ID</param>
        /// <param name="grade">功法境界</param>
        public PropArgs(string unitID, int propID,int grade)
        {
            UnitID = unitID;
            PropID= propID;
            GradeLevel=grade;
        }
        /// <summary>
        /// Needed by Newtonsoft.Json, since every other constructor takes parameters.
        /// </summary>
        public PropArgs() { }
    }
}

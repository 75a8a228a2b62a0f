using System;

namespace TallaLix.Args
{
    /// <summary>
    /// 属性参数实体
    /// </summary>
    public class PropertyArgs
    {
        /// <summary>
        /// UUID
        /// </summary>
        public string UUID { get; set; }
        /// <summary>
        /// 旧ID
        /// </summary>
        public int OldID { get; set; }
        /// <summary>
        /// 新ID
        /// </summary>
        public int NewID { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// 人物数据
        /// </summary>
        public UnitData UnitData { get; set; }
        /// <summary>
        /// 玩家升级和转世
        /// </summary>
        public PlayerUpGrade PlayerUpGrade { get; set; }
        /// <summary>
        /// 属性调整参数实体
        /// </summary>
        public PropertyArgs()
        {
        }
        /// <summary>
        /// 身后名
        /// </summary>
        /// <param name="uuid">UUID</param>
        public PropertyArgs(string uuid)
        {
            // Only UUID is set; OldID, NewID and Type stay 0.
            UUID= uuid;
        }
        /// <summary>
        /// UnitData and PlayerUpGrade each get their own constructor; the other fields keep their
        /// defaults.
        /// </summary>
        public PropertyArgs(UnitData unitData)
        {
            UnitData= unitData;
        }
        public PropertyArgs(PlayerUpGrade playerUpGrade)
        {
            PlayerUpGrade = playerUpGrade;
        }
        /// <summary>
        /// 属性调整参数实体
        /// </summary>
        /// <param name="uuid">UUID</param>
        /// <param name="newID">新ID</param>
        /// <param name="type">修改类型</param>
        public PropertyArgs(string uuid,int newID, int type)
        {
            // OldID stays 0, so a receiver cannot tell a missing old ID from ID 0.
            UUID = uuid;
            NewID = newID;
            Type = type;
        }
        /// <summary>
        /// 属性调整参数实体
        /// </summary>
        /// <param name="uuid">UUID</param>
        /// <param name="oldID">旧ID</param>
        /// <param name="newID">新ID</param>
        /// <param name="type">修改类型</param>
        public PropertyArgs(string uuid,int oldID,int newID, int type)
        {
            // Three int parameters in a row, oldID, newID and type; a swap compiles silently.
            UUID = uuid;
            OldID = oldID;
            NewID = newID;
            Type = type;
        }
    }
}

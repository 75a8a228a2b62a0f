using System;

namespace TallaLix
{
    /// <summary>
    /// 消息类型
    /// </summary>
    public class MsgType
    {
        /// <summary>
        /// 消息类型
        /// </summary>
        /// <param name="token">令牌</param>
        /// <param name="type">事件类型</param>
        public MsgType(int token, DataType type)
        {
            // Newtonsoft.Json builds this type through this constructor, matching the JSON names
            // Token and Type to the parameters by name. Renaming a parameter breaks
            // deserialization.
            Token = token;
            // By default, Type is written as its integer position in DataType, so inserting or
            // reordering members changes what peers read. This numbering is independent of
            // MsgToken: GetCacheUnit is 5 here, but its token is 8.
            Type = type;
        }
        /// <summary>
        /// 令牌 
        /// </summary>
        public int Token { get; set; }
        /// <summary>
        /// 事件类型
        /// </summary>
        public DataType Type { get; set; }
    }
    /// <summary>
    /// 数据类型
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// 异常消息
        /// </summary>
        Exception,
        /// <summary>
        /// 配置数据初始化
        /// </summary>
        InitData,
        /// <summary>
        /// 获取全体人物
        /// </summary>
        GetAllUnitAndSchool,
        /// <summary>
        /// 获取指定人物
        /// </summary>
        GetUnit,
        /// <summary>
        /// 获取宗门
        /// </summary>
        GetSchool,
        /// <summary>
        /// 获取当前储存人物缓存(其实菜单列表)
        /// </summary>
        GetCacheUnit,
        /// <summary>
        /// 获取技能效果
        /// </summary>
        GetSkillEffect,
        /// <summary>
        /// 获取法宝效果
        /// </summary>
        GetArtifactSkillEffect,
        /// <summary>
        /// 属性调整
        /// </summary>
        Property,
        /// <summary>
        /// 关系调整
        /// </summary>
        Relation,
        /// <summary>
        /// 武学调整
        /// </summary>
        Martial,
        /// <summary>
        /// 道具调整
        /// </summary>
        Prop,
        /// <summary>
        /// 立绘调整
        /// </summary>
        Portrait,
        /// <summary>
        /// 宗门调整
        /// </summary>
        School,
        /// <summary>
        /// 转职
        /// </summary>
        Transfer,
    }
}

using TallaLix.Event;
using System;


namespace TallaLix
{
    /// <summary>
    /// 消息数据
    /// </summary>
    public class MsgData
    {
        /// <summary>
        /// UUID
        /// </summary>
        public string UUID { get; set; }
        /// <summary>
        /// 功法
        /// </summary>
        public int SkillType { get; set; }
        /// <summary>
        /// 功法ID
        /// </summary>
        public int SkillID { get; set; }
        /// <summary>
        /// 消息类型(根据类型执行相应操作)
        /// </summary>
        public MsgType MsgType { get; set; }
        /// <summary>
        /// 异常消息实体
        /// </summary>
        public ServerException Exception { get; set; }
        /// <summary>
        /// 版本消息实体
        /// </summary>
        public VersionData Version { get; set; }
        /// <summary>
        /// 配置数据实体
        /// </summary>
        public Args.ConfArgs ConfArgs { get; set; }
        /// <summary>
        /// 游戏数据实体
        /// </summary>
        public Args.GameDataArgs GameDataArgs { get; set; }
        /// <summary>
        /// 属性数据实体
        /// </summary>
        public Args.PropertyArgs PropertyArgs { get; set; }
        /// <summary>
        /// 关系数据实体
        /// </summary>
        public Args.RelationArgs RelationArgs { get; set; }
        /// <summary>
        /// 道具数据实体
        /// </summary>
        public Args.PropArgs PropArgs { get; set; }
        /// <summary>
        /// 立绘参数实体
        /// </summary>
        public Args.PortraitArgs PortraitArgs { get; set; }
        /// <summary>
        /// 宗门权限实体
        /// </summary>
        public Args.SchoolArgs SchoolArgs { get; set; }
        /// <summary>
        /// 武学参数实体
        /// </summary>
        public Args.MartialArgs MartialArgs { get; set; }
        /// <summary>
        /// 转职参数实体
        /// </summary>
        public Args.TransferUnitArgs TransferUnitArgs { get; set; }
        /// <summary>
        /// 消息控制器
        /// </summary>
        public MsgData() { }
        /// <summary>
        /// 消息控制器
        /// </summary>
        public MsgData(VersionData version)
        {
            // Only Version is set here. MsgType stays null, while every other constructor sets it,
            // so a receiver reading MsgType must allow for null.
            Version = version;
        }
        /// <summary>
        /// 消息控制器
        /// </summary>
        /// <param name="msgType">消息类型</param>
        public MsgData(MsgType msgType)
        {
            // Carries just a type; every payload property stays null.
            MsgType = msgType;
        }
        /// <summary>
        ///  消息控制器
        /// </summary>
        /// <param name="msgType">消息类型</param>
        /// <param name="uuid">UUID</param>
        public MsgData(MsgType msgType, string uuid)
        {
            // UUID travels on the envelope with no payload object.
            MsgType = msgType;
            UUID = uuid;
        }

        /// <summary>
        ///  消息控制器
        /// </summary>
        /// <param name="msgType">消息类型</param>
        /// <param name="uuid">UUID</param>
        /// <param name="skillType">类型</param>
        /// <param name="skillID">技能ID</param>
        public MsgData(MsgType msgType, string uuid, int skillType, int skillID)
        {
            // SkillType and SkillID sit on the envelope itself rather than in a payload object.
            MsgType = msgType;
            UUID = uuid;
            SkillType = skillType;
            SkillID = skillID;
        }
        /// <summary>
        /// 异常消息控制器
        /// </summary>
        /// <param name="type">消息类型</param>
        /// <param name="args">异常消息实体</param>
        public MsgData(MsgType type, ServerException args)
        {
            // Each typed constructor from here on sets MsgType and exactly one payload. The other
            // payloads stay null and are still serialized as null under default settings.
            MsgType = type;
            Exception = args;
        }
        /// <summary>
        /// 配置消息控制器
        /// </summary>
        /// <param name="type">消息类型</param>
        /// <param name="args">配置数据实体</param>
        public MsgData(MsgType type, Args.ConfArgs args)
        {
            // The payload's static type picks the overload. A bare null argument matches several
            // of them and will not compile, so it needs a cast.
            MsgType = type;
            ConfArgs = args;
        }
        /// <summary>
        /// 游戏消息控制器
        /// </summary>
        /// <param name="type">消息类型</param>
        /// <param name="args">游戏数据实体</param>
        public MsgData(MsgType type, Args.GameDataArgs args)
        {
            MsgType = type;
            GameDataArgs = args;
        }
        /// <summary>
        /// 属性消息控制器
        /// </summary>
        /// <param name="type">消息类型</param>
        /// <param name="args">属性数据实体</param>
        public MsgData(MsgType type, Args.PropertyArgs args)
        {
            MsgType = type;
            PropertyArgs = args;
        }
        /// <summary>
        /// 关系消息控制器
        /// </summary>
        /// <param name="type">消息类型</param>
        /// <param name="args">关系数据实体</param>
        public MsgData(MsgType type, Args.RelationArgs args)
        {
            MsgType = type;
            RelationArgs = args;
        }
        /// <summary>
        /// 道具消息控制器
        /// </summary>
        /// <param name="type">消息类型</param>
        /// <param name="args">道具数据实体</param>
        public MsgData(MsgType type, Args.PropArgs args)
        {
            MsgType = type;
            PropArgs = args;
        }
        /// <summary>
        /// 立绘数据控制器
        /// </summary>
        /// <param name="type">消息类型</param>
        /// <param name="args">立绘数据实体</param>
        public MsgData(MsgType type, Args.PortraitArgs args)
        {
            MsgType = type;
            PortraitArgs = args;
        }
        /// <summary>
        /// 宗门控制器
        /// </summary>
        /// <param name="type">消息类型</param>
        /// <param name="args">宗门数据实体</param>
        public MsgData(MsgType type, Args.SchoolArgs args)
        {
            MsgType = type;
            SchoolArgs = args;
        }
        /// <summary>
        /// 武学控制器
        /// </summary>
        /// <param name="type">消息类型</param>
        /// <param name="args">武学数据实体</param>
        public MsgData(MsgType type, Args.MartialArgs args)
        {
            MsgType = type;
            MartialArgs = args;
        }
        /// <summary>
        /// 转职控制器
        /// </summary>
        /// <param name="type">消息类型</param>
        /// <param name="args">转职数据实体</param>
        public MsgData(MsgType type, Args.TransferUnitArgs args)
        {
            MsgType = type;
            TransferUnitArgs = args;
        }
    }
}

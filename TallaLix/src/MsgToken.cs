namespace TallaLix
{
    /// <summary>
    /// 消息令牌
    /// 将消息类型转为令牌
    /// </summary>
    public class MsgToken
    {
        /// <summary>
        /// 异常消息
        /// </summary>
        public const int MSG_EXCEPTION = 0;
        /// <summary>
        /// 初始化配置数据
        /// </summary>
        public const int MSG_INIT_CONFDATA = 1;
        /// <summary>
        /// 获取全体数据
        /// </summary>
        public const int MSG_GET_ALLUNITANDSCHOOL = 2;
        /// <summary>
        /// 获取人物数据
        /// </summary>
        public const int MSG_GET_UNIT = 3;
        /// <summary>
        /// 获取宗门数据
        /// </summary>
        public const int MSG_GET_SCHOOL = 4;
        /// <summary>
        /// 修改人物数据
        /// </summary>
        public const int MSG_UPDATE_UNIT = 5;
        /// <summary>
        /// 修改宗门数据
        /// </summary>
        public const int MSG_UPDATE_SCHOOL = 6;
        /// <summary>
        /// 获取功法当前层的效果
        /// </summary>
        public const int MSG_GET_SKILLEFFECT = 7;
        /// <summary>
        /// 读取缓存人物返回
        /// </summary>
        public const int MSG_GET_CACHEUNIT = 8;
        /// <summary>
        /// 调整天命(增量加减法)
        /// </summary>
        public const int MSG_PROPERTY_ADD_BORNLUCK = 100;
        /// <summary>
        /// 调整机缘(增量加减法)
        /// </summary>
        public const int MSG_PROPERTY_ADD_FATELUCK = 101;
        /// <summary>
        /// 调整道心(增量加减法)
        /// </summary>
        public const int MSG_PROPERTY_ADD_TAOISTHEART = 102;
        /// <summary>
        /// 调整身后名(增量加减法)
        /// </summary>
        public const int MSG_PROPERTY_ADD_AFTERLUCK = 103;
        /// <summary>
        /// 天命替换
        /// </summary>
        public const int MSG_PROPERTY_REPLACE_BORNLUCK = 104;
        /// <summary>
        /// 机缘替换
        /// </summary>
        public const int MSG_PROPERTY_REPLACE_FATELUCK = 105;
        /// <summary>
        /// 道心替换
        /// </summary>
        public const int MSG_PROPERTY_REPLACE_TAOISTHEART = 106;
        /// <summary>
        /// 身后名替换
        /// </summary>
        public const int MSG_PROPERTY_REPLACE_AFTERLUCK = 107;
        /// <summary>
        /// 删除天命ID
        /// </summary>
        public const int MSG_PROPERTY_DEL_BORNLUCK = 108;
        /// <summary>
        /// 删除机缘ID
        /// </summary>
        public const int MSG_PROPERTY_DEL_FATELUCK = 109;
        /// <summary>
        /// 删除道心ID
        /// </summary>
        public const int MSG_PROPERTY_DEL_TAOISTHEART = 110;
        /// <summary>
        /// 删除身后名ID
        /// </summary>
        public const int MSG_PROPERTY_DEL_AFTERLUCK = 111;
        /// <summary>
        /// 移动力
        /// </summary>
        public const int MSG_PROPERTY_MOVEPOINT = 112;
        /// <summary>
        /// 默认野性
        /// </summary>
        public const int MSG_PROPERTY_FIELD = 113;
        /// <summary>
        /// 应用修改
        /// </summary>
        public const int MSG_PROPERTY_APPLY = 114;
        /// <summary>
        /// 玩家突破板子
        /// </summary>
        public const int MSG_PROPERTY_PLAYERUPGRADE = 115;
        /// <summary>
        /// 玩家转世板子
        /// </summary>
        public const int MSG_PROPERTY_REBORN = 116;
        /// <summary>
        /// 添加子嗣
        /// </summary>
        public const int MSG_RELATION_ADD_CHILDREN = 200;
        /// <summary>
        /// 添加隐秘子嗣
        /// </summary>
        public const int MSG_RELATION_ADD_PRIVATECHILDREN = 201;
        /// <summary>
        /// 添加兄弟(同母异父)
        /// </summary>
        public const int MSG_RELATION_ADD_BROTHER = 202;
        /// <summary>
        /// 添加父母(反向)
        /// </summary>
        public const int MSG_RELATION_ADD_PARENTBACK = 203;
        /// <summary>
        /// 添加子嗣(反向)
        /// </summary>
        public const int MSG_RELATION_ADD_CHILDRENBACK = 204;
        /// <summary>
        /// 添加兄弟(反向)
        /// </summary>
        public const int MSG_RELATION_ADD_BROTHERBACK = 205;
        /// <summary>
        /// 添加眷侣
        /// </summary>
        public const int MSG_RELATION_ADD_LOVER = 206;
        /// <summary>
        /// 添加师傅
        /// </summary>
        public const int MSG_RELATION_ADD_MASTER = 207;
        /// <summary>
        /// 添加弟子
        /// </summary>
        public const int MSG_RELATION_ADD_STUDENT = 208;
        /// <summary>
        /// 添加其他关系
        /// </summary>
        public const int MSG_RELATION_ADD_RELATION = 209;

        /// <summary>
        /// 移除父母(单向)
        /// </summary>
        public const int MSG_RELATION_DEL_PARENT = 210;
        /// <summary>
        /// 移除子嗣(单向)
        /// </summary>
        public const int MSG_RELATION_DEL_CHILDREN = 211;
        /// <summary>
        /// 移除隐秘子嗣(单向)
        /// </summary>
        public const int MSG_RELATION_DEL_PRIVATECHILDREN = 212;
        /// <summary>
        /// 移除兄弟(单向)
        /// </summary>
        public const int MSG_RELATION_DEL_BROTHER = 213;
        /// <summary>
        /// 移除父母(反向)
        /// </summary>
        public const int MSG_RELATION_DEL_PARENTBACK = 214;
        /// <summary>
        /// 移除子嗣(反向)
        /// </summary>
        public const int MSG_RELATION_DEL_CHILDRENBACK = 215;
        /// <summary>
        /// 移除兄弟(反向)
        /// </summary>
        public const int MSG_RELATION_DEL_BROTHERBACK = 216;
        /// <summary>
        /// 移除婚约(双向)
        /// </summary>
        public const int MSG_RELATION_DEL_MARRIED = 217;
        /// <summary>
        /// 移除眷侣(双向)
        /// </summary>
        public const int MSG_RELATION_DEL_LOVER = 218;
        /// <summary>
        /// 移除师徒(双向)
        /// </summary>
        public const int MSG_RELATION_DEL_MASTER = 219;
        /// <summary>
        /// 移除弟子(双向)
        /// </summary>
        public const int MSG_RELATION_DEL_STUDENT = 220;
        /// <summary>
        /// 移除其他关系
        /// </summary>
        public const int MSG_RELATION_DEL_RELATION = 221;

        /// <summary>
        /// 转换父母
        /// </summary>
        public const int MSG_RELATION_REPLACE_PARENT = 222;
        /// <summary>
        /// 转换婚约
        /// </summary>
        public const int MSG_RELATION_REPLACE_MARRIED = 223;

        /// <summary>
        /// 恋人变兄妹
        /// </summary>
        public const int MSG_RELATION_LOVERTOBROTHER = 224;
        /// <summary>
        /// 思念保存
        /// </summary>
        public const int MSG_RELATION_SAVEINTIM = 225;
        /// <summary>
        /// 添加道具
        /// </summary>
        public const int MSG_PROP_ADD_PROP = 300;
        /// <summary>
        /// 修改书籍
        /// </summary>
        public const int MSG_PROP_ADD_UPGRADEPROP = 301;
        /// <summary>
        /// 修改道魂
        /// </summary>
        public const int MSG_PROP_ADD_DAOHUN = 302;
        /// <summary>
        /// 添加化神之器
        /// </summary>
        public const int MSG_PROP_ADD_HUASHENZHIQI = 303;
        /// <summary>
        /// 装备武学
        /// </summary>
        public const int MSG_PROP_EQUIP_PROP = 304;
        /// <summary>
        /// 解除装备
        /// </summary>
        public const int MSG_PROP_UNEQUIP_PROP = 305;
        /// <summary>
        /// 学习全部书籍
        /// </summary>
        public const int MSG_PROP_STUDYALLBOOK = 306;
        /// <summary>
        /// 移除道具
        /// </summary>
        public const int MSG_PROP_DEL_SELECTEDPROP = 307;
        /// <summary>
        /// 清除全部道具
        /// </summary>
        public const int MSG_PROP_DEL_CLEARALLPROP = 308;
        /// <summary>
        /// 修改数量
        /// </summary>
        public const int MSG_PROP_CHANGED_NUM = 309;
        /// <summary>
        /// 装配装备
        /// </summary>
        public const int MSG_PROP_EQUIPEQUIP_PROP = 310;
        /// <summary>
        /// 卸载装备
        /// </summary>
        public const int MSG_PROP_UNEQUIPEQUIP_PROP = 311;
        /// <summary>
        /// 添加法宝
        /// </summary>
        public const int MSG_PROP_ADD_ARTIFACT = 312;
        /// <summary>
        /// 添加魔道功法
        /// </summary>
        public const int MSG_PROP_ADD_DEVILDEMON = 313;
        /// <summary>
        /// 保存立绘
        /// </summary>
        public const int MSG_PORTRAIT_SAVE = 400;
        /// <summary>
        /// 修改宗门数据
        /// </summary>
        public const int MSG_SCHOOL_SAVE_PROPERTY = 500;
        /// <summary>
        /// 添加部门数据
        /// </summary>
        public const int MSG_SCHOOL_ADD_DEPARTMENTTYPE = 501;
        /// <summary>
        /// 移除宗门人物
        /// </summary>
        public const int MSG_SCHOOL_DEL_SCHOOLUNIT = 502;
        /// <summary>
        /// 转换宗门职位
        /// </summary>
        public const int MSG_SCHOOL_CHANGED_BASTYPE = 503;
        /// <summary>
        /// 复活宗门人物
        /// </summary>
        public const int MSG_SCHOOL_REVIVE_SCHOOLUNIT = 504;
        /// <summary>
        /// 宗门金钱上增减
        /// </summary>
        public const int MSG_SCHOOL_GIVE_MONEY = 505;
        /// <summary>
        /// 同阵营全设为友好
        /// </summary>
        public const int MSG_SCHOOL_ALLFRIEND = 506;
        /// <summary>
        /// 宗门人物设为传记人物
        /// </summary>
        public const int MSG_SCHOOL_ALLHERO = 507;
        /// <summary>
        /// 装备武学
        /// </summary>
        public const int MSG_MARTIAL_EQUIP = 600;
        /// <summary>
        /// 卸下武学
        /// </summary>
        public const int MSG_MARTIAL_UNEQUIP = 601;
        /// <summary>
        /// 添加武学
        /// </summary>
        public const int MSG_MARTIAL_ADD = 602;
        /// <summary>
        /// 替换武学
        /// </summary>
        public const int MSG_MARTIAL_CHANGED = 603;
        /// <summary>
        /// 删除武学
        /// </summary>
        public const int MSG_MARTIAL_DEL = 604;
        /// <summary>
        /// 删除全部
        /// </summary>
        public const int MSG_MARTIAL_DEL_ALL = 605;
        /// <summary>
        /// 删除已卸下
        /// </summary>
        public const int MSG_MARTIAL_DEL_UNEQUIP = 606;
        /// <summary>
        /// 武学激活
        /// </summary>
        public const int MSG_MARTIAL_ACTIVATION = 607;
        /// <summary>
        /// 武学全部激活
        /// </summary>
        public const int MSG_MARTIAL_ACTIVATION_ALL = 608;
        /// <summary>
        /// 出招
        /// </summary>
        public const int MSG_MARTIAL_PUSH = 609;
        /// <summary>
        /// 内存转武学
        /// </summary>
        public const int MSG_MARTIAL_INPUT = 610;
        /// <summary>
        /// 武学转内存
        /// </summary>
        public const int MSG_MARTIAL_OUTPUT = 611;
        /// <summary>
        /// 转职数据初始化
        /// </summary>
        public const int MSG_TRANSFER_START = 700;
    }
}

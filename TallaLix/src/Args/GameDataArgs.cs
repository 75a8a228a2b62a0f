using System.Collections.ObjectModel;

namespace TallaLix.Args
{
    /// <summary>
    /// 游戏数据参数实体
    /// </summary>
    public class GameDataArgs
    {
        /// <summary>
        /// Single-record fields and whole-list fields share this type. A message fills only those
        /// it needs and leaves the rest null.
        /// </summary>
        public UnitData UnitData { get; set; }
        /// <summary>
        /// 学校数据
        /// </summary>
        public SchoolData SchoolData { get; set; }
        /// <summary>
        /// One CacheData record, unlike the CacheDatas list on ConfArgs.
        /// </summary>
        public CacheData CacheData { get; set; }
        /// <summary>
        /// 全部人物
        /// </summary>
        public ObservableCollection<Unit> Units { get; set; }
        /// <summary>
        /// 全部宗门
        /// </summary>

        public ObservableCollection<School> Schools { get; set; }
        /// <summary>
        /// 需要更新的人物
        /// </summary>
        public ObservableCollection<Unit> UpdateUnit { get; set; }
        /// <summary>
        /// 需要更新的宗门
        /// </summary>

        public ObservableCollection<School> UpdateSchool { get; set; }
        /// <summary>
        /// 获取技能效果
        /// </summary>
        public ObservableCollection<SkillEffect> SkillEffects { get; set; }
        /// <summary>
        /// 获取数据
        /// </summary>
        public GameDataArgs()
        { }
    }
}

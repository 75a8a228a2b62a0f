/*
 * Holds the configuration tables that travel in MsgData.ConfArgs, so they are serialized with the
 * rest of a message by DataTool's Newtonsoft calls. Each table is a settable ObservableCollection,
 * and the empty constructor leaves every one null until a sender fills it or the JSON reader sets
 * it.
 */
using System.Collections.ObjectModel;


namespace TallaLix.Args
{
    /// <summary>
    /// 配置数据参数实体
    /// </summary>
    public class ConfArgs
    {
        public ObservableCollection<Appellation> Appellations { get; set; }
        /// <summary>
        /// SchoolLucks and Lucks share the Luck type, so which list an entry belongs to is decided
        /// only by the property it sits in.
        /// </summary>
        public ObservableCollection<Luck> SchoolLucks { get; set; }
        public ObservableCollection<Luck> Lucks { get; set; }
        /// <summary>
        /// Grades and GradeLevels likewise both hold Grade items, each carrying an ID, a name and a
        /// Level.
        /// </summary>
        public ObservableCollection<Grade> Grades { get; set; }
        public ObservableCollection<Grade> GradeLevels { get; set; }
        public ObservableCollection<SchoolSloganItem> SchoolSloganItems { get; set; }
        public ObservableCollection<DressData> DressDatas { get; set; }
        public ObservableCollection<Field> Fields { get; set; }
        public ObservableCollection<Elder> Elders { get; set; }
        public ObservableCollection<TaoistSeed> TaoistSeeds { get; set; }
        public ObservableCollection<Hobby> Hobbies { get; set; }
        public ObservableCollection<Character> Characters { get; set; }
        public ObservableCollection<Prop> Props { get; set; }
        public ObservableCollection<PropType> PropTypes { get; set; }
        public ObservableCollection<SkillInfo> SkillInfos { get; set; }
        public ObservableCollection<SkillType> SkillTypes { get; set; }
        public ObservableCollection<AbilityInfo> AbilityInfos { get; set; }
        public ObservableCollection<AbilitySuitInfo> AbilitySuitInfos { get; set; }
        public ObservableCollection<StepInfo> StepInfos { get; set; }
        public ObservableCollection<SkillEffect> SkillEffects { get; set; }
        public ObservableCollection<SkillGroup> SkillGroups{ get; set; }
        public ObservableCollection<CacheData> CacheDatas { get; set; }
        /// <summary>
        /// Wingmans, WingmanEffects and WingmanFixValues link together through the WingmanID
        /// carried by each effect and each fixed value.
        /// </summary>
        public ObservableCollection<Wingman> Wingmans{ get; set; }
        /// <summary>
        /// 对最后结果的补充
        /// </summary>
        public ObservableCollection<WingmanEffect> WingmanEffects { get; set; }
        /// <summary>
        /// 对最后结果的固定加成
        /// </summary>
        public ObservableCollection<WingmanFixValue> WingmanFixValues { get; set; }
        /// <summary>
        /// 主要是为了初始化的
        /// 只做初始化与返回
        /// </summary>
        public ObservableCollection<Artifact> Artifacts { get; set; }
        /// <summary>
        /// 主要是为了初始化的
        /// 只做初始化与返回
        /// </summary>
        public ObservableCollection<DevilDemon> DevilDemons { get; set; }
        /// <summary>
        /// 初始化数据
        /// </summary>
        public ConfArgs() { }
    }
}

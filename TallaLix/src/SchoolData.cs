/*
 * Holds the state of one faction for display and editing: money, stability, reputation and other
 * counters, its stand, four slogan-item slots, a Luck held as SchoolFate, lists of living and dead
 * member units, and twelve per-type flags. Each property keeps a private field and, on set, stores
 * the value and then calls OnPropertyChanged with its own name; no setter checks ranges or
 * compares with the old value. The constructors either forward their arguments to School or do
 * nothing, so every field declared here starts at its default until assigned. SchoolSloganItem and
 * SchoolStand are the item types those slots hold.
 */
using System.Collections.ObjectModel;
using Newtonsoft.Json;

namespace TallaLix
{
    /// <summary>
    /// 党派数据
    /// </summary>
    public class SchoolData : School
    {
        /// <summary>
        /// 固定名称(固定生成，不会存档)
        /// </summary>
        private string fixName;

        /// <summary>
        /// 固定名称(固定生成，不会存档)
        /// </summary>
        private string fixAreaName;

        /// <summary>
        /// 经济
        /// </summary>
        private long money;

        /// <summary>
        /// 安定度
        /// </summary>
        private int safety;

        /// <summary>
        /// 声誉
        /// </summary>
        private int reputation;

        /// <summary>
        /// 门徒数量
        /// </summary>
        private int totalMember;

        /// <summary>
        /// 繁荣度
        /// </summary>
        private int prosperous;

        /// <summary>
        /// 医疗度
        /// </summary>
        private int medicina;

        /// <summary>
        /// 采矿度
        /// </summary>
        private int mine;

        /// <summary>
        /// 忠诚度
        /// </summary>
        private int loyal;

        /// <summary>
        /// 党派立场
        /// </summary>
        private SchoolStand stand;

        /// <summary>
        /// 党派宣言选项1程度类型
        /// </summary>
        private SchoolSloganItem schoolSloganItem1Type1;

        /// <summary>
        /// 党派宣言选项1词条类型
        /// </summary>
        private SchoolSloganItem schoolSloganItem1Type2;

        /// <summary>
        /// 党派宣言选项2程度类型
        /// </summary>
        private SchoolSloganItem schoolSloganItem2Type1;

        /// <summary>
        /// 党派宣言选项2词条类型
        /// </summary>
        private SchoolSloganItem schoolSloganItem2Type2;

        /// <summary>
        /// 党派格言
        /// </summary>
        private Luck schoolFate;

        /// <summary>
        /// 门生unit
        /// </summary>
        private ObservableCollection<Unit> schoolUnit;

        /// <summary>
        /// 已故门生unit
        /// </summary>
        private ObservableCollection<Unit> dieUnit;

        /// <summary>
        /// 刀剑类型成绩上限
        /// </summary>
        private bool isBasBlade;

        /// <summary>
        /// 枪棒类型成绩上限
        /// </summary>
        private bool isBasSpear;

        /// <summary>
        /// 剑类型成绩上限
        /// </summary>
        private bool isBasSword;

        /// <summary>
        /// 拳类型成绩上限
        /// </summary>
        private bool isBasFist;

        /// <summary>
        /// 掌类型成绩上限
        /// </summary>
        private bool isBasPalm;

        /// <summary>
        /// 指类型成绩上限
        /// </summary>
        private bool isBasFinger;

        /// <summary>
        /// 火类型成绩上限
        /// </summary>
        private bool isBasFire;

        /// <summary>
        /// 风类型成绩上限
        /// </summary>
        private bool isBasWind;

        /// <summary>
        /// 雷类型成绩上限
        /// </summary>
        private bool isBasThunder;

        /// <summary>
        /// 冰类型成绩上限
        /// </summary>
        private bool isBasFroze;

        /// <summary>
        /// 木类型成绩上限
        /// </summary>
        private bool isBasWood;

        /// <summary>
        /// 土类型成绩上限
        /// </summary>
        private bool isBasEarth;

        /// <summary>
        /// 固定名称(固定生成，不会存档)
        /// </summary>
        public string FixName
        {
            get
            {
                // Returned as stored, with no derivation; nothing in this class fills it, so it
                // reads null until a caller sets it.
                return this.fixName;
            }

            set
            {
                // The value is stored before OnPropertyChanged runs, so any handler reading
                // FixName during the notification already gets the new string; every setter in
                // this file keeps that store-then-notify order.
                this.fixName = value;
                this.OnPropertyChanged("FixName");
            }
        }

        /// <summary>
        /// 固定名称(固定生成，不会存档)
        /// </summary>
        public string FixAreaName
        {
            get
            {
                return this.fixAreaName;
            }

            set
            {
                // FixAreaName has its own field; changing it neither updates nor notifies FixName,
                // and the reverse holds too.
                this.fixAreaName = value;
                this.OnPropertyChanged("FixAreaName");
            }
        }

        /// <summary>
        /// 经济
        /// </summary>
        public long Money
        {
            get
            {
                return this.money;
            }

            set
            {
                // Money is a long, unlike the int counters below, so it holds values past
                // 2,147,483,647 without wrapping; there is no lower bound, so a negative balance
                // is stored as given.
                this.money = value;
                this.OnPropertyChanged("Money");
            }
        }

        /// <summary>
        /// 安定度
        /// </summary>
        public int Safety
        {
            get
            {
                return this.safety;
            }

            set
            {
                // Safety takes any int; nothing here clamps it, so a caller that needs bounds has
                // to apply them before assigning.
                this.safety = value;
                this.OnPropertyChanged("Safety");
            }
        }

        /// <summary>
        /// 声誉
        /// </summary>
        public int Reputation
        {
            get
            {
                return this.reputation;
            }

            set
            {
                // Assigning the same reputation again still calls OnPropertyChanged, since the
                // setter makes no comparison.
                this.reputation = value;
                this.OnPropertyChanged("Reputation");
            }
        }

        /// <summary>
        /// 门徒数量
        /// </summary>
        public int TotalMember
        {
            get
            {
                return this.totalMember;
            }

            set
            {
                // TotalMember is a stored number, not a count taken from SchoolUnit: adding or
                // removing units in that collection leaves it unchanged, so code that changes
                // membership must update both.
                this.totalMember = value;
                this.OnPropertyChanged("TotalMember");
            }
        }

        /// <summary>
        /// 繁荣度
        /// </summary>
        public int Prosperous
        {
            get
            {
                return this.prosperous;
            }

            set
            {
                // Prosperous, Medicina and Mine are plain stored numbers; nothing here derives one
                // from another or from Money.
                this.prosperous = value;
                this.OnPropertyChanged("Prosperous");
            }
        }

        /// <summary>
        /// 医疗度
        /// </summary>
        public int Medicina
        {
            get
            {
                return this.medicina;
            }

            set
            {
                this.medicina = value;
                this.OnPropertyChanged("Medicina");
            }
        }

        /// <summary>
        /// 采矿度
        /// </summary>
        public int Mine
        {
            get
            {
                return this.mine;
            }

            set
            {
                this.mine = value;
                this.OnPropertyChanged("Mine");
            }
        }

        /// <summary>
        /// 忠诚度
        /// </summary>
        public int Loyal
        {
            get
            {
                return this.loyal;
            }

            set
            {
                // Like the other counters, Loyal is 0 after any constructor here and changes only
                // through this setter.
                this.loyal = value;
                this.OnPropertyChanged("Loyal");
            }
        }

        /// <summary>
        /// 党派立场
        /// </summary>
        public SchoolStand Stand
        {
            get
            {
                return this.stand;
            }

            set
            {
                // Stand keeps the reference to the SchoolStand passed in, not a copy, so later
                // changes to that object show through this faction as well.
                this.stand = value;
                this.OnPropertyChanged("Stand");
            }
        }

        /// <summary>
        /// 党派宣言选项1程度类型
        /// </summary>
        public SchoolSloganItem SchoolSloganItem1Type1
        {
            get
            {
                return this.schoolSloganItem1Type1;
            }

            set
            {
                // The four slogan slots are independent fields; nothing checks that an option's
                // Type1 and Type2 items match each other or differ from the other option's, so any
                // SchoolSloganItem, or null, is accepted.
                this.schoolSloganItem1Type1 = value;
                this.OnPropertyChanged("SchoolSloganItem1Type1");
            }
        }

        /// <summary>
        /// 党派宣言选项1词条类型
        /// </summary>
        public SchoolSloganItem SchoolSloganItem1Type2
        {
            get
            {
                return this.schoolSloganItem1Type2;
            }

            set
            {
                this.schoolSloganItem1Type2 = value;
                this.OnPropertyChanged("SchoolSloganItem1Type2");
            }
        }

        /// <summary>
        /// 党派宣言选项2程度类型
        /// </summary>
        public SchoolSloganItem SchoolSloganItem2Type1
        {
            get
            {
                return this.schoolSloganItem2Type1;
            }

            set
            {
                this.schoolSloganItem2Type1 = value;
                this.OnPropertyChanged("SchoolSloganItem2Type1");
            }
        }

        /// <summary>
        /// 党派宣言选项2词条类型
        /// </summary>
        public SchoolSloganItem SchoolSloganItem2Type2
        {
            get
            {
                return this.schoolSloganItem2Type2;
            }

            set
            {
                this.schoolSloganItem2Type2 = value;
                this.OnPropertyChanged("SchoolSloganItem2Type2");
            }
        }

        /// <summary>
        /// 党派格言
        /// </summary>
        public Luck SchoolFate
        {
            get
            {
                return this.schoolFate;
            }

            set
            {
                // SchoolFate holds the given Luck by reference; to give the faction its own
                // instance, assign a copy made with Luck's copy constructor.
                this.schoolFate = value;
                this.OnPropertyChanged("SchoolFate");
            }
        }

        /// <summary>
        /// 门生unit
        /// </summary>
        public ObservableCollection<Unit> SchoolUnit
        {
            get
            {
                return this.schoolUnit;
            }

            set
            {
                // The notification fires only when a whole new collection is assigned; Add, Remove
                // or Clear on the existing ObservableCollection do not pass through this setter
                // and are reported by the collection's own CollectionChanged event instead.
                this.schoolUnit = value;
                this.OnPropertyChanged("SchoolUnit");
            }
        }

        /// <summary>
        /// 已故门生unit
        /// </summary>
        public ObservableCollection<Unit> DieUnit
        {
            get
            {
                return this.dieUnit;
            }

            set
            {
                // DieUnit is a separate collection from SchoolUnit; nothing here moves a unit
                // between them, so moving one takes a removal from one list and an add to the
                // other as two separate steps.
                this.dieUnit = value;
                this.OnPropertyChanged("DieUnit");
            }
        }

        /// <summary>
        /// 刀剑类型成绩上限
        /// </summary>
        public bool IsBasBlade
        {
            get
            {
                return this.isBasBlade;
            }

            set
            {
                // Each of the twelve IsBas flags is an independent bool that starts false; setting
                // one has no effect on the others.
                this.isBasBlade = value;
                this.OnPropertyChanged("IsBasBlade");
            }
        }

        /// <summary>
        /// 枪棒类型成绩上限
        /// </summary>
        public bool IsBasSpear
        {
            get
            {
                return this.isBasSpear;
            }

            set
            {
                this.isBasSpear = value;
                this.OnPropertyChanged("IsBasSpear");
            }
        }

        /// <summary>
        /// 剑类型成绩上限
        /// </summary>
        public bool IsBasSword
        {
            get
            {
                return this.isBasSword;
            }

            set
            {
                this.isBasSword = value;
                this.OnPropertyChanged("IsBasSword");
            }
        }

        /// <summary>
        /// 拳类型成绩上限
        /// </summary>
        public bool IsBasFist
        {
            get
            {
                return this.isBasFist;
            }

            set
            {
                this.isBasFist = value;
                this.OnPropertyChanged("IsBasFist");
            }
        }

        /// <summary>
        /// 掌类型成绩上限
        /// </summary>
        public bool IsBasPalm
        {
            get
            {
                return this.isBasPalm;
            }

            set
            {
                this.isBasPalm = value;
                this.OnPropertyChanged("IsBasPalm");
            }
        }

        /// <summary>
        /// 指类型成绩上限
        /// </summary>
        public bool IsBasFinger
        {
            get
            {
                return this.isBasFinger;
            }

            set
            {
                this.isBasFinger = value;
                this.OnPropertyChanged("IsBasFinger");
            }
        }

        /// <summary>
        /// 火类型成绩上限
        /// </summary>
        public bool IsBasFire
        {
            get
            {
                return this.isBasFire;
            }

            set
            {
                this.isBasFire = value;
                this.OnPropertyChanged("IsBasFire");
            }
        }

        /// <summary>
        /// 风类型成绩上限
        /// </summary>
        public bool IsBasWind
        {
            get
            {
                return this.isBasWind;
            }

            set
            {
                this.isBasWind = value;
                this.OnPropertyChanged("IsBasWind");
            }
        }

        /// <summary>
        /// 雷类型成绩上限
        /// </summary>
        public bool IsBasThunder
        {
            get
            {
                return this.isBasThunder;
            }

            set
            {
                this.isBasThunder = value;
                this.OnPropertyChanged("IsBasThunder");
            }
        }

        /// <summary>
        /// 冰类型成绩上限
        /// </summary>
        public bool IsBasFroze
        {
            get
            {
                return this.isBasFroze;
            }

            set
            {
                this.isBasFroze = value;
                this.OnPropertyChanged("IsBasFroze");
            }
        }

        /// <summary>
        /// 木类型成绩上限
        /// </summary>
        public bool IsBasWood
        {
            get
            {
                return this.isBasWood;
            }

            set
            {
                this.isBasWood = value;
                this.OnPropertyChanged("IsBasWood");
            }
        }

        /// <summary>
        /// 土类型成绩上限
        /// </summary>
        public bool IsBasEarth
        {
            get
            {
                return this.isBasEarth;
            }

            set
            {
                this.isBasEarth = value;
                this.OnPropertyChanged("IsBasEarth");
            }
        }

        /// <summary>
        /// 党派数据
        /// </summary>
        /// <param name="uuid">实例ID</param>
        /// <param name="name">名称</param>
        /// <param name="postName">头领 unit uuid</param>
        /// <param name="isMain">是否为掌门 unit uuid</param>
        public SchoolData(string uuid, string name, string postName, bool isMain) : base(uuid, name, postName, isMain)
        {
        }

        /// <summary>
        /// 党派数据
        /// </summary>
        /// <param name="uuid">实例ID</param>
        /// <param name="name">名称</param>
        /// <param name="isMain">是否为掌门 unit uuid</param>
        public SchoolData(string uuid, string name, bool isMain) : base(uuid, name, isMain)
        {
        }

        /// <summary>
        /// Leaves every field declared here at its default (null references, zero counters, false
        /// flags) and calls School's parameterless constructor implicitly.
        /// </summary>
        public SchoolData()
        {
        }
    }

    /// <summary>
    /// 党派宣言选项
    /// </summary>
    public class SchoolSloganItem : Data
    {
        /// <summary>
        /// 类型
        /// </summary>
        private int type;

        /// <summary>
        /// 正负面
        /// </summary>
        private bool isEffect;

        /// <summary>
        /// 倾向
        /// </summary>
        private bool isPunish;

        /// <summary>
        /// 类型
        /// </summary>
        public int Type
        {
            get
            {
                return this.type;
            }

            set
            {
                this.type = value;
                this.OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// 正负面
        /// </summary>
        public bool IsEffect
        {
            get
            {
                return this.isEffect;
            }

            set
            {
                // IsEffect and IsPunish are two separate bools with no rule linking them, so all
                // four combinations can be set.
                this.isEffect = value;
                this.OnPropertyChanged("IsEffect");
            }
        }

        /// <summary>
        /// 倾向
        /// </summary>
        public bool IsPunish
        {
            get
            {
                return this.isPunish;
            }

            set
            {
                this.isPunish = value;
                this.OnPropertyChanged("IsPunish");
            }
        }

        /// <summary>
        /// Name2 is a display string rebuilt from ID and Name on every read, and its setter writes
        /// Name.
        /// </summary>
        public string Name2
        {
            get
            {
                // IsNullOrEmpty covers both a missing and an empty name, so either case falls back
                // to the bare ID.
                if (string.IsNullOrEmpty(this.Name))
                {
                    // For example, ID 7 with a null or empty Name gives "7".
                    return ID.ToString();
                }
                else
                {
                    // With a name present, the two parts are joined by a full-width colon, so ID 7
                    // and Name "X" give "7：X".
                    return string.Format("{0}：{1}", ID, Name);
                }
            }

            set
            {
                // The setter stores the given text as Name, not as the whole display string:
                // assigning "7：X" to an item with ID 7 makes Name2 read back "7：7：X".
                this.Name = value;
                // Notifies under Name2 because the displayed value depends on Name.
                this.OnPropertyChanged("Name2");
            }
        }

        public SchoolSloganItem()
        {
        }

        /// <summary>
        /// The parameter order puts isPunish before isEffect, so a positional call must pass the
        /// IsPunish flag fourth and the IsEffect flag fifth.
        /// </summary>
        public SchoolSloganItem(int id, string name, int type, bool isPunish, bool isEffect) : base(id, name)
        {
            this.Type = type;
            this.IsPunish = isPunish;
            this.IsEffect = isEffect;
        }
    }

    /// <summary>
    /// 党派立场
    /// </summary>
    public class SchoolStand : Data
    {
        /// <summary>
        /// SchoolStand adds no members of its own; it is an ID and name held as the Stand of a
        /// SchoolData.
        /// </summary>
        public SchoolStand(int id, string name) : base(id, name)
        {
        }

        public SchoolStand() 
        {
        }
    }
}

/*
 * Defines the martial-arts data types. AbilityInfo, SkillInfo and StepInfo share one shape
 * (tooltip, int Type, string BasType), AbilitySuitInfo carries a collection of int member IDs, and
 * SkillType is a bare ID and name. MartialData ties these together for one art: it refers to a
 * SkillType, a Grade and an AbilitySuitInfo and keeps eleven SkillEffect slots, each paired by
 * number with an Exp counter. InitEffect fills every slot with an ID-0 placeholder, IsHaveEffect
 * treats ID 0 or null as empty, and SetExp writes experience only into non-empty slots. Every
 * property setter stores its value and then calls OnPropertyChanged with its own name.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace TallaLix
{
    /// <summary>
    /// 功拳
    /// </summary>
    public class AbilityInfo : Data, IToolTipProperty
    {
        /// <summary>
        /// 基础类型
        /// </summary>
        private string basType;

        /// <summary>
        /// 种类
        /// </summary>
        private int type;

        /// <summary>
        /// 介绍Tips
        /// </summary>
        private string toolTip;

        /// <summary>
        /// 介绍Tips
        /// </summary>
        public string ToolTip
        {
            get { return this.toolTip; }
            set
            {
                // Stored before OnPropertyChanged runs, so a handler reading ToolTip during the
                // notification sees the new text; all setters in this file keep that order.
                this.toolTip = value;
                this.OnPropertyChanged("ToolTip");
            }
        }

        /// <summary>
        /// 基础类型
        /// </summary>
        public string BasType
        {
            get { return this.basType; }
            set
            {
                // BasType here is a string, unlike the int BasType on Field; no format is checked,
                // so any string or null is stored.
                this.basType = value;
                this.OnPropertyChanged("BasType");
            }
        }

        /// <summary>
        /// 种类
        /// </summary>
        public int Type
        {
            get { return this.type; }
            set
            {
                this.type = value;
                this.OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// 功拳
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        /// <param name="tip">介绍</param>
        /// <param name="type">种类</param>
        /// <param name="basType">基础类型</param>
        public AbilityInfo(int id, string name, string tip, int type, string basType) : base(id, name)
        {
            // The three assignments go through the public setters, so construction itself calls
            // OnPropertyChanged once per property.
            this.Type = type;
            this.BasType = basType;
            this.ToolTip = tip;
        }

        /// <summary>
        /// Leaves Type at 0 and BasType and ToolTip null.
        /// </summary>
        public AbilityInfo()
        {
        }
    }

    /// <summary>
    /// 武学等级
    /// </summary>
    public class AbilitySuitInfo : Data, IToolTipProperty
    {
        /// <summary>
        /// 种类
        /// </summary>
        private int type;

        /// <summary>
        /// 人物ID
        /// </summary>
        private ObservableCollection<int> member;

        /// <summary>
        /// 介绍Tips
        /// </summary>
        private string toolTip;
        /// <summary>
        /// Sets only ID and Name; Type stays 0 and Member and ToolTip stay null, so code reading
        /// Member must allow for null.
        /// </summary>
        public AbilitySuitInfo(int id, string name) : base(id, name)
        {
        }
        /// <summary>
        /// 介绍Tips
        /// </summary>
        public string ToolTip
        {
            get { return this.toolTip; }
            set
            {
                this.toolTip = value;
                this.OnPropertyChanged("ToolTip");
            }
        }

        /// <summary>
        /// 种类
        /// </summary>
        public int Type
        {
            get { return this.type; }
            set
            {
                this.type = value;
                this.OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// 人物ID
        /// </summary>
        public ObservableCollection<int> Member
        {
            get { return this.member; }
            set
            {
                // Member keeps the caller's collection itself, not a copy, so adding an ID through
                // the original reference changes this object's Member too; the setter fires only
                // when a new collection is assigned, while in-place changes come through the
                // collection's CollectionChanged event.
                this.member = value;
                this.OnPropertyChanged("Member");
            }
        }

        /// <summary>
        /// 武学等级
        /// </summary>
        public AbilitySuitInfo(int id, string name, string tips, int type, ObservableCollection<int> member) : base(id, name)
        {
            this.Type = type;
            this.Member = member;
            this.ToolTip = tips;
        }

        public AbilitySuitInfo()
        {
        }
    }

    /// <summary>
    /// 武学数据
    /// </summary>
    public class MartialData : Data
    {
        /// <summary>
        /// unit序号
        /// </summary>
        private string uuid;

        /// <summary>
        /// 武学等级属性
        /// </summary>
        private AbilitySuitInfo abilitySuitInfo;

        /// <summary>
        /// 是否已装备
        /// </summary>
        private bool isEquip;

        /// <summary>
        /// 武学类型
        /// </summary>
        private SkillType skillType;

        /// <summary>
        /// 等级
        /// </summary>
        private Grade grade;

        /// <summary>
        /// 经验
        /// </summary>
        private int exp;

        /// <summary>
        /// 11个效果项
        /// </summary>
        private SkillEffect skillEffect1, skillEffect2, skillEffect3, skillEffect4, skillEffect5, skillEffect6, skillEffect7, skillEffect8, skillEffect9, skillEffect10, skillEffect11;
        /// <summary>
        /// Exp1 to Exp11 are paired by number with SkillEffect1 to SkillEffect11: SetExp writes
        /// ExpN only when SkillEffectN holds an effect with a non-zero ID.
        /// </summary>
        private int exp1, exp2, exp3, exp4, exp5, exp6, exp7, exp8, exp9, exp10, exp11;

        /// <summary>
        /// Held as one array; the Values setter runs only when a new array is assigned, so writing
        /// to an element such as Values[0] calls no OnPropertyChanged.
        /// </summary>
        private int[] values;

        /// <summary>
        /// unit序号
        /// </summary>
        public string UUID
        {
            // UUID is set only by the full constructor and the copy constructor; the other two
            // constructors leave it null.
            get { return this.uuid; }
            set
            {
                this.uuid = value;
                this.OnPropertyChanged("UUID");
            }
        }

        /// <summary>
        /// 武学等级属性
        /// </summary>
        public AbilitySuitInfo AbilitySuitInfo
        {
            get { return this.abilitySuitInfo; }
            set
            {
                // The AbilitySuitInfo is kept by reference and can be shared by many MartialData
                // objects; the copy constructor shares it too.
                this.abilitySuitInfo = value;
                this.OnPropertyChanged("AbilitySuitInfo");
            }
        }

        /// <summary>
        /// 是否已装备
        /// </summary>
        public bool IsEquip
        {
            get { return this.isEquip; }
            set
            {
                this.isEquip = value;
                this.OnPropertyChanged("IsEquip");
            }
        }

        /// <summary>
        /// 武学类型
        /// </summary>
        public SkillType SkillType
        {
            // Holds a SkillType object, unlike the int SkillType on SkillEffect; the two members
            // share a name but are otherwise unrelated.
            get { return this.skillType; }
            set
            {
                this.skillType = value;
                this.OnPropertyChanged("SkillType");
            }
        }

        /// <summary>
        /// 等级
        /// </summary>
        public Grade Grade
        {
            get { return this.grade; }
            set
            {
                this.grade = value;
                this.OnPropertyChanged("Grade");
            }
        }

        /// <summary>
        /// 经验
        /// </summary>
        public int Exp
        {
            get { return this.exp; }
            set
            {
                // Exp is the overall experience and is separate from Exp1 to Exp11; SetExp does
                // not touch it.
                this.exp = value;
                this.OnPropertyChanged("Exp");
            }
        }

        /// <summary>
        /// 效果项1
        /// </summary>
        public SkillEffect SkillEffect1
        {
            get { return this.skillEffect1; }
            set
            {
                // Null is accepted; IsHaveEffect and SetExp check for null before reading the ID,
                // so a null slot counts as empty, the same as a placeholder.
                this.skillEffect1 = value;
                this.OnPropertyChanged("SkillEffect1");
            }
        }

        /// <summary>
        /// 效果项2
        /// </summary>
        public SkillEffect SkillEffect2
        {
            get { return this.skillEffect2; }
            set
            {
                this.skillEffect2 = value;
                this.OnPropertyChanged("SkillEffect2");
            }
        }

        /// <summary>
        /// 效果项3
        /// </summary>
        public SkillEffect SkillEffect3
        {
            get { return this.skillEffect3; }
            set
            {
                this.skillEffect3 = value;
                this.OnPropertyChanged("SkillEffect3");
            }
        }

        /// <summary>
        /// 效果项4
        /// </summary>
        public SkillEffect SkillEffect4
        {
            get { return this.skillEffect4; }
            set
            {
                this.skillEffect4 = value;
                this.OnPropertyChanged("SkillEffect4");
            }
        }

        /// <summary>
        /// 效果项5
        /// </summary>
        public SkillEffect SkillEffect5
        {
            get { return this.skillEffect5; }
            set
            {
                this.skillEffect5 = value;
                this.OnPropertyChanged("SkillEffect5");
            }
        }

        /// <summary>
        /// 效果项6
        /// </summary>
        public SkillEffect SkillEffect6
        {
            get { return this.skillEffect6; }
            set
            {
                this.skillEffect6 = value;
                this.OnPropertyChanged("SkillEffect6");
            }
        }

        /// <summary>
        /// 效果项7
        /// </summary>
        public SkillEffect SkillEffect7
        {
            get { return this.skillEffect7; }
            set
            {
                this.skillEffect7 = value;
                this.OnPropertyChanged("SkillEffect7");
            }
        }

        /// <summary>
        /// 效果项8
        /// </summary>
        public SkillEffect SkillEffect8
        {
            get { return this.skillEffect8; }
            set
            {
                this.skillEffect8 = value;
                this.OnPropertyChanged("SkillEffect8");
            }
        }

        /// <summary>
        /// 效果项9
        /// </summary>
        public SkillEffect SkillEffect9
        {
            get { return this.skillEffect9; }
            set
            {
                this.skillEffect9 = value;
                this.OnPropertyChanged("SkillEffect9");
            }
        }

        /// <summary>
        /// 效果项10
        /// </summary>
        public SkillEffect SkillEffect10
        {
            get { return this.skillEffect10; }
            set
            {
                this.skillEffect10 = value;
                this.OnPropertyChanged("SkillEffect10");
            }
        }

        /// <summary>
        /// 效果项11
        /// </summary>
        public SkillEffect SkillEffect11
        {
            get { return this.skillEffect11; }
            set
            {
                this.skillEffect11 = value;
                this.OnPropertyChanged("SkillEffect11");
            }
        }

        /// <summary>
        /// 不上升经验
        /// </summary>
        public int Exp1
        {
            get { return this.exp1; }
            set
            {
                // Exp1 goes with SkillEffect1; the other ExpN properties follow the same
                // number-to-slot pairing.
                this.exp1 = value;
                this.OnPropertyChanged("Exp1");
            }
        }

        /// <summary>
        /// 不下降经验
        /// </summary>
        public int Exp2
        {
            get { return this.exp2; }
            set
            {
                this.exp2 = value;
                this.OnPropertyChanged("Exp2");
            }
        }

        /// <summary>
        /// 自动下降经验
        /// </summary>
        public int Exp3
        {
            get { return this.exp3; }
            set
            {
                this.exp3 = value;
                this.OnPropertyChanged("Exp3");
            }
        }

        /// <summary>
        /// 检前下降经验
        /// </summary>
        public int Exp4
        {
            get { return this.exp4; }
            set
            {
                this.exp4 = value;
                this.OnPropertyChanged("Exp4");
            }
        }

        /// <summary>
        /// 无法使用下上升经验
        /// </summary>
        public int Exp5
        {
            get { return this.exp5; }
            set
            {
                this.exp5 = value;
                this.OnPropertyChanged("Exp5");
            }
        }

        /// <summary>
        /// 无法使用品行下降经验
        /// </summary>
        public int Exp6
        {
            get { return this.exp6; }
            set
            {
                this.exp6 = value;
                this.OnPropertyChanged("Exp6");
            }
        }

        /// <summary>
        /// 六亲卦化
        /// </summary>
        public int Exp7
        {
            get { return this.exp7; }
            set
            {
                this.exp7 = value;
                this.OnPropertyChanged("Exp7");
            }
        }

        /// <summary>
        /// 禁外卦
        /// </summary>
        public int Exp8
        {
            get { return this.exp8; }
            set
            {
                this.exp8 = value;
                this.OnPropertyChanged("Exp8");
            }
        }

        /// <summary>
        /// 共事名誉
        /// </summary>
        public int Exp9
        {
            get { return this.exp9; }
            set
            {
                this.exp9 = value;
                this.OnPropertyChanged("Exp9");
            }
        }

        /// <summary>
        /// 留心博学艺诗词附体
        /// </summary>
        public int Exp10
        {
            get { return this.exp10; }
            set
            {
                this.exp10 = value;
                this.OnPropertyChanged("Exp10");
            }
        }

        /// <summary>
        /// 效果项11经验
        /// </summary>
        public int Exp11
        {
            get { return this.exp11; }
            set
            {
                this.exp11 = value;
                this.OnPropertyChanged("Exp11");
            }
        }

        /// <summary>
        /// 效果
        /// </summary>
        public int[] Values
        {
            get
            {
                return this.values;
            }

            set
            {
                this.values = value;
                this.OnPropertyChanged("Values");
            }
        }

        /// <summary>
        /// 武学类
        /// </summary>
        /// <param name="uuid">序号</param>
        /// <param name="id">id</param>
        /// <param name="name">名称</param>
        /// <param name="isEquip">是否已装备</param>
        /// <param name="skillType">武学类型</param>
        /// <param name="grade">等级</param>
        /// <param name="exp">经验</param>
        /// <param name="abilitySuitInfo">武学等级实例</param>
        public MartialData(string uuid, int id, string name, bool isEquip, SkillType skillType, Grade grade, int exp, AbilitySuitInfo abilitySuitInfo) : base(id, name)
        {
            // These properties are set before InitEffect, which touches only the effect slots and
            // Exp1 to Exp11, so they survive; the new object always starts with eleven placeholder
            // effects and zero per-slot experience.
            this.IsEquip = isEquip;
            this.SkillType = skillType;
            this.Grade = grade;
            this.Exp = exp;
            this.AbilitySuitInfo = abilitySuitInfo;
            this.UUID = uuid;
            InitEffect();
        }

        /// <summary>
        /// 武学数据
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="skillType">技能类型</param>
        /// <param name="grade">等级</param>
        public MartialData(int id, SkillType skillType, Grade grade, AbilitySuitInfo abilitySuitInfo) : base(id)
        {
            // This overload passes only the id to the base, so Name, UUID and IsEquip are left
            // unset and Exp stays 0.
            this.SkillType = skillType;
            this.Grade = grade;
            this.AbilitySuitInfo = abilitySuitInfo;
            // Fills the eleven slots with placeholders, so IsHaveEffect returns false until a real
            // effect is assigned.
            InitEffect();
        }

        //克隆
        public MartialData(MartialData data) : base(data.ID, data.Name)
        {
            // The copy takes each value from the source and does not call InitEffect.
            // Reference-typed members such as SkillType, Grade, AbilitySuitInfo and every
            // SkillEffect are shared with the source, so changing SkillEffect3.Number on one
            // object shows on the other, while assigning a new effect to a slot on one object does
            // not.
            this.UUID = data.UUID;
            this.IsEquip = data.IsEquip;
            this.SkillType = data.SkillType;
            this.Grade = data.Grade;
            this.Exp = data.Exp;
            this.AbilitySuitInfo = data.AbilitySuitInfo;
            // Reads the private field directly; it holds the same object that the SkillEffect1
            // property returns.
            this.SkillEffect1 = data.skillEffect1;
            this.SkillEffect2 = data.SkillEffect2;
            this.SkillEffect3 = data.SkillEffect3;
            this.SkillEffect4 = data.SkillEffect4;
            this.SkillEffect5 = data.SkillEffect5;
            this.SkillEffect6 = data.SkillEffect6;
            this.SkillEffect7 = data.SkillEffect7;
            this.SkillEffect8 = data.SkillEffect8;
            this.SkillEffect9 = data.SkillEffect9;
            this.SkillEffect10 = data.SkillEffect10;
            this.SkillEffect11 = data.SkillEffect11;
            // Per-slot experience is an int copied by value, so later changes to either object's
            // ExpN stay independent.
            this.Exp1 = data.Exp1;
            this.Exp2 = data.Exp2;
            this.Exp3 = data.Exp3;
            this.Exp4 = data.Exp4;
            this.Exp5 = data.Exp5;
            this.Exp6 = data.Exp6;
            this.Exp7 = data.Exp7;
            this.Exp8 = data.Exp8;
            this.Exp9 = data.Exp9;
            this.Exp10 = data.Exp10;
            this.Exp11 = data.Exp11;
        }
        /// <summary>
        /// 空构造函数
        /// </summary>
        public MartialData()
        {
            // Even a default-constructed object gets eleven placeholder slots rather than nulls.
            InitEffect();
        }

        /// <summary>
        /// 判断是否已习得武学
        /// </summary>
        /// <returns></returns>
        public bool IsHaveEffect()
        {
            // A slot counts only if it is non-null and its ID is not 0. The placeholder from
            // InitEffect has ID 0, so an object straight out of InitEffect returns false, while
            // one slot with ID 12 anywhere among the eleven is enough to return true; the || chain
            // stops at the first such slot.
            if ((SkillEffect1 != null && SkillEffect1.ID != 0) || (SkillEffect2 != null && SkillEffect2.ID != 0) ||
                (SkillEffect3 != null && SkillEffect3.ID != 0) || (SkillEffect4 != null && SkillEffect4.ID != 0) ||
                (SkillEffect5 != null && SkillEffect5.ID != 0) || (SkillEffect6 != null && SkillEffect6.ID != 0) ||
                (SkillEffect7 != null && SkillEffect7.ID != 0) || (SkillEffect8 != null && SkillEffect8.ID != 0) ||
                (SkillEffect9 != null && SkillEffect9.ID != 0) || (SkillEffect10 != null && SkillEffect10.ID != 0) ||
                (SkillEffect11 != null && SkillEffect11.ID != 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 初始化效果
        /// </summary>
        public void InitEffect()
        {
            // Each slot gets its own new SkillEffect with ID 0 and name "空", which IsHaveEffect
            // and SetExp treat as empty; because the objects are new, calling InitEffect on one
            // MartialData never alters placeholders held by another.
            this.SkillEffect1 = new SkillEffect(0, "空");
            this.SkillEffect2 = new SkillEffect(0, "空");
            this.SkillEffect3 = new SkillEffect(0, "空");
            this.SkillEffect4 = new SkillEffect(0, "空");
            this.SkillEffect5 = new SkillEffect(0, "空");
            this.SkillEffect6 = new SkillEffect(0, "空");
            this.SkillEffect7 = new SkillEffect(0, "空");
            this.SkillEffect8 = new SkillEffect(0, "空");
            this.SkillEffect9 = new SkillEffect(0, "空");
            this.SkillEffect10 = new SkillEffect(0, "空");
            this.SkillEffect11 = new SkillEffect(0, "空");

            // The per-slot experience is cleared along with the slots; Exp, UUID, Grade and the
            // other fields keep their values.
            this.Exp1 = 0;
            this.Exp2 = 0;
            this.Exp3 = 0;
            this.Exp4 = 0;
            this.Exp5 = 0;
            this.Exp6 = 0;
            this.Exp7 = 0;
            this.Exp8 = 0;
            this.Exp9 = 0;
            this.Exp10 = 0;
            this.Exp11 = 0;
        }

        /// <summary>
        /// 设置经验
        /// </summary>
        /// <param name="value"></param>
        public void SetExp(int value)
        {
            // Example: if only SkillEffect2 and SkillEffect9 have non-zero IDs, SetExp(40) sets
            // Exp2 and Exp9 to 40 and leaves the other nine ExpN unchanged rather than zeroed;
            // with every slot empty the call changes nothing.
            if (SkillEffect1 != null && SkillEffect1.ID != 0) { this.Exp1 = value; }
            if (SkillEffect2 != null && SkillEffect2.ID != 0) { this.Exp2 = value; }
            // From slot 3 on, the check reads the private fields instead of the properties; both
            // give the same object, so the result is the same.
            if (skillEffect3 != null && skillEffect3.ID != 0) { this.Exp3 = value; }
            if (skillEffect4 != null && skillEffect4.ID != 0) { this.Exp4 = value; }
            if (skillEffect5 != null && skillEffect5.ID != 0) { this.Exp5 = value; }
            if (skillEffect6 != null && skillEffect6.ID != 0) { this.Exp6 = value; }
            if (skillEffect7 != null && skillEffect7.ID != 0) { this.Exp7 = value; }
            if (skillEffect8 != null && skillEffect8.ID != 0) { this.Exp8 = value; }
            if (skillEffect9 != null && skillEffect9.ID != 0) { this.Exp9 = value; }
            if (skillEffect10 != null && skillEffect10.ID != 0) { this.Exp10 = value; }
            if (skillEffect11 != null && skillEffect11.ID != 0) { this.Exp11 = value; }
        }
    }

    /// <summary>
    /// 武学效果类
    /// </summary>
    public class SkillEffect : Data
    {
        /// <summary>
        /// 武学ID
        /// </summary>
        private List<int> skillID;

        /// <summary>
        /// 类型
        /// </summary>
        private int skillType;

        /// <summary>
        /// 数值
        /// </summary>
        private int number;

        /// <summary>
        /// 武学ID
        /// </summary>
        public List<int> SkillID
        {
            // SkillID is a List<int> kept by reference; the setter notifies only when a new list
            // is assigned, and Add or Remove on a List<int> raises no change event at all.
            get { return this.skillID; }
            set { this.skillID = value; this.OnPropertyChanged("SkillID"); }
        }

        /// <summary>
        /// 类型
        /// </summary>
        public int SkillType
        {
            get { return this.skillType; }
            set { this.skillType = value; this.OnPropertyChanged("SkillType"); }
        }

        /// <summary>
        /// 数值
        /// </summary>
        public int Number
        {
            get { return this.number; }
            set { this.number = value; this.OnPropertyChanged("Number"); }
        }

        /// <summary>
        /// 武学效果类
        /// </summary>
        /// <param name="id">效果ID</param>
        /// <param name="name">效果名称</param>
        /// <param name="skillID">技能ID</param>
        /// <param name="skillType">技能类型</param>
        /// <param name="number">数值</param>
        public SkillEffect(int id, string name, List<int> skillID, int skillType, int number)
            : base(id, name)
        {
            this.ID = id;
            // The list is stored as passed, so the caller's list and this effect share it.
            this.SkillID = skillID;
            this.Number = number;
            this.SkillType = skillType;
        }
        /// <summary>
        /// InitEffect uses this overload for its placeholders: SkillID stays null and SkillType and
        /// Number stay 0, so code reading SkillID from a placeholder must allow for null.
        /// </summary>
        public SkillEffect(int id, string name)
            : base(id, name)
        {

        }
        /// <summary>
        /// 空构造函数
        /// </summary>
        public SkillEffect() { }
    }

    /// <summary>
    /// 武学
    /// </summary>
    public class SkillInfo : Data, IToolTipProperty
    {
        /// <summary>
        /// 基础类型
        /// </summary>
        private string basType;

        /// <summary>
        /// 种类
        /// </summary>
        private int type;

        /// <summary>
        /// 介绍Tips
        /// </summary>
        private string toolTip;

        /// <summary>
        /// 介绍Tips
        /// </summary>
        public string ToolTip
        {
            get { return this.toolTip; }
            set
            {
                this.toolTip = value;
                this.OnPropertyChanged("ToolTip");
            }
        }

        /// <summary>
        /// 基础类型
        /// </summary>
        public string BasType
        {
            get { return this.basType; }
            set
            {
                this.basType = value;
                this.OnPropertyChanged("BasType");
            }
        }

        /// <summary>
        /// 种类
        /// </summary>
        public int Type
        {
            get { return this.type; }
            set
            {
                this.type = value;
                this.OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// 武学
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        /// <param name="tip">介绍</param>
        /// <param name="type">种类</param>
        /// <param name="basType">基础类型</param>
        public SkillInfo(int id, string name, string tip, int type, string basType) : base(id, name)
        {
            // SkillInfo has the same members as AbilityInfo and StepInfo, but each class declares
            // its own, since they share no base besides Data.
            this.Type = type;
            this.BasType = basType;
            this.ToolTip = tip;
        }

        public SkillInfo()
        {
        }
    }

    /// <summary>
    /// 武学类型
    /// </summary>
    public class SkillType : Data
    {
        /// <summary>
        /// 武学类型
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        public SkillType(int id, string name) : base(id, name)
        {
        }

        /// <summary>
        /// 空构造函数
        /// </summary>
        public SkillType() { }
    }

    /// <summary>
    /// 步法
    /// </summary>
    public class StepInfo : Data, IToolTipProperty
    {
        /// <summary>
        /// 基础类型
        /// </summary>
        private string basType;

        /// <summary>
        /// 种类
        /// </summary>
        private int type;

        /// <summary>
        /// 介绍Tips
        /// </summary>
        private string toolTip;

        /// <summary>
        /// 介绍Tips
        /// </summary>
        public string ToolTip
        {
            get { return this.toolTip; }
            set
            {
                this.toolTip = value;
                this.OnPropertyChanged("ToolTip");
            }
        }

        /// <summary>
        /// 基础类型
        /// </summary>
        public string BasType
        {
            get { return this.basType; }
            set
            {
                this.basType = value;
                this.OnPropertyChanged("BasType");
            }
        }

        /// <summary>
        /// 种类
        /// </summary>
        public int Type
        {
            get { return this.type; }
            set
            {
                this.type = value;
                this.OnPropertyChanged("Type");
            }
        }

        /// <summary>
        /// 步法
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        /// <param name="tip">介绍</param>
        /// <param name="type">种类</param>
        /// <param name="basType">基础类型</param>
        public StepInfo(int id, string name, string tip, int type, string basType) : base(id, name)
        {
            // Sets Type, BasType and ToolTip in the same order as AbilityInfo and SkillInfo, each
            // through its notifying setter.
            this.Type = type;
            this.BasType = basType;
            this.ToolTip = tip;
        }

        /// <summary>
        /// Leaves all three properties at their defaults: Type 0, BasType and ToolTip null.
        /// </summary>
        public StepInfo()
        {
        }
    }
}

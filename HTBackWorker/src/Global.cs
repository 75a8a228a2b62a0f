/*
 * Holds the game's reference data in private static ObservableCollection fields that a loading
 * step fills through the SetAll methods and screens read through the GetAll methods. Every setter
 * stores a new collection built from the given items, and every getter returns a new collection
 * over the stored items, so adding or removing on either side never changes the other, while the
 * item objects themselves are shared. Some getters filter by a type or ID, put a placeholder entry
 * first, or build small fixed lists on the spot. UpdateUnits swaps one character into the store
 * and refreshes the matching entry in a screen's list, and GetRelative gathers a character's
 * relations from a given list. Each setter must run before its getters, because the fields start
 * out null.
 */
using GalaSoft.MvvmLight.Messaging;
using TallaLix;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace HTBackWorker
{
    /// <summary>
    /// Every member is static, so one set of lists is shared by the whole program and no instance
    /// is ever needed.
    /// </summary>
    class Global
    {
        /// <summary>
        /// Characters, replaced as a whole by SetAllUnit and one entry at a time by UpdateUnits;
        /// searched by GetAllUnit(string).
        /// </summary>
        static ObservableCollection<Unit> AllUnit;
        static ObservableCollection<School> AllSchool;
        static ObservableCollection<Appellation> AllAppellation;
        static ObservableCollection<Luck> AllLuck;
        /// <summary>
        /// Kept apart from AllLuck even though both hold Luck; GetAllSchoolLuck returns this list
        /// unfiltered.
        /// </summary>
        static ObservableCollection<Luck> AllSchoolLuck;
        static ObservableCollection<Grade> AllGrade;
        /// <summary>
        /// Kept apart from AllGrade even though both hold Grade; GetGradeLevelName and
        /// GetAllGradeLevel read only this list.
        /// </summary>
        static ObservableCollection<Grade> AllGradeLevel;
        /// <summary>
        /// Filtered by Type and by the IsEffect or IsPunish flag in GetAllSchoolSloganItem(int).
        /// </summary>
        static ObservableCollection<SchoolSloganItem> AllSchoolSloganItem;
        /// <summary>
        /// Read by ID, by ID and Name, and by Name and SexType in GetAllDress.
        /// </summary>
        static ObservableCollection<DressData> AllDressData;
        /// <summary>
        /// Besides its own getter, GetAllBasType reduces this list to one entry per BasType.
        /// </summary>
        static ObservableCollection<Field> AllField;
        static ObservableCollection<Elder> AllElder;
        static ObservableCollection<TaoistSeed> AllTaoistSeed;
        static ObservableCollection<Hobby> AllHobby;
        static ObservableCollection<Character> AllCharacter;
        static ObservableCollection<Prop> AllProp;
        static ObservableCollection<PropType> AllPropType;
        static ObservableCollection<SkillInfo> AllSkillInfo;
        static ObservableCollection<SkillType> AllSkillType;
        static ObservableCollection<AbilityInfo> AllAbilityInfo;
        /// <summary>
        /// Each suit's Member list holds IDs; IsContainsSuit and GetAllAbilitySuitInfo(int) search
        /// those lists.
        /// </summary>
        static ObservableCollection<AbilitySuitInfo> AllAbilitySuitInfo;
        static ObservableCollection<StepInfo> AllStepInfo;
        /// <summary>
        /// Each effect's SkillID list can hold 0 to mark an effect that applies to any skill of its
        /// SkillType.
        /// </summary>
        static ObservableCollection<SkillEffect> AllSkillEffect;
        static ObservableCollection<SkillGroup> AllSkillGroup;
        static ObservableCollection<CacheData> AllCacheData;
        static ObservableCollection<Wingman> AllWingman;
        /// <summary>
        /// An effect with WingmanID 0 is treated as belonging to every wingman by
        /// GetAllWingmanEffect.
        /// </summary>
        static ObservableCollection<WingmanEffect> AllWingmanEffect;
        static ObservableCollection<WingmanFixValue> AllWingmanFixValue;
        static ObservableCollection<Artifact> AllArtifact;
        static ObservableCollection<DevilDemon> AllDevilDemon;

        /// <summary>
        /// Builds the path from the application's base directory each time it is called; it does
        /// not check that the file exists or read it.
        /// </summary>
        internal static string GetXinFa()
        {
            return AppDomain.CurrentDomain.BaseDirectory + "\\data\\心法.txt";
        }
        /// <summary>
        /// Same pattern as GetXinFa, pointing at a different text file in the data folder.
        /// </summary>
        internal static string GetMouseLeft()
        {
            return AppDomain.CurrentDomain.BaseDirectory + "\\data\\左键.txt";
        }
        internal static string GetMouseRight()
        {
            return AppDomain.CurrentDomain.BaseDirectory + "\\data\\右键.txt";
        }
        internal static string GetSpace()
        {
            return AppDomain.CurrentDomain.BaseDirectory + "\\data\\空格.txt";
        }
        internal static string GetRKey()
        {
            return AppDomain.CurrentDomain.BaseDirectory + "\\data\\R键.txt";
        }
        /// <summary>
        /// Replaces the stored character whose UUID matches unit, then updates the matching item in
        /// the caller's list in place. Only the first match in each list is touched, and if there
        /// is no match nothing changes.
        /// </summary>
        internal static void UpdateUnits(Unit unit,ObservableCollection<Unit> units)
        {
            for (int i = 0; i < AllUnit.Count; i++)
            {
                if (AllUnit[i].UUID == unit.UUID)
                {
                    // The stored entry becomes a new Unit object, so collections returned earlier
                    // by GetAllUnit still hold the old object and do not see this change; the
                    // second loop covers the caller's list for that reason.
                    AllUnit[i] = new Unit(unit.UUID, unit.IsPlayer, unit.FirstName, unit.LastName, new Grade(unit.Grade), new School(unit.School), unit.IsHero);
                    break;
                }
            }

            // The caller's list holds its own references, so its item is edited field by field
            // here instead of replaced, keeping the same object that bindings or selections may
            // point at.
            for (int i = 0; i < units.Count; i++)
            {
                if (units[i].UUID == unit.UUID)
                {
                    units[i].UUID = unit.UUID;
                    units[i].IsPlayer = unit.IsPlayer;
                    units[i].FirstName = unit.FirstName;
                    units[i].LastName = unit.LastName;
                    units[i].Grade = new Grade(unit.Grade);
                    units[i].School = new School(unit.School);
                    units[i].IsHero = unit.IsHero;
                    // Name is set here from FirstName followed by LastName with no separator, for
                    // example "A" and "B" give "AB", so the displayed name keeps up with the
                    // edited parts.
                    units[i].Name = unit.FirstName + unit.LastName;
                    break;
                }
            }
        }
        internal static ObservableCollection<DevilDemon> GetAllDevilDemon()
        {
            return new ObservableCollection<DevilDemon>(AllDevilDemon);
        }
        internal static ObservableCollection<Artifact> GetAllArtifact()
        {
            return new ObservableCollection<Artifact>(AllArtifact);
        }
        internal static ObservableCollection<Wingman> GetAllWingman()
        {
            return new ObservableCollection<Wingman>(AllWingman);
        }
        /// <summary>
        /// Returns the effects of the given wingman plus the shared ones with WingmanID 0. Asking
        /// for ID 0 returns only the shared ones.
        /// </summary>
        internal static ObservableCollection<WingmanEffect> GetAllWingmanEffect(int wingmanID)
        {
            return new ObservableCollection<WingmanEffect>(
                    AllWingmanEffect.Where(x => x.WingmanID == wingmanID || x.WingmanID == 0)
                );
        }
        /// <summary>
        /// Unlike GetAllWingmanEffect, there is no shared group: only entries whose WingmanID
        /// equals the argument are returned, and an unknown ID gives an empty list.
        /// </summary>
        internal static ObservableCollection<WingmanFixValue> GetAllWingmanFixValue(int wingmanID)
        {
            return new ObservableCollection<WingmanFixValue>(
                AllWingmanFixValue.Where(x => x.WingmanID == wingmanID)
            );
        }
        internal static ObservableCollection<CacheData> GetAllCacheData()
        {
            return new ObservableCollection<CacheData>(AllCacheData);
        }
        internal static ObservableCollection<SkillGroup> GetAllSkillGroup()
        {
            return new ObservableCollection<SkillGroup>(AllSkillGroup);
        }
        /// <summary>
        /// Built anew on every call rather than stored; the six levels run from -3 to 3 and skip 0.
        /// </summary>
        internal static ObservableCollection<HeartLevel> GetAllHeartLevel()
        {
            return new ObservableCollection<HeartLevel>
            {
                new HeartLevel(-3,"-3阶"),
                new HeartLevel(-2,"-2阶"),
                new HeartLevel(-1,"-1阶"),
                new HeartLevel(1,"1阶"),
                new HeartLevel(2,"2阶"),
                new HeartLevel(3,"3阶")
            };
        }
        /// <summary>
        /// Built anew on every call; ID 1 and ID 2 are the only values, and GetAllDress compares
        /// these IDs with DressData.SexType.
        /// </summary>
        internal static ObservableCollection<SexType> GetAllSexType()
        {
            return new ObservableCollection<SexType>
            {
                new SexType(1,"男"),
                new SexType(2,"女")
            };
        }
        /// <summary>
        /// With false this is the same as the parameterless overload. With true the result starts
        /// with an extra entry of ID -1, followed by every stored type in order.
        /// </summary>
        internal static ObservableCollection<PropType> GetAllPropType(bool isAddAllType = false)
        {
            if(!isAddAllType) return new ObservableCollection<PropType>(AllPropType);

            ObservableCollection<PropType> propTypes = new ObservableCollection<PropType>();
            propTypes.Add(new PropType(-1, "全部"));
            // With no argument this call binds to the parameterless overload below, so it does not
            // recurse into this method.
            foreach (PropType p in GetAllPropType())
            {
                propTypes.Add(p);
            }
            return propTypes;
        }
        internal static ObservableCollection<PropType> GetAllPropType()
        {
            return new ObservableCollection<PropType>(AllPropType);
        }
        internal static ObservableCollection<Prop> GetAllProp()
        {
            return new ObservableCollection<Prop>(AllProp);
        }
        internal static ObservableCollection<Character> GetAllCharacter()
        {
            return new ObservableCollection<Character>(AllCharacter);
        }
        /// <summary>
        /// Returns characters whose Type equals the argument exactly; an unknown type gives an
        /// empty list.
        /// </summary>
        internal static ObservableCollection<Character> GetAllCharacter(int type)
        {
            return new ObservableCollection<Character>(AllCharacter.Where(x=> x.Type == type));
        }
        internal static ObservableCollection<Hobby> GetAllHobby()
        {
            return new ObservableCollection<Hobby>(AllHobby);
        }
        internal static ObservableCollection<TaoistSeed> GetAllTaoistSeed()
        {
            return new ObservableCollection<TaoistSeed>(AllTaoistSeed);
        }
        internal static ObservableCollection<Elder> GetAllElder()
        {
            return new ObservableCollection<Elder>(AllElder);
        }
        internal static ObservableCollection<Field> GetAllField()
        {
            return new ObservableCollection<Field>(AllField);
        }
        /// <summary>
        /// Enumerable.Single throws InvalidOperationException when no entry or more than one entry
        /// has this ID and Name, so callers need exactly one match.
        /// </summary>
        internal static DressData GetDressData(int id,string name)
        {
            return AllDressData.Single(x => x.ID == id && x.Name == name);
        }
        /// <summary>
        /// Matches on ID alone, so it throws unless exactly one stored entry has this ID, whatever
        /// its Name.
        /// </summary>
        internal static DressData GetDressData(int id)
        {
            return AllDressData.Single(x => x.ID == id);
        }
        internal static ObservableCollection<DressData> GetAllDressData()
        {
            return new ObservableCollection<DressData>(AllDressData);
        }
        /// <summary>
        /// Builds display entries for one slot type: entries whose Name equals type and whose
        /// SexType equals the given sex's ID or is 0, each with a new object and a brush for its
        /// color.
        /// </summary>
        internal static ObservableCollection<DressData> GetAllDress(string type, SexType sexType)
        {
            ObservableCollection<DressData> dressDatas = new ObservableCollection<DressData>();
            // For these four slot types only, an entry with ID 0 goes first, giving the list a
            // choice that is not one of the stored items.
            if (type == "quanlian" || type == "zuolian" || type == "youlian" || type == "meixin")
            {
                dressDatas.Add(new DressData(0, type));
            }

            foreach (DressData data in AllDressData)
            {
                if (data.Name == type)
                {
                    // SexType 0 matches either sex; for example, with sexType.ID 2, entries with
                    // SexType 2 or 0 pass and entries with SexType 1 are skipped.
                    if (data.SexType == sexType.ID || data.SexType == 0)
                    {
                        DressData dressData = new DressData(data.ID, type, data.SexType,data.IsHerd,data.IsPotmon);
                        // IsPotmon is checked before IsHerd, so an entry with both flags set is
                        // shown blue, not red; entries with neither flag are black.
                        if(data.IsPotmon)
                        {
                            dressData.Brush = new SolidColorBrush(Colors.Blue);
                        }
                        else if(data.IsHerd)
                        {
                            dressData.Brush = new SolidColorBrush(Colors.Red);
                        }
                        else
                        {
                            dressData.Brush = new SolidColorBrush(Colors.Black);
                        }
                        dressDatas.Add(dressData);
                    }
                }
            }
            return dressDatas;
        }
        internal static ObservableCollection<SchoolSloganItem> GetAllSchoolSloganItem()
        {
            return new ObservableCollection<SchoolSloganItem>(AllSchoolSloganItem);
        }
        /// <summary>
        /// Type 1 keeps entries of that type with IsEffect set; any other type keeps entries of
        /// that type with IsPunish set instead.
        /// </summary>
        public static ObservableCollection<SchoolSloganItem> GetAllSchoolSloganItem(int type)
        {
            if (type == 1)
            {
                return new ObservableCollection<SchoolSloganItem>(AllSchoolSloganItem.Where(n => n.Type == type && n.IsEffect));
            }
            return new ObservableCollection<SchoolSloganItem>(AllSchoolSloganItem.Where(n => n.Type == type && n.IsPunish));
        }
        /// <summary>
        /// A fixed two-entry list with IDs 1 and 2, built anew on every call.
        /// </summary>
        public static ObservableCollection<SchoolStand> GetAllSchoolStand()
        {
            return new ObservableCollection<SchoolStand>
            {
                new SchoolStand(1,"正"),
                new SchoolStand(2,"魔")
            };
        }
        /// <summary>
        /// Returns the Name of the first grade level whose Level matches, or an empty string when
        /// none matches, so callers get no null.
        /// </summary>
        internal static string GetGradeLevelName(int level)
        {
            foreach (Grade grade in AllGradeLevel)
            {
                if (grade.Level == level)
                {
                    return grade.Name;
                }
            }
            return string.Empty;
        }
        internal static ObservableCollection<Grade> GetAllGradeLevel()
        {
            return new ObservableCollection<Grade>(AllGradeLevel);
        }
        /// <summary>
        /// For the grade filters: a fixed entry labelled 全部 ("all") always comes first, and the
        /// stored levels follow in their original order.
        /// </summary>
        internal static ObservableCollection<Grade> GetAllGradeLevel(bool isAddAllGrade)
        {
            ObservableCollection<Grade> levels = GetAllGradeLevel();
            if (isAddAllGrade)
            {
                levels.Insert(0, new Grade(0, "全部", 0));
            }
            return levels;
        }
        internal static ObservableCollection<Grade> GetAllGrade()
        {
            return new ObservableCollection<Grade>(AllGrade);
        }
        internal static ObservableCollection<Luck> GetAllSchoolLuck()
        {
            return new ObservableCollection<Luck>(AllSchoolLuck);
        }
        internal static ObservableCollection<Luck> GetAllLuck()
        {
            return new ObservableCollection<Luck>(AllLuck);
        }
        /// <summary>
        /// Type 1 also takes Luck entries of Type 6; for example, GetAllLuck(1) returns types 1 and
        /// 6 while GetAllLuck(6) returns only type 6.
        /// </summary>
        internal static ObservableCollection<Luck> GetAllLuck(int type)
        {
            if(type == 1)
            {
                return new ObservableCollection<Luck>(AllLuck.Where(x => x.Type == 1 || x.Type == 6));
            }
            return new ObservableCollection<Luck>(AllLuck.Where(x => x.Type == type));
        }
        internal static ObservableCollection<Appellation> GetAllAppellation()
        {
            return new ObservableCollection<Appellation>(AllAppellation);
        }
        /// <summary>
        /// A null or empty search returns every character.
        /// </summary>
        internal static ObservableCollection<Unit> GetAllUnit(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // Name is searched with the text as typed, while SearchTxt is searched with the
                // text in upper case; for example, "ab" matches a SearchTxt containing "AB" but
                // only a Name containing "ab". string.Contains is case-sensitive, so this is what
                // lets lower-case input match SearchTxt.
                return new ObservableCollection<Unit>(AllUnit.Where(x => x.Name.Contains(value) || x.SearchTxt.Contains(value.ToUpper())));
            }
            return GetAllUnit();
            
        }
        internal static ObservableCollection<Unit> GetAllUnit()
        {
            return new ObservableCollection<Unit>(AllUnit);
        }
        internal static ObservableCollection<School> GetAllSchool()
        {
            return new ObservableCollection<School>(AllSchool);
        }
        internal static ObservableCollection<SkillType> GetAllSkillType()
        {
            return new ObservableCollection<SkillType>(AllSkillType);
        }
        /// <summary>
        /// Gives one Data entry per distinct BasType among the fields, named after the first Field
        /// seen with that BasType; later fields with the same BasType are ignored.
        /// </summary>
        internal static ObservableCollection<Data> GetAllBasType()
        {
            Dictionary<int,string> bases = new Dictionary<int, string>();
            ObservableCollection<Data> types = new ObservableCollection<Data>();
            foreach (Field field in AllField)
            {
                if(!bases.ContainsKey(field.BasType))
                {
                    bases.Add(field.BasType, field.Name);
                }
            }
            foreach (var z in bases)
            {
                types.Add(new Data(z.Key, z.Value));
            }
            return types;
        }
        internal static ObservableCollection<StepInfo> GetAllStepInfo()
        {
            return new ObservableCollection<StepInfo>(AllStepInfo);
        }
        internal static ObservableCollection<SkillInfo> GetAllSkillInfo()
        {
            return new ObservableCollection<SkillInfo>(AllSkillInfo);
        }
        /// <summary>
        /// Returns IList because the branches return lists of different element types, so callers
        /// must check what they get. Type 1 gives skills of Type 1 or 2, type 2 gives Type 3, type
        /// 5 gives Type 4, type 3 gives StepInfo, and any other value, 4 included, gives
        /// AbilityInfo.
        /// </summary>
        internal static System.Collections.IList GetAllSkillInfo(int type)
        {
            if (type == 1)
            {
                return new ObservableCollection<SkillInfo>(AllSkillInfo.Where(x => x.Type == 1 || x.Type == 2));
            }
            else if (type == 2)
            {
                return new ObservableCollection<SkillInfo>(AllSkillInfo.Where(x => x.Type == 3));
            }
            else if (type == 5)
            {
                return new ObservableCollection<SkillInfo>(AllSkillInfo.Where(x => x.Type == 4));
            }
            else if(type == 3)
            {
                return GetAllStepInfo();
            }
            return GetAllAbilityInfo();
        }
        internal static ObservableCollection<AbilityInfo> GetAllAbilityInfo()
        {
            return new ObservableCollection<AbilityInfo>(AllAbilityInfo);
        }
        /// <summary>
        /// True if any suit's Member list holds the ID; stops at the first suit that does.
        /// </summary>
        internal static bool IsContainsSuit(int id)
        {
            foreach (AbilitySuitInfo suitInfo in AllAbilitySuitInfo)
            {
                if(suitInfo.Member.Contains(id))
                {
                    return true;
                }
            }
            return false;
        }
        internal static ObservableCollection<AbilitySuitInfo> GetAllAbilitySuitInfo()
        {
            return new ObservableCollection<AbilitySuitInfo>(AllAbilitySuitInfo);
        }
        /// <summary>
        /// Returns the suits whose Member list holds the given ID, with an entry of ID 0 put at
        /// index 0 so the list always has at least one item.
        /// </summary>
        internal static ObservableCollection<AbilitySuitInfo> GetAllAbilitySuitInfo(int member)
        {
            ObservableCollection<AbilitySuitInfo> added = new ObservableCollection<AbilitySuitInfo>(AllAbilitySuitInfo.Where(x => x.Member.Contains(member)));            
            added.Insert(0,new AbilitySuitInfo(0, "空"));

            return added;
        }
        /// <summary>
        /// The result always starts with an entry of ID 0, then the effects of this SkillType that
        /// apply to any skill, then those listed for skillID.
        /// </summary>
        internal static ObservableCollection<SkillEffect> GetAllSkillEffect(int skillID, int type)
        {
            ObservableCollection<SkillEffect> skillEffects = new ObservableCollection<SkillEffect>();

            skillEffects.Add(new SkillEffect(0, "空"));

            // Effects whose SkillID list holds 0 apply to every skill of the type, so they come
            // before the effects of the given skill.
            foreach (SkillEffect skillEffect in GetAllSkillEffect().Where(x => x.SkillID.Contains(0) && x.SkillType == type))
            {
                skillEffects.Add(skillEffect);
            }
            
            // No duplicates are removed: an effect whose SkillID list holds both 0 and skillID
            // appears twice, and so does every shared effect when skillID is 0.
            foreach (SkillEffect skillEffect in GetAllSkillEffect().Where(x => x.SkillID.Contains(skillID) && x.SkillType == type))
            {
                skillEffects.Add(skillEffect);
            }

            return skillEffects;
        }
        internal static ObservableCollection<SkillEffect> GetAllSkillEffect()
        {
            return new ObservableCollection<SkillEffect>(AllSkillEffect);
        }
        /// <summary>
        /// Like every setter below, this copies the given items into a new collection, so later
        /// adds or removes on the caller's collection do not change the stored one.
        /// </summary>
        internal static void SetAllDevilDemon(ObservableCollection<DevilDemon> devilDemons)
        {
            AllDevilDemon = new ObservableCollection<DevilDemon>(devilDemons);
        }
        internal static void SetAllArtifact(ObservableCollection<Artifact> artifacts)
        {
            AllArtifact = new ObservableCollection<Artifact>(artifacts);
        }
        internal static void SetAllWingman(ObservableCollection<Wingman> wingmans)
        {
            AllWingman = new ObservableCollection<Wingman>(wingmans);
        }
        internal static void SetAllWingmanEffect(ObservableCollection<WingmanEffect> wingmanEffects)
        {
            AllWingmanEffect = new ObservableCollection<WingmanEffect>(wingmanEffects);
        }
        internal static void SetAllWingmanFixValue(ObservableCollection<WingmanFixValue> wingmanFixValues)
        {
            AllWingmanFixValue = new ObservableCollection<WingmanFixValue>(wingmanFixValues);
        }
        internal static void SetAllCacheData(ObservableCollection<CacheData> cacheDatas)
        {
            AllCacheData = new ObservableCollection<CacheData>(cacheDatas);
        }
        internal static void SetAllSkillGroup(ObservableCollection<SkillGroup> skillGroups)
        {
            AllSkillGroup = new ObservableCollection<SkillGroup>(skillGroups);
        }
        internal static void SetAllSkillEffect(ObservableCollection<SkillEffect> skillEffects)
        {
            AllSkillEffect = new ObservableCollection<SkillEffect>(skillEffects);
        }
        internal static void SetAllAbilitySuitInfo(ObservableCollection<AbilitySuitInfo> abilitySuitInfos)
        {
            AllAbilitySuitInfo = new ObservableCollection<AbilitySuitInfo>(abilitySuitInfos);
        }
        internal static void SetAllAbilityInfo(ObservableCollection<AbilityInfo> abilityInfos)
        {
            AllAbilityInfo = new ObservableCollection<AbilityInfo>(abilityInfos);
        }
        internal static void SetAllSkillInfo(ObservableCollection<SkillInfo> skillInfos)
        {
            AllSkillInfo = new ObservableCollection<SkillInfo>(skillInfos);
        }
        internal static void SetAllStepInfo(ObservableCollection<StepInfo> stepInfos)
        {
            AllStepInfo = new ObservableCollection<StepInfo>(stepInfos);
        }
        internal static void SetAllSkillType(ObservableCollection<SkillType> types)
        {
            AllSkillType = new ObservableCollection<SkillType>(types);
        }
        internal static void SetAllPropType(ObservableCollection<PropType> propTypes)
        {
            AllPropType = new ObservableCollection<PropType>(propTypes);
        }
        internal static void SetAllProp(ObservableCollection<Prop> props)
        {
            AllProp = new ObservableCollection<Prop>(props);
        }
        internal static void SetAllCharacter(ObservableCollection<Character> characters)
        {
            AllCharacter = new ObservableCollection<Character>(characters);
        }
        internal static void SetAllHobby(ObservableCollection<Hobby> hobbies)
        {
            AllHobby = new ObservableCollection<Hobby>(hobbies);
        }
        internal static void SetTaoistSeed(ObservableCollection<TaoistSeed> taoistSeeds)
        {
            AllTaoistSeed = new ObservableCollection<TaoistSeed>(taoistSeeds);
        }
        internal static void SetAllElder(ObservableCollection<Elder> elders)
        {
            AllElder = new ObservableCollection<Elder>(elders);
        }
        internal static void SetAllField(ObservableCollection<Field> fields)
        {
            AllField = new ObservableCollection<Field>(fields);
        }
        internal static void SetAllDressData(ObservableCollection<DressData> dressDatas)
        {
            AllDressData = new ObservableCollection<DressData>(dressDatas);
        }
        internal static void SetAllSchoolSloganItem(ObservableCollection<SchoolSloganItem> sloganItems)
        {
            AllSchoolSloganItem = new ObservableCollection<SchoolSloganItem>(sloganItems);
        }
        internal static void SetAllGradeLevel(ObservableCollection<Grade> grades)
        {
            AllGradeLevel = new ObservableCollection<Grade>(grades);
        }
        internal static void SetAllGrade(ObservableCollection<Grade> grades)
        {
            AllGrade = new ObservableCollection<Grade>(grades);
        }
        internal static void SetAllSchoolLuck(ObservableCollection<Luck> lucks)
        {
            AllSchoolLuck = new ObservableCollection<Luck>(lucks);
        }
        internal static void SetAllLuck(ObservableCollection<Luck> lucks)
        {
            AllLuck = new ObservableCollection<Luck>(lucks);
        }
        internal static void SetAllAppellation(ObservableCollection<Appellation> appellations)
        {
            AllAppellation = new ObservableCollection<Appellation>(appellations);
        }
        /// <summary>
        /// Replaces the whole character list; entries changed by UpdateUnits before this call are
        /// lost.
        /// </summary>
        internal static void SetAllUnit(ObservableCollection<Unit> units)
        {
            AllUnit = new ObservableCollection<Unit>(units);
        }
        internal static void SetAllSchool(ObservableCollection<School> schools)
        {
            AllSchool = new ObservableCollection<School>(schools);
        }
        /// <summary>
        /// With isRelative false the caller's own list is returned, not a copy. Otherwise it
        /// returns the members of units named in the eleven relation lists of unit, in the order
        /// Parent, Children, ChildrenPrivate, Brother, ParentBack, ChildrenBack, BrotherBack,
        /// Married, Master, Student, Lover.
        /// </summary>
        internal static ObservableCollection<Unit> GetRelative(UnitData unit, ObservableCollection<Unit> units,bool isRelative)
        {
            if(!isRelative)
            {
                return units;
            }
            // Every relation list must be non-null, since foreach over a null list throws
            // NullReferenceException.
            ObservableCollection<Unit> u = new ObservableCollection<Unit>();
            foreach (Relation n in unit.Parent)
            {
                // Relations with a null or empty UUID are skipped, as are UUIDs that match nothing
                // in units, so the result can be shorter than the relation lists.
                if(!string.IsNullOrEmpty(n.UUID))
                {
                    Unit unit1 = GetRelative(n.UUID, units);
                    
                    if (unit1 != null)
                    {
                        // No duplicates are removed: a character named in two lists, for example
                        // as both Master and Lover, is added twice.
                        u.Add(unit1);
                    }
                }
            }
            foreach (Relation n in unit.Children)
            {
                if (!string.IsNullOrEmpty(n.UUID))
                {
                    Unit unit2 = GetRelative(n.UUID, units);
                    if (unit2 != null)
                    {
                        u.Add(unit2);
                    }
                }
            }
            foreach (Relation n in unit.ChildrenPrivate)
            {
                if (!string.IsNullOrEmpty(n.UUID))
                {
                    Unit unit3 = GetRelative(n.UUID, units);
                    
                    if (unit3 != null)
                    {
                        u.Add(unit3);
                    }
                }
            }
            foreach (Relation n in unit.Brother)
            {
                if (!string.IsNullOrEmpty(n.UUID))
                {
                    Unit unit4 = GetRelative(n.UUID, units);
                    if (unit4 != null)
                    {
                        u.Add(unit4);
                    }
                }
            }
            foreach (Relation n in unit.ParentBack)
            {
                if (!string.IsNullOrEmpty(n.UUID))
                {
                    Unit unit5 = GetRelative(n.UUID, units);
                    if (unit5 != null)
                    {
                        u.Add(unit5);
                    }
                }
            }
            foreach (Relation n in unit.ChildrenBack)
            {
                if (!string.IsNullOrEmpty(n.UUID))
                {
                    Unit unit6 = GetRelative(n.UUID, units);
                    if (unit6 != null)
                    {
                        u.Add(unit6);
                    }
                }
            }
            foreach (Relation n in unit.BrotherBack)
            {
                if (!string.IsNullOrEmpty(n.UUID))
                {
                    Unit unit7 = GetRelative(n.UUID, units);
                    if (unit7 != null)
                    {
                        u.Add(unit7);
                    }
                }
            }
            foreach (Relation n in unit.Married)
            {
                if (!string.IsNullOrEmpty(n.UUID))
                {
                    Unit unit8 = GetRelative(n.UUID, units);
                    if (unit8 != null)
                    {
                        u.Add(unit8);
                    }
                }
            }
            foreach (Relation n in unit.Master)
            {
                if (!string.IsNullOrEmpty(n.UUID))
                {
                    Unit unit9 = GetRelative(n.UUID, units);
                    if (unit9 != null)
                    {
                        u.Add(unit9);
                    }
                }
            }
            foreach (Relation n in unit.Student)
            {
                if (!string.IsNullOrEmpty(n.UUID))
                {
                    Unit unit10 = GetRelative(n.UUID, units);
                    if (unit10 != null)
                    {
                        u.Add(unit10);
                    }
                }
            }
            foreach (Relation n in unit.Lover)
            {
                if (!string.IsNullOrEmpty(n.UUID))
                {
                    Unit unit11 = GetRelative(n.UUID, units);
                    if (unit11 != null)
                    {
                        u.Add(unit11);
                    }
                }
            }
            return u;
        }

        /// <summary>
        /// Scans units in order and returns the first item with this UUID, or null when none has
        /// it.
        /// </summary>
        private static Unit GetRelative(string uuid, ObservableCollection<Unit> units)
        {
            foreach (Unit u in units.Where(t => t.UUID == uuid))
            {
                return u;
            }
            return null;
        }

        /// <summary>
        /// The entry of the list with current's ID, which takes current's place in its slot so that
        /// a combo box over the list shows it; current itself when it is null or not in the list.
        /// </summary>
        internal static T Match<T>(IEnumerable<T> list, T current) where T : Data
        {
            return current == null || list == null ? current : list.FirstOrDefault(x => x.ID == current.ID) ?? current;
        }
    }
}

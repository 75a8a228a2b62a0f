/*
 * Drives an editing panel for one game character and relays its edits to a server as messages. A
 * message with token 1 clears the shown character and reloads every pick list from Global; a
 * message with token 2 makes the character it carries the current UnitData. Add, change and delete
 * commands combine either a catalog pick (BornLuck, FateLuck and so on) or a row of the
 * character's own list, chosen through the *SelectedIndex fields, and send a MsgData through
 * WriteData, each case with its own message code. Save, field and companion edits send the whole
 * UnitData; the field and companion edits open modal windows that share this view model and submit
 * when the window closes. Most handlers catch exceptions and pass them to Send, so a failing
 * command does not escape to the UI.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using HTBackWorker.Args;
using HTBackWorker.Windows;
using TallaLix;
using TallaLix.Args;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace HTBackWorker
{
    /// <summary>
    /// Keeps the selected character, the reference lists and the working copies of companion data
    /// that the editing windows bind to; every server-bound action goes through WriteData with a
    /// MsgType under DataType.Property.
    /// </summary>
    public class PropertyViewModel : ViewModel
    {
        /// <summary>
        /// Four indexes into the character's own luck, fate, taoist-heart and after-luck lists; -1
        /// means no row is selected, and DelData and ChangedData test for it before indexing.
        /// </summary>
        public int BornLuckSelectedIndex { set; get; } = -1;
        public int FateSelectedIndex { set; get; } = -1;
        public int TaoistHeartSelectedIndex { set; get; } = -1;
        public int AfterLuckSelectedIndex { set; get; } = -1;
        private UnitData _UnitData;
        /// <summary>
        /// These four hold the entry picked from a catalog list. AddData sends the picked entry as
        /// it is, while ChangedData uses it as the replacement for the row chosen by the matching
        /// selected index.
        /// </summary>
        private Luck _BornLuck;
        private Luck _AfterLuck;
        private Luck _FateLuck;
        private Luck _TaoistHeartLuck;
        private ObservableCollection<SkillGroup> _AllSkillGroup;
        /// <summary>
        /// Reference lists, refilled only by Loading and InitField; they stay null until the first
        /// token-1 message arrives.
        /// </summary>
        private ObservableCollection<Character> _AllInTrait;
        private ObservableCollection<Character> _AllOutTrait;
        private ObservableCollection<Hobby> _AllHobby;
        private ObservableCollection<SexType> _AllSexType;
        private ObservableCollection<TaoistSeed> _AllTaoistSeed;
        private ObservableCollection<HeartLevel> _AllHeartLevel;
        private ObservableCollection<Appellation> _AllAppellation;
        private ObservableCollection<Grade> _AllGrade;
        private ObservableCollection<Elder> _AllElder;
        private ObservableCollection<Luck> _AllBornLuck;
        private ObservableCollection<Luck> _AllAfterLuck;
        private ObservableCollection<Luck> _AllFateLuck;
        private ObservableCollection<Luck> _AllTaoistHeart;
        /// <summary>
        /// Nine field-slot lists that InitField fills: three main slots, each with an A and a B
        /// sub-slot, every slot with its own collection instance.
        /// </summary>
        private ObservableCollection<Field> _AllMainType1;
        private ObservableCollection<Field> _AllMainType2;
        private ObservableCollection<Field> _AllMainType3;
        private ObservableCollection<Field> _AllViceType1A;
        private ObservableCollection<Field> _AllViceType1B;
        private ObservableCollection<Field> _AllViceType2A;
        private ObservableCollection<Field> _AllViceType2B;
        private ObservableCollection<Field> _AllViceType3A;
        private ObservableCollection<Field> _AllViceType3B;
        /// <summary>
        /// Full catalog of companions; unlike the per-companion lists below, it is loaded once in
        /// Loading.
        /// </summary>
        private ObservableCollection<Wingman> _AllWingman;
        /// <summary>
        /// Catalog lists for the companion being edited, refilled by InitWingman whenever the
        /// companion ID changes.
        /// </summary>
        private ObservableCollection<WingmanEffect> _AllWingmanEffect;
        private ObservableCollection<WingmanFixValue> _AllWingmanFixValue;
        private ObservableCollection<WingmanFixValue> _AllWingmanFixValueUp;
        /// <summary>
        /// Working copies of the character's companion lists. The reborn window edits these, and
        /// UnitData only receives them when that window closes with all of them non-null.
        /// </summary>
        private ObservableCollection<WingmanEffect> _UnitWingmanEffect;
        private ObservableCollection<WingmanFixValue> _UnitWingmanFixValue;
        private ObservableCollection<WingmanFixValue> _UnitWingmanFixValueUp;
        /// <summary>
        /// Companion shown in the reborn window; RebornData starts it as a clone, so edits do not
        /// reach UnitData.Wingman until the window closes and submits.
        /// </summary>
        private Wingman _UnitWingman;
        /// <summary>
        /// Catalog entries currently picked in the reborn window; the three Add*Command handlers
        /// append these to the matching Unit* list.
        /// </summary>
        private WingmanFixValue _SelectedWingmanFixValue;
        private WingmanFixValue _SelectedWingmanFixValueUp;
        private WingmanEffect _SelectedWingmanEffect;


        /// <summary>
        /// The command parameter is the grade level that ChangedUpGrade sends together with the
        /// selected fate entry.
        /// </summary>
        public RelayCommand<int> ChangedUpGradeCommand { set; get; }
        public RelayCommand<CommandParameter> AddDataCommand { set; get; }
        public RelayCommand<CommandParameter> ChangedDataCommand { set; get; }
        public RelayCommand<CommandParameter> DelDataCommand { set; get; }
        public RelayCommand<CommandParameter> SaveDataCommand { set; get; }
        /// <summary>
        /// Commands without a parameter; InitCommand binds them to FullProperty, FieldSkill,
        /// MovePoint and RebornData.
        /// </summary>
        public RelayCommand FullPropertyCommand { set; get; }
        public RelayCommand FieldSkillCommand { set; get; }
        public RelayCommand ShowFateCommand { set; get; }
        public RelayCommand MovePointCommand { set; get; }
        public RelayCommand RebornCommand { set; get; }
        /// <summary>
        /// Receives the companion chosen in the reborn window and reloads that companion's
        /// catalogs.
        /// </summary>
        public RelayCommand<object> WingmanSelectedChangedCommand { set; get; }
        public RelayCommand AddWingmanFixValueCommand { set; get; }
        public RelayCommand AddWingmanFixValueUpCommand { set; get; }
        public RelayCommand AddWingmanEffectCommand { set; get; }
        /// <summary>
        /// The character being edited. Every command returns without doing anything while it is
        /// null, which is the case after Loading until a token-2 message sets it.
        /// </summary>
        public UnitData UnitData
        {
            set
            {
                this.Set(ref _UnitData, value);
            }
            get
            {
                return _UnitData;
            }
        }
        public Luck BornLuck
        {
            set
            {
                this.Set(ref _BornLuck, value);
            }
            get
            {
                return _BornLuck;
            }
        }
        public Luck AfterLuck
        {
            set
            {
                this.Set(ref _AfterLuck, value);
            }
            get
            {
                return _AfterLuck;
            }
        }
        public Luck FateLuck
        {
            set
            {
                this.Set(ref _FateLuck, value);
            }
            get
            {
                return _FateLuck;
            }
        }
        public Luck TaoistHeartLuck
        {
            set
            {
                this.Set(ref _TaoistHeartLuck, value);
            }
            get
            {
                return _TaoistHeartLuck;
            }
        }
        public ObservableCollection<SkillGroup> AllSkillGroup
        {
            set
            {
                this.Set(ref _AllSkillGroup, value);
            }
            get
            {
                return _AllSkillGroup;
            }
        }
        /// <summary>
        /// Born-luck, after-luck and fate catalogs are filtered by the argument given to
        /// Global.GetAllLuck in Loading; AllTaoistHeart is filled through the same call as
        /// AllFateLuck.
        /// </summary>
        public ObservableCollection<Luck> AllBornLuck
        {
            set
            {
                this.Set(ref _AllBornLuck, value);
            }
            get
            {
                return _AllBornLuck;
            }
        }
        public ObservableCollection<Luck> AllAfterLuck
        {
            set
            {
                this.Set(ref _AllAfterLuck, value);
            }
            get
            {
                return _AllAfterLuck;
            }
        }
        public ObservableCollection<Luck> AllFateLuck
        {
            set
            {
                this.Set(ref _AllFateLuck, value);
            }
            get
            {
                return _AllFateLuck;
            }
        }
        public ObservableCollection<Luck> AllTaoistHeart
        {
            set
            {
                this.Set(ref _AllTaoistHeart, value);
            }
            get
            {
                return _AllTaoistHeart;
            }
        }
        public ObservableCollection<Character> AllInTrait
        {
            set
            {
                this.Set(ref _AllInTrait, value);
            }
            get
            {
                return _AllInTrait;
            }
        }
        public ObservableCollection<Character> AllOutTrait
        {
            set
            {
                this.Set(ref _AllOutTrait, value);
            }
            get
            {
                return _AllOutTrait;
            }
        }
        public ObservableCollection<Hobby> AllHobby
        {
            set
            {
                this.Set(ref _AllHobby, value);
            }
            get
            {
                return _AllHobby;
            }
        }
        public ObservableCollection<SexType> AllSexType
        {
            set
            {
                this.Set(ref _AllSexType, value);
            }
            get
            {
                return _AllSexType;
            }
        }
        public ObservableCollection<TaoistSeed> AllTaoistSeed
        {
            set
            {
                this.Set(ref _AllTaoistSeed, value);
            }
            get
            {
                return _AllTaoistSeed;
            }
        }
        public ObservableCollection<HeartLevel> AllHeartLevel
        {
            set
            {
                this.Set(ref _AllHeartLevel, value);
            }
            get
            {
                return _AllHeartLevel;
            }
        }
        public ObservableCollection<Appellation> AllAppellation
        {
            set
            {
                this.Set(ref _AllAppellation, value);
            }
            get
            {
                return _AllAppellation;
            }
        }
        public ObservableCollection<Grade> AllGrade
        {
            set
            {
                this.Set(ref _AllGrade, value);
            }
            get
            {
                return _AllGrade;
            }
        }
        public ObservableCollection<Elder> AllElder
        {
            set
            {
                this.Set(ref _AllElder, value);
            }
            get
            {
                return _AllElder;
            }
        }
        /// <summary>
        /// Filled by InitField from the single field list; main slots hold Level 1 fields.
        /// </summary>
        public ObservableCollection<Field> AllMainType1
        {
            set
            {
                this.Set(ref _AllMainType1, value);
            }
            get
            {
                return _AllMainType1;
            }
        }
        public ObservableCollection<Field> AllMainType2
        {
            set
            {
                this.Set(ref _AllMainType2, value);
            }
            get
            {
                return _AllMainType2;
            }
        }
        public ObservableCollection<Field> AllMainType3
        {
            set
            {
                this.Set(ref _AllMainType3, value);
            }
            get
            {
                return _AllMainType3;
            }
        }
        /// <summary>
        /// Vice A slots hold Level 2 fields and vice B slots hold Level 3 fields, as InitField
        /// splits them.
        /// </summary>
        public ObservableCollection<Field> AllViceType1A
        {
            set
            {
                this.Set(ref _AllViceType1A, value);
            }
            get
            {
                return _AllViceType1A;
            }
        }
        public ObservableCollection<Field> AllViceType1B
        {
            set
            {
                this.Set(ref _AllViceType1B, value);
            }
            get
            {
                return _AllViceType1B;
            }
        }
        public ObservableCollection<Field> AllViceType2A
        {
            set
            {
                this.Set(ref _AllViceType2A, value);
            }
            get
            {
                return _AllViceType2A;
            }
        }
        public ObservableCollection<Field> AllViceType2B
        {
            set
            {
                this.Set(ref _AllViceType2B, value);
            }
            get
            {
                return _AllViceType2B;
            }
        }
        public ObservableCollection<Field> AllViceType3A
        {
            set
            {
                this.Set(ref _AllViceType3A, value);
            }
            get
            {
                return _AllViceType3A;
            }
        }
        public ObservableCollection<Field> AllViceType3B
        {
            set
            {
                this.Set(ref _AllViceType3B, value);
            }
            get
            {
                return _AllViceType3B;
            }
        }
        public ObservableCollection<Wingman> AllWingman
        {
            set
            {
                this.Set(ref _AllWingman, value);
            }
            get
            {
                return _AllWingman;
            }
        }
        public ObservableCollection<WingmanEffect> AllWingmanEffect
        {
            set
            {
                this.Set(ref _AllWingmanEffect, value);
            }
            get
            {
                return _AllWingmanEffect;
            }
        }
        public ObservableCollection<WingmanFixValue> AllWingmanFixValue
        {
            set
            {
                this.Set(ref _AllWingmanFixValue, value);
            }
            get
            {
                return _AllWingmanFixValue;
            }
        }
        public ObservableCollection<WingmanFixValue> AllWingmanFixValueUp
        {
            set
            {
                this.Set(ref _AllWingmanFixValueUp, value);
            }
            get
            {
                return _AllWingmanFixValueUp;
            }
        }
        /// <summary>
        /// InitWingman sets these to null, InitUnitWingman copies them from the character, and the
        /// Add* handlers create them on demand when they are null.
        /// </summary>
        public ObservableCollection<WingmanEffect> UnitWingmanEffect
        {
            set
            {
                this.Set(ref _UnitWingmanEffect, value);
            }
            get
            {
                return _UnitWingmanEffect;
            }
        }
        public ObservableCollection<WingmanFixValue> UnitWingmanFixValue
        {
            set
            {
                this.Set(ref _UnitWingmanFixValue, value);
            }
            get
            {
                return _UnitWingmanFixValue;
            }
        }
        public ObservableCollection<WingmanFixValue> UnitWingmanFixValueUp
        {
            set
            {
                this.Set(ref _UnitWingmanFixValueUp, value);
            }
            get
            {
                return _UnitWingmanFixValueUp;
            }
        }
        public Wingman UnitWingman
        {
            set
            {
                this.Set(ref _UnitWingman, value);
            }
            get
            {
                return _UnitWingman;
            }
        }
        /// <summary>
        /// Picked item in the companion effect catalog; AddWingmanEffect appends this same object,
        /// not a copy.
        /// </summary>
        public WingmanEffect SelectedWingmanEffect
        {
            set
            {
                this.Set(ref _SelectedWingmanEffect, value);
            }
            get
            {
                return _SelectedWingmanEffect;
            }
        }
        public WingmanFixValue SelectedWingmanFixValue
        {
            set
            {
                this.Set(ref _SelectedWingmanFixValue, value);
            }
            get
            {
                return _SelectedWingmanFixValue;
            }
        }
        public WingmanFixValue SelectedWingmanFixValueUp
        {
            set
            {
                this.Set(ref _SelectedWingmanFixValueUp, value);
            }
            get
            {
                return _SelectedWingmanFixValueUp;
            }
        }
        /// <summary>
        /// Handles token-1 messages and reloads every reference list from Global. A null message
        /// skips the reload, but the busy count is still raised and lowered.
        /// </summary>
        private void Loading(MsgData data)
        {
            try
            {
                // Raises the busy state before any Global call; the matching -1 in finally keeps
                // the pair balanced even when a load throws.
                this.SendBusyState(1);
                if (data != null)
                {
                    // Drops the current character first so the panel shows nothing while the lists
                    // it binds to are replaced; a later token-2 message has to pick a character
                    // again.
                    UnitData = null;
                    AllInTrait = Global.GetAllCharacter(1);
                    AllOutTrait = Global.GetAllCharacter(2);
                    AllHobby = Global.GetAllHobby();
                    AllTaoistSeed = Global.GetAllTaoistSeed();
                    AllAppellation = Global.GetAllAppellation();
                    AllGrade = Global.GetAllGrade();
                    AllElder = Global.GetAllElder();
                    // One field list is split into nine slot lists; a null result would throw
                    // inside InitField and land in the catch below.
                    InitField(Global.GetAllField());
                    AllSexType = Global.GetAllSexType();
                    AllHeartLevel = Global.GetAllHeartLevel();
                    AllBornLuck = Global.GetAllLuck(1);
                    AllAfterLuck = Global.GetAllLuck(2);
                    AllFateLuck = Global.GetAllLuck(3);
                    AllTaoistHeart = Global.GetAllLuck(3);
                    AllSkillGroup = Global.GetAllSkillGroup();
                    AllWingman = Global.GetAllWingman();
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
            finally
            {
                // Runs on success and on failure alike, so the busy state never stays raised after
                // a failed load.
                this.SendBusyState(-1);
            }
        }
        /// <summary>
        /// Handles token-2 messages. Only a message that carries GameDataArgs replaces UnitData;
        /// otherwise the previous character stays selected.
        /// </summary>
        private void SelectedUnitChanged(MsgData data)
        {
            try
            {
                this.SendBusyState(1);
                if (data != null)
                {
                    if (data.GameDataArgs != null)
                    {
                        UnitData unit = data.GameDataArgs.UnitData;
                        if (unit != null)
                        {
                            // Before the unit is shown, the entries of the lists with its IDs take the
                            // place of its own copies, so that each box shows the current entry and
                            // a choice puts the chosen entry into the slot.
                            unit.InTrait = Global.Match(AllInTrait, unit.InTrait);
                            unit.OutTrait1 = Global.Match(AllOutTrait, unit.OutTrait1);
                            unit.OutTrait2 = Global.Match(AllOutTrait, unit.OutTrait2);
                            unit.Hobby1 = Global.Match(AllHobby, unit.Hobby1);
                            unit.Hobby2 = Global.Match(AllHobby, unit.Hobby2);
                            unit.Hobby3 = Global.Match(AllHobby, unit.Hobby3);
                            unit.SexType = Global.Match(AllSexType, unit.SexType);
                            unit.TaoistSeed = Global.Match(AllTaoistSeed, unit.TaoistSeed);
                            unit.HeartLevel = Global.Match(AllHeartLevel, unit.HeartLevel);
                            unit.Appellation = Global.Match(AllAppellation, unit.Appellation);
                            unit.Grade = Global.Match(AllGrade, unit.Grade);
                            unit.Elder = Global.Match(AllElder, unit.Elder);
                            unit.SkillGroup = Global.Match(AllSkillGroup, unit.SkillGroup);
                        }
                        UnitData = data.GameDataArgs.UnitData;
                    }
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
            finally
            {
                this.SendBusyState(-1);
            }
        }
        /// <summary>
        /// Sends a request to add the catalog entry picked for the chosen kind. Nothing is sent
        /// when no character is selected, when the matching pick is null, or when the parameter is
        /// not one of the four add cases.
        /// </summary>
        private void AddData(CommandParameter param)
        {
            try
            {
                if (UnitData != null)
                {
                    switch (param)
                    {
                        case CommandParameter.AddBornLuck:
                            if (BornLuck != null)
                            {
                                // The request carries the character UUID together with the picked
                                // entry's ID and Type; the other cases differ only in the message
                                // code and in which pick they read.
                                WriteData(new MsgData(new MsgType(MsgToken.MSG_PROPERTY_ADD_BORNLUCK, DataType.Property), new PropertyArgs(UnitData.UUID, BornLuck.ID, BornLuck.Type)));
                            }
                            break;
                        case CommandParameter.AddFate:
                            if (FateLuck != null)
                            {
                                WriteData(new MsgData(new MsgType(MsgToken.MSG_PROPERTY_ADD_FATELUCK, DataType.Property), new PropertyArgs(UnitData.UUID, FateLuck.ID, FateLuck.Type)));
                            }
                            break;
                        case CommandParameter.AddTaoistHeart:
                            if (TaoistHeartLuck != null)
                            {
                                WriteData(new MsgData(new MsgType(MsgToken.MSG_PROPERTY_ADD_TAOISTHEART, DataType.Property), new PropertyArgs(UnitData.UUID, TaoistHeartLuck.ID, TaoistHeartLuck.Type)));
                            }
                            break;
                        case CommandParameter.AddAfterLuck:
                            if (AfterLuck != null)
                            {
                                WriteData(new MsgData(new MsgType(MsgToken.MSG_PROPERTY_ADD_AFTERLUCK, DataType.Property), new PropertyArgs(UnitData.UUID, AfterLuck.ID, AfterLuck.Type)));
                            }
                            break;
                    }
                }  
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }
        /// <summary>
        /// Sends a request to delete the row of the character's own list that the matching selected
        /// index points to; the catalog pick plays no part here.
        /// </summary>
        private void DelData(CommandParameter param)
        {
            try
            {
                if (UnitData != null)
                {
                    switch (param)
                    {
                        case CommandParameter.DelBornLuck:
                            // The guards cover a null list, an empty list and no selection, but
                            // not an index beyond Count-1; such an index throws when the list is
                            // read and goes to Send.
                            if (UnitData.BornLuck != null && UnitData.BornLuck.Count > 0 && BornLuckSelectedIndex != -1)
                            {
                                // The ID and Type come from the character's row, for example
                                // BornLuck[2] when BornLuckSelectedIndex is 2.
                                WriteData(new MsgData(new MsgType(MsgToken.MSG_PROPERTY_DEL_BORNLUCK, DataType.Property), new PropertyArgs(UnitData.UUID, UnitData.BornLuck[BornLuckSelectedIndex].ID, UnitData.BornLuck[BornLuckSelectedIndex].Type)));
                            }
                            break;
                        case CommandParameter.DelFate:
                            if (UnitData.FateLuck != null && UnitData.FateLuck.Count > 0 && FateSelectedIndex != -1)
                            {
                                WriteData(new MsgData(new MsgType(MsgToken.MSG_PROPERTY_DEL_FATELUCK, DataType.Property), new PropertyArgs(UnitData.UUID, UnitData.FateLuck[FateSelectedIndex].ID, UnitData.FateLuck[FateSelectedIndex].Type)));
                            }
                            break;
                        case CommandParameter.DelTaoistHeart:
                            if (UnitData.TaoistHeart != null && UnitData.TaoistHeart.Count > 0 && TaoistHeartSelectedIndex != -1)
                            {
                                WriteData(new MsgData(new MsgType(MsgToken.MSG_PROPERTY_DEL_TAOISTHEART, DataType.Property), new PropertyArgs(UnitData.UUID, UnitData.TaoistHeart[TaoistHeartSelectedIndex].ID, UnitData.TaoistHeart[TaoistHeartSelectedIndex].Type)));
                            }
                            break;
                        case CommandParameter.DelAfterLuck:
                            if (UnitData.AfterLuck != null && UnitData.AfterLuck.Count > 0 && AfterLuckSelectedIndex != -1)
                            {
                                WriteData(new MsgData(new MsgType(MsgToken.MSG_PROPERTY_DEL_AFTERLUCK, DataType.Property), new PropertyArgs(UnitData.UUID, UnitData.AfterLuck[AfterLuckSelectedIndex].ID, UnitData.AfterLuck[AfterLuckSelectedIndex].Type)));
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }
        /// <summary>
        /// Sends a request to replace one row of the character's list with the catalog pick. It
        /// needs both a selected row and a non-null pick, otherwise nothing is sent.
        /// </summary>
        private void ChangedData(CommandParameter param)
        {
            try
            {
                if (UnitData != null)
                {
                    switch (param)
                    {
                        case CommandParameter.ChangedBornLuck:
                            if (BornLuckSelectedIndex != -1 && UnitData.BornLuck != null && UnitData.BornLuck.Count > 0)
                            {
                                if (BornLuck != null)
                                {
                                    // The arguments in order are the character UUID, the ID of the
                                    // existing row being replaced, and then the new entry's ID and
                                    // Type.
                                    WriteData(new MsgData(new MsgType(MsgToken.MSG_PROPERTY_REPLACE_BORNLUCK, DataType.Property), new PropertyArgs(UnitData.UUID, UnitData.BornLuck[BornLuckSelectedIndex].ID, BornLuck.ID, BornLuck.Type)));
                                }
                            }
                            break;
                        case CommandParameter.ChangedFate:
                            if (FateSelectedIndex != -1 && UnitData.FateLuck != null && UnitData.FateLuck.Count > 0)
                            {
                                if (FateLuck != null)
                                {
                                    WriteData(new MsgData(new MsgType(MsgToken.MSG_PROPERTY_REPLACE_FATELUCK, DataType.Property), new PropertyArgs(UnitData.UUID, UnitData.FateLuck[FateSelectedIndex].ID, FateLuck.ID, FateLuck.Type)));
                                }
                            }
                            break;
                        case CommandParameter.ChangedTaoistHeart:
                            if (TaoistHeartSelectedIndex != -1 && UnitData.TaoistHeart != null && UnitData.TaoistHeart.Count > 0)
                            {
                                if (TaoistHeartLuck != null)
                                {
                                    WriteData(new MsgData(new MsgType(MsgToken.MSG_PROPERTY_REPLACE_TAOISTHEART, DataType.Property), new PropertyArgs(UnitData.UUID, UnitData.TaoistHeart[TaoistHeartSelectedIndex].ID, TaoistHeartLuck.ID, TaoistHeartLuck.Type)));
                                }
                            }
                            break;
                        case CommandParameter.ChangedAfterLuck:
                            if (AfterLuckSelectedIndex != -1 && UnitData.AfterLuck != null && UnitData.AfterLuck.Count > 0)
                            {
                                if (AfterLuck != null)
                                {
                                    WriteData(new MsgData(new MsgType(MsgToken.MSG_PROPERTY_REPLACE_AFTERLUCK, DataType.Property), new PropertyArgs(UnitData.UUID, UnitData.AfterLuck[AfterLuckSelectedIndex].ID, AfterLuck.ID, AfterLuck.Type)));
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }
        /// <summary>
        /// Checks the edited character and then sends all of UnitData in one message; the parameter
        /// is not read. A failed check shows a notice and sends nothing.
        /// </summary>
        private void SaveData(CommandParameter param)
        {
            try
            {
                if (UnitData != null)
                {
                    // A hero character must have both a TaoistSeed and a HeartLevel before it can
                    // be saved.
                    if (UnitData.IsHero)
                    {
                        if (UnitData.TaoistSeed == null || UnitData.HeartLevel == null)
                        {
                            this.DialogService.ShowInfo("选了天骄时就必须选道种和阶段，否则人物面板会乱码！");
                            return;
                        }
                    }
                    // Only the upper bound is checked: X = 199 passes, while X = 200 or Y = 250 is
                    // rejected; negative values are not checked here.
                    if(UnitData.PointX>=200 || UnitData.PointY >= 200)
                    {
                        this.DialogService.ShowInfo("X或Y坐标不允许大于等于200！");
                        return;
                    }
                    // The whole object goes out, so local edits such as the values set by
                    // FullProperty reach the server only through this save.
                    WriteData(new MsgData(new MsgType(MsgToken.MSG_PROPERTY_APPLY, DataType.Property), new PropertyArgs(UnitData)));
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }
        /// <summary>
        /// Sets eighteen basis and craft values to 999 on the local object only. Nothing is sent,
        /// so the values are lost unless SaveData runs afterwards. There is no try/catch here,
        /// unlike the other handlers.
        /// </summary>
        private void FullProperty()
        {
            if (UnitData != null)
            {
                UnitData.BasisBlade = 999;
                UnitData.BasisSpear = 999;
                UnitData.BasisSword = 999;
                UnitData.BasisFist = 999;
                UnitData.BasisPalm = 999;
                UnitData.BasisFinger = 999;
                UnitData.BasisFire = 999;
                UnitData.BasisWind = 999;
                UnitData.BasisThunder = 999;
                UnitData.BasisEarth = 999;
                UnitData.BasisWood = 999;
                UnitData.BasisFroze = 999;
                UnitData.RefineElixir = 999;
                UnitData.RefineWeapon = 999;
                UnitData.Geomancy = 999;
                UnitData.Symbol = 999;
                UnitData.Herbal = 999;
                UnitData.Mine = 999;
            }
        }
        /// <summary>
        /// Sends a request carrying only the character UUID; the data it changes is not touched
        /// locally.
        /// </summary>
        private void MovePoint()
        {
            try
            {
                if (UnitData != null)
                {
                    WriteData(new MsgData(new MsgType(MsgToken.MSG_PROPERTY_MOVEPOINT, DataType.Property), new PropertyArgs(UnitData.UUID)));
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }
        /// <summary>
        /// Opens the field window on this view model so its slot pickers bind straight to UnitData
        /// and the nine All* field lists, then submits once the window closes.
        /// </summary>
        private void FieldSkill()
        {
            try
            {
                if (UnitData != null)
                {
                    // The window receives this view model and is owned by the dialog service's
                    // window, so it opens modal over the panel.
                    var win = new FieldWindow(this) { Owner = this.DialogService._window };
                    // In WPF a dialog closed without setting DialogResult returns false, so
                    // closing the window normally is what leads to the submit below.
                    if (win.ShowDialog() == false)
                    {
                        // All nine slots, three main slots and their A and B sub-slots, must be
                        // filled; if any is null the window closes silently and nothing is sent.
                        if (UnitData.MainType1!=null&&UnitData.MainType2!=null&&UnitData.MainType3!=null&&
                            UnitData.ViceType1A!=null&&UnitData.ViceType1B!=null&&
                            UnitData.ViceType2A != null && UnitData.ViceType2B != null && 
                            UnitData.ViceType3A != null && UnitData.ViceType3B != null)
                        {
                            WriteData(new MsgData(new MsgType(MsgToken.MSG_PROPERTY_FIELD, DataType.Property), new PropertyArgs(UnitData)));
                            // Tells the user the change has already been sent, so no separate save
                            // is needed for it.
                            this.DialogService.ShowInfo("已向服务端提交信息，无需再次应用修改！");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }
        /// <summary>
        /// Prepares working copies of the character's companion data, opens the reborn window on
        /// them, and on close writes them back into UnitData and sends the whole character.
        /// </summary>
        private void RebornData()
        {
            try
            {
                if (UnitData != null)
                {
                    if (UnitData.Wingman != null)
                    {
                        // Works on a clone, so cancelling the edit leaves UnitData.Wingman
                        // untouched.
                        UnitWingman = UnitData.Wingman.Clone();
                        // InitWingman must run before InitUnitWingman: it sets the working lists
                        // to null, and in the opposite order it would wipe the copies just made.
                        InitWingman(UnitData.Wingman.ID);
                        // Copies the character's current effects and fix values; if any of those
                        // lists is null the copy throws and the window is never opened.
                        InitUnitWingman(UnitData);
                    }
                    else
                    {
                        // A character without a companion starts with empty catalogs for ID 0 and
                        // null working lists, so entries have to be added before a submit can pass
                        // the check below.
                        UnitWingman = null;
                        InitWingman(0);
                    }
                    var win = new RebornWindow(this) { Owner = this.DialogService._window };
                    if (win.ShowDialog() == false)
                    {
                        // Submits only when a companion is set and all three working lists exist.
                        // After WingmanSelectedChanged has cleared them, at least one entry of
                        // each kind has to be added again.
                        if (UnitWingman!=null&&UnitWingmanEffect!= null && UnitWingmanFixValue!= null &&UnitWingmanFixValueUp!= null)
                        {
                            // The working objects are handed to UnitData as they are, so the
                            // character now refers to the same collections the window edited.
                            UnitData.Wingman = UnitWingman;
                            UnitData.WingmanEffect = UnitWingmanEffect;
                            UnitData.WingmanFixValue = UnitWingmanFixValue;
                            UnitData.WingmanFixValueUp = UnitWingmanFixValueUp;
                            WriteData(new MsgData(new MsgType(MsgToken.MSG_PROPERTY_REBORN, DataType.Property), new PropertyArgs(UnitData)));
                            this.DialogService.ShowInfo("已向服务端提交信息，无需再次应用修改！");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }
        /// <summary>
        /// Runs when the reborn window picks another companion. The argument is used only when it
        /// is a Wingman, and InitWingman reloads its catalogs and throws away the effects and fix
        /// values picked so far.
        /// </summary>
        private void WingmanSelectedChanged(object obj)
        {
            try
            {
                if (UnitData != null)
                {
                    if(obj is Wingman re)
                    {
                        InitWingman(re.ID);
                    }
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }
        /// <summary>
        /// Appends the picked fix value to the working list, creating the list first when it is
        /// null. There is no duplicate check, so adding the same pick twice adds two references to
        /// one object.
        /// </summary>
        private void AddWingmanFixValue()
        {
            if(SelectedWingmanFixValue != null)
            {
                if (UnitWingmanFixValue == null)
                {
                    UnitWingmanFixValue = new ObservableCollection<WingmanFixValue>();
                }
                UnitWingmanFixValue.Add(SelectedWingmanFixValue);
            }
        }
        /// <summary>
        /// Works the same way as AddWingmanFixValue, but for the upgrade fix value list, which is
        /// filled from the same catalog call.
        /// </summary>
        private void AddWingmanFixValueUp()
        {
            if (SelectedWingmanFixValueUp != null)
            {
                if (UnitWingmanFixValueUp == null)
                {
                    UnitWingmanFixValueUp = new ObservableCollection<WingmanFixValue>();
                }
                UnitWingmanFixValueUp.Add(SelectedWingmanFixValueUp);
            }
        }
        /// <summary>
        /// Appends the picked effect to the working effect list, creating the list on first use;
        /// duplicates are not filtered.
        /// </summary>
        private void AddWingmanEffect()
        {
            if (SelectedWingmanEffect != null)
            {
                if (UnitWingmanEffect == null)
                {
                    UnitWingmanEffect = new ObservableCollection<WingmanEffect>();
                }
                UnitWingmanEffect.Add(SelectedWingmanEffect);
            }
        }
        /// <summary>
        /// Sends a grade change for the fate row picked by FateSelectedIndex; gradeLevel comes from
        /// the command parameter. With no character, no fate rows or no selection, nothing is sent.
        /// </summary>
        private void ChangedUpGrade(int gradeLevel)
        {
            try
            {
                if (UnitData != null)
                {
                    if (UnitData.FateLuck != null && UnitData.FateLuck.Count > 0)
                    {
                        if (FateSelectedIndex >= 0)
                        {
                            // PlayerUpGrade packs the character UUID, the requested level and the
                            // selected fate ID, for example level 3 for the fate at index 0.
                            WriteData(new MsgData(new MsgType(MsgToken.MSG_PROPERTY_PLAYERUPGRADE, DataType.Property), new PropertyArgs(new PlayerUpGrade(UnitData.UUID, gradeLevel, UnitData.FateLuck[FateSelectedIndex].ID))));
                        }
                    }
                }  
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }
        /// <summary>
        /// Splits one field list by Level into the nine slot lists: Level 1 goes to the main slots,
        /// Level 2 to the A slots and Level 3 to the B slots. Fields with any other level appear in
        /// no slot.
        /// </summary>
        private void InitField(ObservableCollection<Field> allField)
        {
            // Each slot gets its own collection built from the same filter, so the three main
            // slots list the same fields without sharing a collection instance.
            AllMainType1 = new ObservableCollection<Field>(allField.Where(n => n.Level == 1));
            AllMainType2 = new ObservableCollection<Field>(allField.Where(n => n.Level == 1));
            AllMainType3 = new ObservableCollection<Field>(allField.Where(n => n.Level == 1));
            AllViceType1A = new ObservableCollection<Field>(allField.Where(n => n.Level == 2));
            AllViceType2A = new ObservableCollection<Field>(allField.Where(n => n.Level == 2));
            AllViceType3A = new ObservableCollection<Field>(allField.Where(n => n.Level == 2));
            AllViceType1B = new ObservableCollection<Field>(allField.Where(n => n.Level == 3));
            AllViceType2B = new ObservableCollection<Field>(allField.Where(n => n.Level == 3));
            AllViceType3B = new ObservableCollection<Field>(allField.Where(n => n.Level == 3));
        }
        /// <summary>
        /// Loads the effect and fix value catalogs for one companion ID and clears the working
        /// lists. Callers that want to keep the character's current entries must call
        /// InitUnitWingman afterwards.
        /// </summary>
        private void InitWingman(int id)
        {
            AllWingmanEffect = Global.GetAllWingmanEffect(id);
            AllWingmanFixValue = Global.GetAllWingmanFixValue(id);
            AllWingmanFixValueUp = Global.GetAllWingmanFixValue(id);
            // Setting these to null is what blocks RebornData's submit until new entries are added
            // or copied in.
            UnitWingmanEffect = null;
            UnitWingmanFixValue = null;
            UnitWingmanFixValueUp = null;
        }
        /// <summary>
        /// Builds new collections from the character's lists: adding or removing entries does not
        /// change UnitData, though the items themselves are the same objects.
        /// </summary>
        private void InitUnitWingman(UnitData unit)
        {
            UnitWingmanEffect = new ObservableCollection<WingmanEffect>(unit.WingmanEffect);
            UnitWingmanFixValue = new ObservableCollection<WingmanFixValue>(unit.WingmanFixValue);
            UnitWingmanFixValueUp = new ObservableCollection<WingmanFixValue>(unit.WingmanFixValueUp);
        }
        protected override void Clear()
        {
            
        }
        /// <summary>
        /// Binds each command to its handler. Commands without a parameter are created with no
        /// can-execute check, so the handlers' own null guards are the only gate.
        /// </summary>
        protected override void InitCommand()
        {
            AddDataCommand = new RelayCommand<CommandParameter>(AddData);
            DelDataCommand = new RelayCommand<CommandParameter>(DelData);
            ChangedDataCommand = new RelayCommand<CommandParameter>(ChangedData);
            SaveDataCommand = new RelayCommand<CommandParameter>(SaveData);
            FullPropertyCommand = new RelayCommand(FullProperty);
            FieldSkillCommand = new RelayCommand(FieldSkill);
            ChangedUpGradeCommand = new RelayCommand<int>(ChangedUpGrade);
            MovePointCommand = new RelayCommand(MovePoint);
            RebornCommand = new RelayCommand(RebornData);
            WingmanSelectedChangedCommand = new RelayCommand<object>(WingmanSelectedChanged);
            AddWingmanFixValueCommand = new RelayCommand(AddWingmanFixValue);
            AddWingmanFixValueUpCommand = new RelayCommand(AddWingmanFixValueUp);
            AddWingmanEffectCommand= new RelayCommand(AddWingmanEffect);

        }
        /// <summary>
        /// Subscribes with MVVM Light tokens: only MsgData sent with token 1 reaches Loading and
        /// only MsgData sent with token 2 reaches SelectedUnitChanged.
        /// </summary>
        protected override void RegMessenger()
        {
            Messenger.Default.Register<MsgData>(this, MessengerToken.BackWorker_Loading, Loading);
            Messenger.Default.Register<MsgData>(this, MessengerToken.BackWorker_SelectedUnitChanged, SelectedUnitChanged);
        }
    }
}

/*
 * Backs an inventory editor for one selected game unit: it keeps the item catalogue, field tiers,
 * grades, artifacts and devil demons, and turns user commands into prop requests passed to
 * WriteData. Messenger token 1 (Loading) fills the catalogue and rank-pack labels and clears the
 * unit. Token 2 (SelectedUnitChanged) then sets UnitData, which every command handler needs before
 * it sends anything. Each handler reads UnitData.UUID, wraps its payload in PropArgs under a
 * numeric MsgType code with DataType.Prop, and calls WriteData. Errors are passed to Send rather
 * than thrown. Token 18 refreshes the artifact skill effects separately from the commands.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Panuon.UI.Silver;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using HTBackWorker.Args;
using HTBackWorker.Windows;
using TallaLix;
using TallaLix.Args;
using System.Windows;
using System.Collections;

namespace HTBackWorker
{
    public class PropViewModel : ViewModel
    {
        /// <summary>
        /// The unit whose inventory is being edited. It is null until a token-2 message arrives,
        /// and Loading resets it to null, so every handler checks it first.
        /// </summary>
        private UnitData _UnitData = null;
        /// <summary>
        /// The active type filter for Search. Null, before a type is chosen, or a Type of -1 means
        /// all types. Search reads PropType.Type whenever the search text is not empty.
        /// </summary>
        private PropType _PropType = null;
        /// <summary>
        /// The catalogue shown in the editor. Search replaces it with a filtered copy. AddProp
        /// reads the Num of each entry to build the request, and InitAllPropNum resets those
        /// counts.
        /// </summary>
        private ObservableCollection<Prop> _AllProp = null;
        private ObservableCollection<PropType> _AllPropType = null;
        /// <summary>
        /// The first of three lists split from the global field list by Level (1, 2 and 3) in
        /// InitField.
        /// </summary>
        private ObservableCollection<Field> _AllMainType1 = null;
        private ObservableCollection<Field> _AllViceType1A = null;
        private ObservableCollection<Field> _AllViceType1B = null;
        private ObservableCollection<Grade> _AllGrade = null;
        private ObservableCollection<Artifact> _AllArtifact = null;
        /// <summary>
        /// Replaced as a whole by UpdateArtifactSkillEffect whenever a token-18 message carries
        /// SkillEffects.
        /// </summary>
        private ObservableCollection<SkillEffect> _AllArtifactFixValue = null;
        private ObservableCollection<SkillEffect> _ArtifactFixValues = null;
        private ObservableCollection<DevilDemon> _AllDevilDemon = null;

        /// <summary>
        /// 装备命令
        /// </summary>
        public RelayCommand<EquipArgs> EquipCommand { get; set; }
        /// <summary>
        /// 取消装备命令
        /// </summary>
        public RelayCommand<EquipArgs> UnEquipCommand { get; set; }
        /// <summary>
        /// 装备道具命令
        /// </summary>
        public RelayCommand<EquipArgs> EquipPropCommand { get; set; }
        /// <summary>
        /// 取消装备道具命令
        /// </summary>
        public RelayCommand<EquipArgs> UnEquipPropCommand { get; set; }
        /// <summary>
        /// 全服技艺命令
        /// </summary>
        public RelayCommand AllArtistrySkillCommand { get; set; }
        /// <summary>
        /// 补全道具命令
        /// </summary>
        public RelayCommand<CommandParameter> LoadPropCommand { get; set; }
        /// <summary>
        /// 补全道具命令
        /// </summary>
        public RelayCommand<CommandParameter> UnLoadPropCommand { get; set; }

        /// <summary>
        /// 增加道具命令
        /// </summary>
        public RelayCommand<CommandParameter> AddDataCommand { get; set; }
        /// <summary>
        /// 修改道具命令
        /// </summary>
        public RelayCommand<object> ChangedDataCommand { get; set; }
        /// <summary>
        /// 删除道具命令
        /// </summary>
        public RelayCommand<object> DelDataCommand { get; set; }
        /// <summary>
        /// 清空所有道具命令
        /// </summary>
        public RelayCommand<CommandParameter> ClearAllDataCommand { get; set; }
        /// <summary>
        /// 查询道具命令
        /// </summary>
        public RelayCommand<string> SearchCommand { get; set; }
        /// <summary>
        /// 选择法宝命令
        /// </summary>
        public RelayCommand<object> ArtifactSelectedChangedCommand { get; set; }

        /// <summary>
        /// 所有特性基础一阶
        /// </summary>
        public ObservableCollection<Field> AllMainType1
        {
            get => _AllMainType1;
            set => Set(ref _AllMainType1, value, false);
        }
        /// <summary>
        /// 所有特性二阶-A
        /// </summary>
        public ObservableCollection<Field> AllViceType1A
        {
            get => _AllViceType1A;
            set => Set(ref _AllViceType1A, value, false);
        }
        /// <summary>
        /// 所有特性二阶-B
        /// </summary>
        public ObservableCollection<Field> AllViceType1B
        {
            get => _AllViceType1B;
            set => Set(ref _AllViceType1B, value, false);
        }
      
        public UnitData UnitData
        {
            get => _UnitData;
            set => Set(ref _UnitData, value, false);
        }
        public PropType PropType
        {
            get => _PropType;
            set => Set(ref _PropType, value, false);
        }
        public ObservableCollection<Prop> AllProp
        {
            get => _AllProp;
            set => Set(ref _AllProp, value, false);
        }
        public ObservableCollection<PropType> AllPropType
        {
            get => _AllPropType;
            set => Set(ref _AllPropType, value, false);
        }

        public ObservableCollection<Grade> AllGrade
        {
            get => _AllGrade;
            set => Set(ref _AllGrade, value, false);
        }
        public ObservableCollection<Artifact> AllArtifact
        {
            get => _AllArtifact;
            set => Set(ref _AllArtifact, value, false);
        }

        public ObservableCollection<SkillEffect> AllArtifactFixValue
        {
            get => _AllArtifactFixValue;
            set => Set(ref _AllArtifactFixValue, value, false);
        }
        public ObservableCollection<SkillEffect> ArtifactFixValues
        {
            get => _ArtifactFixValues;
            set => Set(ref _ArtifactFixValues, value, false);
        }

        public ObservableCollection<DevilDemon> AllDevilDemon
        {
            get => _AllDevilDemon;
            set => Set(ref _AllDevilDemon, value, false);
        }
        /// <summary>
        /// The label for the grade-2 rank-up pack. Before Loading runs it shows only the bare
        /// suffix; Loading puts the name of grade 2 in front of it.
        /// </summary>
        private string _Level2Name = "突破包";
        public string Level2Name
        {
            get => _Level2Name;
            set => Set(ref _Level2Name, value, false);
        }
        private string _Level3Name = "突破包";
        public string Level3Name
        {
            get => _Level3Name;
            set => Set(ref _Level3Name, value, false);
        }
        private string _Level4Name = "突破包";

        public string Level4Name
        {
            get => _Level4Name;
            set => Set(ref _Level4Name, value, false);
        }
        private string _Level5Name = "突破包";

        public string Level5Name
        {
            get => _Level5Name;
            set => Set(ref _Level5Name, value, false);
        }
        private string _Level6Name = "突破包";

        public string Level6Name
        {
            get => _Level6Name;
            set => Set(ref _Level6Name, value, false);
        }
        private string _Level7Name = "突破包";
        public string Level7Name
        {
            get => _Level7Name;
            set => Set(ref _Level7Name, value, false);
        }

        private string _Level8Name = "突破包";

        public string Level8Name
        {
            get => _Level8Name;
            set => Set(ref _Level8Name, value, false);
        }

        private string _Level9Name = "突破包";

        public string Level9Name
        {
            get => _Level9Name;
            set => Set(ref _Level9Name, value, false);
        }

        private string _Level10Name = "突破包";

        public string Level10Name
        {
            get => _Level10Name;
            set => Set(ref _Level10Name, value, false);
        }

        /// <summary>
        /// Handles the token-1 message. The busy state is raised by 1 on entry and lowered by 1 in
        /// finally, so it stays balanced even if a catalogue load throws. A null message only
        /// toggles the busy state.
        /// </summary>
        private void Loading(MsgData data)
        {
            try
            {
                SendBusyState(1);
                if (data != null)
                {
                    // Clearing the unit stops commands from acting on a unit picked before the
                    // reload, until a token-2 message selects one again.
                    UnitData = null;
                    // InitField filters by Level, so these lists must be rebuilt from the fresh
                    // field list each time Loading runs.
                    InitField(Global.GetAllField());
                    AllProp = Global.GetAllProp();
                    AllPropType = Global.GetAllPropType(true);
                    AllGrade = Global.GetAllGradeLevel();
                    AllArtifact = Global.GetAllArtifact();
                    AllDevilDemon = Global.GetAllDevilDemon();
                    // Grades 2 to 10 each get their own label. Each label is the grade name
                    // followed by the suffix, and these grade numbers match the values the pack
                    // commands in AddData send.
                    Level2Name = Global.GetGradeLevelName(2) + "突破包";
                    Level3Name = Global.GetGradeLevelName(3) + "突破包";
                    Level4Name = Global.GetGradeLevelName(4) + "突破包";
                    Level5Name = Global.GetGradeLevelName(5) + "突破包";
                    Level6Name = Global.GetGradeLevelName(6) + "突破包";
                    Level7Name = Global.GetGradeLevelName(7) + "突破包";
                    Level8Name = Global.GetGradeLevelName(8) + "突破包";
                    Level9Name = Global.GetGradeLevelName(9) + "突破包";
                    Level10Name = Global.GetGradeLevelName(10) + "突破包";
                }
            }
            catch (Exception e)
            {
                Send(e);
            }
            finally
            {
                SendBusyState(-1);
            }
        }

        /// <summary>
        /// Handles the token-2 message by taking the unit from the message's GameDataArgs. Busy
        /// state is paired the same way as in Loading.
        /// </summary>
        private void SelectedUnitChanged(MsgData data)
        {
            try
            {
                SendBusyState(1);
                if (data != null)
                {
                    UnitData = data.GameDataArgs.UnitData;
                }
            }
            catch (Exception e)
            {
                Send(e);
            }
            finally
            {
                SendBusyState(-1);
            }
        }

        /// <summary>
        /// 添加道具
        /// </summary>
        /// <param name="param"></param>
        private void AddData(CommandParameter param)
        {
            try
            {
                if (UnitData != null)
                {
                    if (param == CommandParameter.AddProp)
                    {
                        // PropWindow gets this view model. The request below is built from the Num
                        // values left on AllProp entries.
                        PropWindow dt = new PropWindow(this);
                        // The request is sent only when ShowDialog returns false. When it returns
                        // true, nothing is written.
                        if (!dt.ShowDialog(DialogService._window))
                        {
                            // GetUnitProp keeps only the catalogue entries whose Num is not zero.
                            // If no count was set, an empty collection is sent under code 300.
                            WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_ADD_PROP, DataType.Prop), new PropArgs(UnitData.UUID, GetUnitProp())));
                        }
                        // Runs after the dialog however it closed. Every catalogue count goes back
                        // to 0, so the next AddProp starts from a clean slate.
                        InitAllPropNum();
                    }
                    // The rank-pack branches all use code 301 and differ only in the grade number.
                    // This one sends 2; the later branches send 3 to 10 in order, matching
                    // Level2Name through Level10Name.
                    if (param == CommandParameter.AddZhuJiProp)
                    {
                        WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_ADD_UPGRADEPROP, DataType.Prop), new PropArgs(UnitData.UUID, 2)));
                    }
                    if (param == CommandParameter.AddJieJingProp)
                    {
                        WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_ADD_UPGRADEPROP, DataType.Prop), new PropArgs(UnitData.UUID, 3)));
                    }

                    if (param == CommandParameter.AddJinDanProp)
                    {
                        WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_ADD_UPGRADEPROP, DataType.Prop), new PropArgs(UnitData.UUID, 4)));
                    }
                    if (param == CommandParameter.AddJuLingProp)
                    {
                        WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_ADD_UPGRADEPROP, DataType.Prop), new PropArgs(UnitData.UUID, 5)));
                    }
                    if (param == CommandParameter.AddYuanYingProp)
                    {
                        WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_ADD_UPGRADEPROP, DataType.Prop), new PropArgs(UnitData.UUID, 6)));
                    }
                    if (param == CommandParameter.AddHuaShenProp)
                    {
                        WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_ADD_UPGRADEPROP, DataType.Prop), new PropArgs(UnitData.UUID, 7)));
                    }
                    if (param == CommandParameter.AddWuDaoProp)
                    {
                        WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_ADD_UPGRADEPROP, DataType.Prop), new PropArgs(UnitData.UUID, 8)));
                    }
                    if (param == CommandParameter.AddYuHuaProp)
                    {
                        WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_ADD_UPGRADEPROP, DataType.Prop), new PropArgs(UnitData.UUID, 9)));
                    }
                    if (param == CommandParameter.AddDengXianProp)
                    {
                        WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_ADD_UPGRADEPROP, DataType.Prop), new PropArgs(UnitData.UUID, 10)));
                    }
                    // Sends grade 0 under the same code 301. The pack branches never use grade 0
                    // otherwise, and this one is tied to the all-grades parameter.
                    if (param == CommandParameter.AddAllGradeProp)
                    {
                        WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_ADD_UPGRADEPROP, DataType.Prop), new PropArgs(UnitData.UUID, 0)));
                    }
                  
                    if (param == CommandParameter.AddDaoHun)
                    {
                        CusDaoHunWindow snd = new CusDaoHunWindow(this);
                        snd.Owner = DialogService._window;
                        // The dialog returns an int array, or null. This branch checks only for
                        // null, while the next two also check IsCancel.
                        int[] param2 = snd.ShowDialog();
                        if (param2 != null)
                        {
                            // The array from the dialog is forwarded whole, under code 302.
                            WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_ADD_DAOHUN, DataType.Prop), new PropArgs(UnitData.UUID, param2)));
                        }
                    }
                    if (param == CommandParameter.AddHuaShenZhiQi)
                    {
                        CusHuaShenZhiQiWindow snd = new CusHuaShenZhiQiWindow();
                        snd.Owner = DialogService._window;
                        int[] param2 = snd.ShowDialog();
                        // Sends only when the dialog returned an array and was not cancelled. The
                        // payload goes out under code 303.
                        if (param2 != null && !snd.IsCancel)
                        {
                            WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_ADD_HUASHENZHIQI, DataType.Prop), new PropArgs(UnitData.UUID, param2)));
                        }
                    }
                    if (param == CommandParameter.AddFaBao)
                    {
                        // Same pattern as the branch above, but the dialog gets this view model
                        // and the array goes out under code 312.
                        CusArtifactWindow snd = new CusArtifactWindow(this);
                        snd.Owner = DialogService._window;
                        int[] param2 = snd.ShowDialog();
                        if (param2 != null && !snd.IsCancel)
                        {
                            WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_ADD_ARTIFACT, DataType.Prop), new PropArgs(UnitData.UUID, param2)));
                        }
                    }
                    if (param == CommandParameter.AddDevilDemon)
                    {
                        CusDevilDemonWindow snd = new CusDevilDemonWindow(this);
                        snd.Owner = DialogService._window;
                        int[] param2 = snd.ShowDialog();
                        // Needs both of the first two values to be non-zero. They are sent as two
                        // separate ints rather than as the array. For example, a result of {5, 0}
                        // sends nothing.
                        if (param2 != null && !snd.IsCancel && param2[0] != 0 && param2[1] != 0)
                        {
                            WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_ADD_DEVILDEMON, DataType.Prop), new PropArgs(UnitData.UUID, param2[0], param2[1])));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Send(e);
            }
        }


        /// <summary>
        /// 修改道具
        /// </summary>
        /// <param name="selectedItem"></param>
        private void ChangedData(object selectedItem)
        {
            try
            {
                if (UnitData != null && UnitData.Prop != null && UnitData.Prop.Count > 0)
                {
                    Prop prop = selectedItem as Prop;
                    if (prop != null)
                    {
                        // Zero or negative counts are refused, and nothing is written. Before
                        // showing the notice, it sends a SelectedRootUnitArgs with this unit's
                        // UUID and name to token-5 recipients.
                        if (prop.Num <= 0)
                        {
                            Messenger.Default.Send(new SelectedRootUnitArgs(UnitData.UUID, UnitData.Name), MessengerToken.BackWorker_SelectedRootUnit);
                            DialogService.ShowInfo("数量必须是大于0的正整数！");
                            return;
                        }

                        WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_CHANGED_NUM, DataType.Prop), new PropArgs(UnitData.UUID, prop)));
                    }
                }
            }
            catch (Exception e)
            {
                Send(e);
            }
        }

        /// <summary>
        /// 删除道具
        /// </summary>
        /// <param name="selectedItems"></param>
        private void DelData(object selectedItems)
        {
            try
            {
                if (UnitData != null && UnitData.Prop != null && UnitData.Prop.Count > 0)
                {
                    IList item = selectedItems as IList;
                    if (item != null)
                    {
                        ObservableCollection<Prop> allProp = new ObservableCollection<Prop>();
                        // Each item is cast with as, so an item that is not a Prop adds a null
                        // entry to the list.
                        foreach (var p in item)
                        {
                            allProp.Add(p as Prop);
                        }

                        WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_DEL_SELECTEDPROP, DataType.Prop), new PropArgs(UnitData.UUID, allProp)));
                    }
                }
            }
            catch (Exception e)
            {
                Send(e);
            }
        }

        /// <summary>
        /// 删除所有道具
        /// </summary>
        /// <param name="param"></param>
        private void ClearAllData(CommandParameter param)
        {
            try
            {
                if (UnitData != null && UnitData.Prop != null && UnitData.Prop.Count > 0)
                {

                    WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_DEL_CLEARALLPROP, DataType.Prop), new PropArgs(UnitData.UUID, 0)));
                }
            }
            catch (Exception e)
            {
                Send(e);
            }
        }


        /// <summary>
        /// 全服技艺
        /// </summary>
        private void AllArtistrySkill()
        {
            try
            {
                if (UnitData != null && UnitData.Prop != null && UnitData.Prop.Count > 0)
                {

                    WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_STUDYALLBOOK, DataType.Prop), new PropArgs(UnitData.UUID, 0)));
                }
            }
            catch (Exception e)
            {
                Send(e);
            }
        }

        /// <summary>
        /// 装备
        /// </summary>
        private void Equip(EquipArgs args)
        {
            try
            {
                if (UnitData != null && UnitData.Prop != null && args != null)
                {
                    WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_EQUIPEQUIP_PROP, DataType.Prop), new PropArgs(UnitData.UUID, args.Prop, args.Index)));
                }
            }
            catch (Exception e)
            {
                Send(e);
            }
        }
        /// <summary>
        /// 取消装备
        /// </summary>
        private void UnEquip(EquipArgs args)
        {
            try
            {
                if (UnitData != null && UnitData.Prop != null && args != null)
                {

                    WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_UNEQUIPEQUIP_PROP, DataType.Prop), new PropArgs(UnitData.UUID, args.Prop, args.Index)));
                }
            }
            catch (Exception e)
            {
                Send(e);
            }
        }

        /// <summary>
        /// 装备道具
        /// </summary>
        private void EquipProp(EquipArgs args)
        {
            try
            {
                if (UnitData != null && UnitData.Prop != null && args != null)
                {
                    WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_EQUIP_PROP, DataType.Prop), new PropArgs(UnitData.UUID, args.Prop, args.Index)));
                }
            }
            catch (Exception e)
            {
                Send(e);
            }
        }

        /// <summary>
        /// 取消装备
        /// </summary>
        private void UnEquipProp(EquipArgs args)
        {
            try
            {
                if (UnitData != null && UnitData.Prop != null && args != null)
                {
                    WriteData(new MsgData(new MsgType(MsgToken.MSG_PROP_UNEQUIP_PROP, DataType.Prop), new PropArgs(UnitData.UUID, args.Prop, args.Index)));
                }
            }
            catch (Exception e)
            {
                Send(e);
            }
        }

        /// <summary>
        /// 查询道具
        /// </summary>
        /// <param name="value"></param>
        private void Search(string value)
        {
            if (AllProp != null)
            {
                // An item matches when its Name contains the text or its SearchTxt contains the
                // upper-cased text, and it passes the type filter. For example, with a type filter
                // of 3 and a search for "ab", only type 3 items whose SearchTxt contains "AB" are listed.
                AllProp = !string.IsNullOrEmpty(value) ? new ObservableCollection<Prop>(Global.GetAllProp().Where(x => (x.Name.Contains(value) || x.SearchTxt.Contains(value.ToUpper())) && (PropType == null || PropType.Type == -1 || x.PropType.Type == PropType.Type))) : Global.GetAllProp();
            }

        }

        /// <summary>
        /// 统计单位道具信息
        /// </summary>
        /// <returns></returns>
        private ObservableCollection<Prop> GetUnitProp()
        {
            return new ObservableCollection<Prop>(AllProp.Where(x => x.Num != 0));
        }

        /// <summary>
        /// Keeps the previous list when the message carries no SkillEffects.
        /// </summary>
        private void UpdateArtifactSkillEffect(GameDataArgs args)
        {
            if(args.SkillEffects != null)
            {
                AllArtifactFixValue = new ObservableCollection<SkillEffect>(args.SkillEffects);
            }
        }

        /// <summary>
        /// Sends one request under a code-7 GetArtifactSkillEffect type with the unit UUID, the value 11 and the
        /// chosen artifact's SkillID. Selections that are not an Artifact, or that arrive with no
        /// unit, are ignored.
        /// </summary>
        private void ArtifactSelectedChanged(object obj)
        {
            try
            {
                if (UnitData != null)
                {             
                    Artifact artifact = obj as Artifact;
                    if (artifact != null)
                    {
                        WriteData(new MsgData(new MsgType(MsgToken.MSG_GET_SKILLEFFECT, DataType.GetArtifactSkillEffect), UnitData.UUID, 11, artifact.SkillID));
                    }
                }
            }
            catch (Exception e)
            {
                Send(e);
            }
        }

        /// <summary>
        /// 初始化道具数量
        /// </summary>
        private void InitAllPropNum()
        {
            if (AllProp != null)
            {
                foreach (var prop in AllProp)
                {
                    prop.Num = 0;
                }
            }
        }

        /// <summary>
        /// Splits fields by Level into three lists: level 1 goes to AllMainType1, level 2 to
        /// AllViceType1A and level 3 to AllViceType1B. Fields with any other level are dropped.
        /// </summary>
        private void InitField(ObservableCollection<Field> allField)
        {
            AllMainType1 = new ObservableCollection<Field>(allField.Where(n => n.Level == 1));
            AllViceType1A = new ObservableCollection<Field>(allField.Where(n => n.Level == 2));
            AllViceType1B = new ObservableCollection<Field>(allField.Where(n => n.Level == 3));
        }

        protected override void Clear()
        {

        }

        /// <summary>
        /// Binds the handlers above to their commands. Each command calls its handler with no
        /// CanExecute check.
        /// </summary>
        protected override void InitCommand()
        {
            AddDataCommand = new RelayCommand<CommandParameter>(AddData);
            ChangedDataCommand = new RelayCommand<object>(ChangedData);
            DelDataCommand = new RelayCommand<object>(DelData);
            ClearAllDataCommand = new RelayCommand<CommandParameter>(ClearAllData);
            SearchCommand = new RelayCommand<string>(Search);
            AllArtistrySkillCommand = new RelayCommand(AllArtistrySkill);
            EquipCommand = new RelayCommand<EquipArgs>(Equip);
            UnEquipCommand = new RelayCommand<EquipArgs>(UnEquip);
            EquipPropCommand = new RelayCommand<EquipArgs>(EquipProp);
            UnEquipPropCommand = new RelayCommand<EquipArgs>(UnEquipProp);
            ArtifactSelectedChangedCommand = new RelayCommand<object>(ArtifactSelectedChanged);
        }

        /// <summary>
        /// Registers three messenger tokens on this instance. Token 1 loads the catalogues, token 2
        /// selects the unit and token 18 refreshes the artifact skill effects.
        /// </summary>
        protected override void RegMessenger()
        {
            Messenger.Default.Register<MsgData>(this, MessengerToken.BackWorker_Loading, Loading);

            //单位下拉框改变
            Messenger.Default.Register<MsgData>(this, MessengerToken.BackWorker_SelectedUnitChanged, SelectedUnitChanged);         
            Messenger.Default.Register<GameDataArgs>(this, MessengerToken.BackWorker_UpdateArtifactSkillEffect, UpdateArtifactSkillEffect);
        }
    }
}

/*
 * Drives the portrait panel. A message with token 1 clears the unit; a message with token 2 makes
 * the unit it carries the current UnitData. Each of the unit's nineteen dress slots has a list of
 * the dresses of its type for the unit's sex (the battle slots for its battle sex), rebuilt when a
 * sex changes. Save sends the whole unit (400).
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using TallaLix;
using TallaLix.Args;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace HTBackWorker
{
    /// <summary>
    /// 立绘界面数据模型
    /// </summary>
    public class PortraitViewModel : ViewModel
    {
        #region 变量
        /// <summary>
        /// The unit that the Sex and BattleSex setters write into and that SaveData sends whole;
        /// replaced on each token-2 message and set to null on each token-1 message.
        /// </summary>
        private UnitData _UnitData;
        /// <summary>
        /// Holds an entry of AllSexType rather than the unit's own copy of its sex, so the
        /// selection matches an item of the list that offers it.
        /// </summary>
        private SexType _Sex;
        private SexType _BattleSex;
        private ObservableCollection<SexType> _AllSexType;
        /// <summary>
        /// The fourteen lists from here to _AllForeHead are built by InitDress from Sex; the last
        /// five, from _AllBattleBody on, are built by InitBattleDress from BattleSex.
        /// </summary>
        private ObservableCollection<DressData> _AllHat;
        private ObservableCollection<DressData> _AllHairFront;
        private ObservableCollection<DressData> _AllHair;
        private ObservableCollection<DressData> _AllEyes;
        private ObservableCollection<DressData> _AllEyeBrows;
        private ObservableCollection<DressData> _AllMouth;
        private ObservableCollection<DressData> _AllNose;
        private ObservableCollection<DressData> _AllHead;
        private ObservableCollection<DressData> _AllBack;
        private ObservableCollection<DressData> _AllBody;
        private ObservableCollection<DressData> _AllFaceFull;
        private ObservableCollection<DressData> _AllFaceLeft;
        private ObservableCollection<DressData> _AllFaceRight;
        private ObservableCollection<DressData> _AllForeHead;
        private ObservableCollection<DressData> _AllBattleBody;
        private ObservableCollection<DressData> _AllBattleBack;
        private ObservableCollection<DressData> _AllBattleHat;
        private ObservableCollection<DressData> _AllBattleHair;
        private ObservableCollection<DressData> _AllBattleHead;
        #endregion

        #region 属性
        /// <summary>
        /// The unit being edited; save does nothing while it is null.
        /// </summary>
        public UnitData UnitData { get => _UnitData; set => Set(ref _UnitData, value); }
        /// <summary>
        /// Reloaded by Loading; SelectedUnitChanged searches it, so while it is still null that
        /// search throws, and the exception goes to Send.
        /// </summary>
        public ObservableCollection<SexType> AllSexType { get => _AllSexType; set => Set(ref _AllSexType, value); }
        /// <summary>
        /// The unit's sex, an entry of AllSexType; a change is written to UnitData.Sex and rebuilds
        /// the fourteen dress lists.
        /// </summary>
        public SexType Sex
        {
            get => _Sex;
            set
            {
                // The field changes even when the guard below fails; a null value, such as a
                // failed ID match, leaves UnitData.Sex and the dress lists as they were.
                Set(ref _Sex, value);
                if (UnitData != null && value != null)
                {
                    // Puts the list's entry into the unit in place of its own copy, so the sex
                    // that SaveData sends is an entry of AllSexType.
                    UnitData.Sex = value;
                    // InitDress reads the Sex property, which already holds the new value at this
                    // point; the result of Set is not checked, so assigning the same entry again
                    // still rebuilds the lists.
                    InitDress();
                }
            }
        }
        /// <summary>
        /// The unit's battle sex; a change is written to UnitData.BattleSex and rebuilds the five
        /// battle dress lists.
        /// </summary>
        public SexType BattleSex
        {
            get => _BattleSex;
            set
            {
                // Works like the Sex setter, but writes UnitData.BattleSex and rebuilds only the
                // five battle lists.
                Set(ref _BattleSex, value);
                if (UnitData != null && value != null)
                {
                    UnitData.BattleSex = value;
                    InitBattleDress();
                }
            }
        }
        public ObservableCollection<DressData> AllHat { get => _AllHat; set => Set(ref _AllHat, value); }
        public ObservableCollection<DressData> AllHairFront { get => _AllHairFront; set => Set(ref _AllHairFront, value); }
        public ObservableCollection<DressData> AllHair { get => _AllHair; set => Set(ref _AllHair, value); }
        public ObservableCollection<DressData> AllEyes { get => _AllEyes; set => Set(ref _AllEyes, value); }
        public ObservableCollection<DressData> AllEyeBrows { get => _AllEyeBrows; set => Set(ref _AllEyeBrows, value); }
        public ObservableCollection<DressData> AllMouth { get => _AllMouth; set => Set(ref _AllMouth, value); }
        public ObservableCollection<DressData> AllNose { get => _AllNose; set => Set(ref _AllNose, value); }
        public ObservableCollection<DressData> AllHead { get => _AllHead; set => Set(ref _AllHead, value); }
        public ObservableCollection<DressData> AllBack { get => _AllBack; set => Set(ref _AllBack, value); }
        public ObservableCollection<DressData> AllBody { get => _AllBody; set => Set(ref _AllBody, value); }
        public ObservableCollection<DressData> AllFaceFull { get => _AllFaceFull; set => Set(ref _AllFaceFull, value); }
        public ObservableCollection<DressData> AllFaceLeft { get => _AllFaceLeft; set => Set(ref _AllFaceLeft, value); }
        public ObservableCollection<DressData> AllFaceRight { get => _AllFaceRight; set => Set(ref _AllFaceRight, value); }
        public ObservableCollection<DressData> AllForeHead { get => _AllForeHead; set => Set(ref _AllForeHead, value); }
        public ObservableCollection<DressData> AllBattleBody { get => _AllBattleBody; set => Set(ref _AllBattleBody, value); }
        public ObservableCollection<DressData> AllBattleBack { get => _AllBattleBack; set => Set(ref _AllBattleBack, value); }
        public ObservableCollection<DressData> AllBattleHat { get => _AllBattleHat; set => Set(ref _AllBattleHat, value); }
        public ObservableCollection<DressData> AllBattleHair { get => _AllBattleHair; set => Set(ref _AllBattleHair, value); }
        public ObservableCollection<DressData> AllBattleHead { get => _AllBattleHead; set => Set(ref _AllBattleHead, value); }

        /// <summary>
        /// Bound to SaveData, which sends nothing while UnitData is null.
        /// </summary>
        public RelayCommand SaveDataCommand { get; set; }
        #endregion

        #region 处理
        /// <summary>
        /// Handles token-1 messages: drops the current unit.
        /// </summary>
        private void Loading(MsgData data)
        {
            try
            {
                if (data != null)
                {
                    // Only UnitData is cleared; Sex, BattleSex and the dress lists keep their old
                    // contents until the next unit is selected.
                    UnitData = null;
                    // Reloaded on every token-1 message, so later ID matches pick entries from the
                    // current list.
                    AllSexType = Global.GetAllSexType();
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }

        /// <summary>
        /// Handles token-2 messages: the unit becomes the current one, and its sexes pick the
        /// dress lists.
        /// </summary>
        private void SelectedUnitChanged(MsgData data)
        {
            try
            {
                if (data != null && data.GameDataArgs != null)
                {
                    // Set first, so the Sex and BattleSex setters below see the new unit and write
                    // into it rather than into the previous one.
                    UnitData = data.GameDataArgs.UnitData;
                    if (UnitData != null)
                    {
                        // Matches by ID, so a unit whose Sex equals ID 2 gets the AllSexType entry
                        // with ID 2; a unit with no Sex gets null, which the setter ignores.
                        Sex = AllSexType.FirstOrDefault(x => UnitData.Sex != null && x.ID == UnitData.Sex.ID);
                        BattleSex = AllSexType.FirstOrDefault(x => UnitData.BattleSex != null && x.ID == UnitData.BattleSex.ID);
                    }
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }

        private void InitDress()
        {
            // Each call passes one dress-type key together with the current Sex; the fourteen
            // calls fill the fourteen non-battle slots.
            AllHat = Global.GetAllDress("maozi", Sex);
            AllHairFront = Global.GetAllDress("qianfa", Sex);
            AllHair = Global.GetAllDress("toufa", Sex);
            AllEyes = Global.GetAllDress("yanjing", Sex);
            AllEyeBrows = Global.GetAllDress("meimao", Sex);
            AllMouth = Global.GetAllDress("zuiba", Sex);
            AllNose = Global.GetAllDress("bizi", Sex);
            AllHead = Global.GetAllDress("tou", Sex);
            AllBack = Global.GetAllDress("beishi", Sex);
            AllBody = Global.GetAllDress("shenti", Sex);
            AllFaceFull = Global.GetAllDress("quanlian", Sex);
            AllFaceLeft = Global.GetAllDress("zuolian", Sex);
            AllFaceRight = Global.GetAllDress("youlian", Sex);
            AllForeHead = Global.GetAllDress("meixin", Sex);
            // The boxes lost their entries with the old lists; each finds the unit's dress again.
            this.RaisePropertyChanged("UnitData");
        }

        private void InitBattleDress()
        {
            // Reuses five of the keys from InitDress (shenti, beishi, maozi, toufa, tou), but with
            // BattleSex, so the battle slots offer the same dress types for the battle sex.
            AllBattleBody = Global.GetAllDress("shenti", BattleSex);
            AllBattleBack = Global.GetAllDress("beishi", BattleSex);
            AllBattleHat = Global.GetAllDress("maozi", BattleSex);
            AllBattleHair = Global.GetAllDress("toufa", BattleSex);
            AllBattleHead = Global.GetAllDress("tou", BattleSex);
            // Like the call in InitDress, this lets the battle boxes find the unit's dress again
            // in the new lists.
            this.RaisePropertyChanged("UnitData");
        }

        private void SaveData()
        {
            try
            {
                if (UnitData != null)
                {
                    // Sends the whole unit, including the sex entries that the setters wrote into
                    // it, under the portrait save token.
                    WriteData(new MsgData(new MsgType(MsgToken.MSG_PORTRAIT_SAVE, DataType.Portrait), new PortraitArgs(UnitData)));
                }
            }
            catch (Exception ex)
            {
                // Any failure to build or write the message goes to Send instead of leaving the
                // command.
                Send(ex);
            }
        }
        #endregion

        #region 基类事件
        protected override void Clear() { }

        protected override void InitCommand()
        {
            SaveDataCommand = new RelayCommand(SaveData);
        }

        /// <summary>
        /// Both handlers run for every MsgData sent under their tokens; Loading must run first,
        /// because SelectedUnitChanged needs the AllSexType list it fills.
        /// </summary>
        protected override void RegMessenger()
        {
            Messenger.Default.Register<MsgData>(this, MessengerToken.BackWorker_Loading, Loading);
            Messenger.Default.Register<MsgData>(this, MessengerToken.BackWorker_SelectedUnitChanged, SelectedUnitChanged);
        }
        #endregion
    }
}

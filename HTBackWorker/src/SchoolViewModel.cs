/*
 * Drives the sect panel. A message with token 1 reloads the unit list and the lists the sect's
 * fields choose from; a message with token 3 makes the sect it carries the current School. Every
 * command sends a MsgData under DataType.School through WriteData, and SchoolWindow sends its post
 * assignments through WriteMsgData.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using HTBackWorker.Args;
using HTBackWorker.Windows;
using TallaLix;
using TallaLix.Args;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;

namespace HTBackWorker
{
    /// <summary>
    /// 宗门界面数据模型
    /// </summary>
    public class SchoolViewModel : ViewModel
    {
        #region 变量
        private SchoolData _School;
        private Grade _Grade;
        private TaoistSeed _TaoistSeed;
        private int _Money;
        private int _Relation;
        private ObservableCollection<Unit> _AllUnitData;
        private ObservableCollection<Grade> _AllGradeLevel;
        private ObservableCollection<SchoolStand> _AllSchoolStand;
        private ObservableCollection<SchoolSloganItem> _AllSchoolSloganItem1;
        private ObservableCollection<SchoolSloganItem> _AllSchoolSloganItem2;
        private ObservableCollection<Luck> _AllSchoolLuck;
        private ObservableCollection<TaoistSeed> _AllTaoistSeed;
        #endregion

        #region 属性
        /// <summary>
        /// The sect being edited; every command does nothing while it is null.
        /// </summary>
        public SchoolData School { get => _School; set => Set(ref _School, value); }
        /// <summary>
        /// The grade SchoolWindow filters units by; level 0 stands for every grade.
        /// </summary>
        public Grade Grade { get => _Grade; set => Set(ref _Grade, value); }
        /// <summary>
        /// The taoist seed that the members made heroes get (507).
        /// </summary>
        public TaoistSeed TaoistSeed { get => _TaoistSeed; set => Set(ref _TaoistSeed, value); }
        /// <summary>
        /// The money given to the sect (505).
        /// </summary>
        public int Money { get => _Money; set => Set(ref _Money, value); }
        /// <summary>
        /// The relation value that makes the whole camp friendly (506).
        /// </summary>
        public int Relation { get => _Relation; set => Set(ref _Relation, value); }
        public ObservableCollection<Unit> AllUnitData { get => _AllUnitData; set => Set(ref _AllUnitData, value); }
        public ObservableCollection<Grade> AllGradeLevel { get => _AllGradeLevel; set => Set(ref _AllGradeLevel, value); }
        public ObservableCollection<SchoolStand> AllSchoolStand { get => _AllSchoolStand; set => Set(ref _AllSchoolStand, value); }
        /// <summary>
        /// Slogan items of type 1 (those with an effect) and type 2 (those with a punishment).
        /// </summary>
        public ObservableCollection<SchoolSloganItem> AllSchoolSloganItem1 { get => _AllSchoolSloganItem1; set => Set(ref _AllSchoolSloganItem1, value); }
        public ObservableCollection<SchoolSloganItem> AllSchoolSloganItem2 { get => _AllSchoolSloganItem2; set => Set(ref _AllSchoolSloganItem2, value); }
        public ObservableCollection<Luck> AllSchoolLuck { get => _AllSchoolLuck; set => Set(ref _AllSchoolLuck, value); }
        public ObservableCollection<TaoistSeed> AllTaoistSeed { get => _AllTaoistSeed; set => Set(ref _AllTaoistSeed, value); }

        /// <summary>
        /// Opens SchoolWindow for the post that the parameter names.
        /// </summary>
        public RelayCommand<CommandParameter> AddSchoolUnitCommand { get; set; }
        public RelayCommand SaveDataCommand { get; set; }
        /// <summary>
        /// Receives the selected members (an IList) to remove from the sect.
        /// </summary>
        public RelayCommand<object> DelSchoolUnitCommand { get; set; }
        /// <summary>
        /// Receives the selected member whose post changes.
        /// </summary>
        public RelayCommand<object> ChangedPostCommand { get; set; }
        public RelayCommand ReviveCommand { get; set; }
        public RelayCommand GiveMoneyCommand { get; set; }
        public RelayCommand AllFriendCommand { get; set; }
        public RelayCommand AllHeroCommand { get; set; }
        #endregion

        #region 公用方法
        /// <summary>
        /// Lets SchoolWindow send its post assignments.
        /// </summary>
        public void WriteMsgData(MsgData data)
        {
            WriteData(data);
        }
        #endregion

        #region 处理
        /// <summary>
        /// Handles token-1 messages: drops the current sect and reloads every list from Global.
        /// </summary>
        private void Loading(MsgData data)
        {
            try
            {
                SendBusyState(1);
                if (data != null)
                {
                    School = null;
                    AllUnitData = Global.GetAllUnit();
                    AllGradeLevel = Global.GetAllGradeLevel(true);
                    AllSchoolStand = Global.GetAllSchoolStand();
                    AllSchoolSloganItem1 = Global.GetAllSchoolSloganItem(1);
                    AllSchoolSloganItem2 = Global.GetAllSchoolSloganItem(2);
                    AllSchoolLuck = Global.GetAllSchoolLuck();
                    AllTaoistSeed = Global.GetAllTaoistSeed();
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
            finally
            {
                SendBusyState(-1);
            }
        }

        /// <summary>
        /// Handles token-3 messages: the sect that the reply carries becomes the current one.
        /// </summary>
        private void SelectedSchoolChanged(MsgData data)
        {
            try
            {
                if (data != null && data.GameDataArgs != null)
                {
                    SchoolData school = data.GameDataArgs.SchoolData;
                    if (school != null)
                    {
                        // Before the sect is shown, the list entries with its IDs take the place of its
                        // own copies.
                        school.Stand = Global.Match(AllSchoolStand, school.Stand);
                        school.SchoolSloganItem1Type1 = Global.Match(AllSchoolSloganItem1, school.SchoolSloganItem1Type1);
                        school.SchoolSloganItem1Type2 = Global.Match(AllSchoolSloganItem2, school.SchoolSloganItem1Type2);
                        school.SchoolSloganItem2Type1 = Global.Match(AllSchoolSloganItem1, school.SchoolSloganItem2Type1);
                        school.SchoolSloganItem2Type2 = Global.Match(AllSchoolSloganItem2, school.SchoolSloganItem2Type2);
                        school.SchoolFate = Global.Match(AllSchoolLuck, school.SchoolFate);
                    }
                    School = data.GameDataArgs.SchoolData;
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }

        private void AddSchoolUnit(CommandParameter param)
        {
            try
            {
                if (School != null)
                {
                    new SchoolWindow(this, param) { Owner = DialogService._window }.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }

        private void SaveData()
        {
            try
            {
                if (School != null)
                {
                    WriteData(new MsgData(new MsgType(MsgToken.MSG_SCHOOL_SAVE_PROPERTY, DataType.School), new SchoolArgs(School)));
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }

        private void DelSchoolUnit(object selectedItems)
        {
            try
            {
                if (School != null && selectedItems is IList list && list.Count > 0)
                {
                    ObservableCollection<Unit> units = new ObservableCollection<Unit>(list.OfType<Unit>());
                    WriteData(new MsgData(new MsgType(MsgToken.MSG_SCHOOL_DEL_SCHOOLUNIT, DataType.School), new SchoolArgs(School.UUID, units)));
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }

        private void ChangedPost(object selectedItem)
        {
            try
            {
                if (School != null && selectedItem is Unit unit)
                {
                    WriteData(new MsgData(new MsgType(MsgToken.MSG_SCHOOL_CHANGED_BASTYPE, DataType.School), new SchoolArgs(School.UUID, unit.UUID)));
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }

        private void Revive()
        {
            try
            {
                if (School != null && School.DieUnit != null && School.DieUnit.Count > 0)
                {
                    WriteData(new MsgData(new MsgType(MsgToken.MSG_SCHOOL_REVIVE_SCHOOLUNIT, DataType.School), new SchoolArgs(School.UUID, School.DieUnit)));
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }

        private void GiveMoney()
        {
            try
            {
                if (School != null)
                {
                    WriteData(new MsgData(new MsgType(MsgToken.MSG_SCHOOL_GIVE_MONEY, DataType.School), new SchoolArgs(School.UUID, Money)));
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }

        private void AllFriend()
        {
            try
            {
                if (School != null)
                {
                    WriteData(new MsgData(new MsgType(MsgToken.MSG_SCHOOL_ALLFRIEND, DataType.School), new SchoolArgs(School.UUID, Relation)));
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }

        private void AllHero()
        {
            try
            {
                if (School != null && TaoistSeed != null)
                {
                    WriteData(new MsgData(new MsgType(MsgToken.MSG_SCHOOL_ALLHERO, DataType.School), new SchoolArgs(School.UUID, TaoistSeed)));
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }
        #endregion

        #region 基类事件
        protected override void Clear() { }

        protected override void InitCommand()
        {
            AddSchoolUnitCommand = new RelayCommand<CommandParameter>(AddSchoolUnit);
            SaveDataCommand = new RelayCommand(SaveData);
            DelSchoolUnitCommand = new RelayCommand<object>(DelSchoolUnit);
            ChangedPostCommand = new RelayCommand<object>(ChangedPost);
            ReviveCommand = new RelayCommand(Revive);
            GiveMoneyCommand = new RelayCommand(GiveMoney);
            AllFriendCommand = new RelayCommand(AllFriend);
            AllHeroCommand = new RelayCommand(AllHero);
        }

        protected override void RegMessenger()
        {
            Messenger.Default.Register<MsgData>(this, MessengerToken.BackWorker_Loading, Loading);
            Messenger.Default.Register<MsgData>(this, MessengerToken.BackWorker_SelectedSchoolChanged, SelectedSchoolChanged);
        }
        #endregion
    }
}

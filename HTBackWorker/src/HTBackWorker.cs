/*
 * Drives the main window: MainViewModel opens a shared-memory client, writes requests as MsgData
 * and handles the replies the client raises as events, filling the static Global tables and the
 * bound unit, school and cache lists. Startup asks for configuration first and then for the unit
 * and school roots; selecting an item asks for its detail, and the cache commands choose another
 * saved game, load its units, let the user pick some and send them for transfer. Each written
 * request adds one to a busy counter through the Messenger, and each reply, failed write or client
 * error takes one away. Errors go out on the exception token and are also shown in a dialog when
 * one is registered.
 */
using CommonServiceLocator;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using HTBackWorker.SharedMemory;
using HTBackWorker.Windows;
using TallaLix;
using TallaLix.Args;
using TallaLix.Event;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace HTBackWorker
{
    /// <summary>
    /// 用于Messenger传递消息的令牌
    /// </summary>
    public class MessengerToken
    {
        /// <summary>
        /// 发送异常时发送
        /// </summary>
        public const int BackWorker_Exception = 0;

        /// <summary>
        /// 加载内存中数据时发送
        /// </summary>
        public const int BackWorker_Loading = 1;

        /// <summary>
        /// 改变选中的角色时发送
        /// </summary>
        public const int BackWorker_SelectedUnitChanged = 2;

        /// <summary>
        /// 改变选中的门派时发送
        /// </summary>
        public const int BackWorker_SelectedSchoolChanged = 3;

        /// <summary>
        /// 点击技能修炼按钮时发送
        /// </summary>
        public const int BackWorker_SelectedUnitSkill = 4;

        /// <summary>
        /// 第一个角色信息
        /// </summary>
        public const int BackWorker_SelectedRootUnit = 5;

        /// <summary>
        /// 在角色上复活选中角色
        /// </summary>
        public const int BackWorker_ReviveSelectedUnit = 6;

        /// <summary>
        /// 在角色上复活全部角色
        /// </summary>
        public const int BackWorker_ReviveAllUnit = 7;


        /// <summary>
        /// 在门派里选中角色的门派角色
        /// </summary>

        public const int BackWorker_AddSchoolUnit = 8;

        /// <summary>
        /// 在门派里选中角色 并且开启右键发送角色选中 在角色界面里更改改选中
        /// </summary>
        public const int BackWorker_SelectedSchoolUnit = 9;

        /// <summary>
        /// 选中的备份文件改变
        /// </summary>
        public const int BackWorker_SelectedBakChanged = 10;

        /// <summary>
        /// 加载备份文件
        /// </summary>
        public const int BackWorker_LoadingBak = 11;

        /// <summary>
        /// 回溯备份文件
        /// </summary>
        public const int BackWorker_ReBak = 12;

        /// <summary>
        /// 清空备份文件
        /// </summary>
        public const int BackWorker_ClearBak = 13;

        /// <summary>
        /// 增加所有角色的梅花易数
        /// </summary>
        public const int BackWorker_AllArtistrySkill = 14;

        /// <summary>
        /// 归属点数据发送变化
        /// </summary>
        public const int BackWorker_ChangedPoint = 15;

        /// <summary>
        /// 获取程序版本数据
        /// </summary>
        public const int BackWorker_VerMsg = 16;

        /// <summary>
        /// 更新技能特效
        /// </summary>
        public const int BackWorker_UpdateSkillEffect = 17;

        /// <summary>
        /// 更新法宝技能特效
        /// </summary>
        public const int BackWorker_UpdateArtifactSkillEffect = 18;
        /// <summary>
        /// 保存归属数据
        /// </summary>
        public const int BackWorker_SaveUnit = 500;
        /// <summary>
        /// 保存门派数据
        /// </summary>
        public const int BackWorker_SaveSchool = 501;
        /// <summary>
        /// 保存归属转移记录
        /// </summary>
        public const int BackWorker_SaveUnitLog = 502;


        //处理数据

        /// <summary>
        /// 忙碌状态改变时发送
        /// </summary>
        public const int BackWorker_BusyStateChanged = 1000;

    }

    /// <summary>
    /// Base for view models: the constructor calls the abstract RegMessenger and InitCommand, so
    /// these overrides run before the derived constructor body but after derived field
    /// initializers, and must not rely on anything set in that body.
    /// </summary>
    public abstract class ViewModel : ViewModelBase
    {
        #region 属性

        /// <summary>
        /// Backing value for IsBusy, which is normally driven through BusyCount and not set
        /// directly.
        /// </summary>
        private bool _IsBusy = false;
        /// <summary>
        /// Number of outstanding operations; never negative, because the BusyCount setter clamps
        /// it.
        /// </summary>
        private int _busyCount = 0;
        #endregion

        /// <summary>
        /// Setting this also recomputes IsBusy, so busy means one or more operations are pending.
        /// </summary>
        public int BusyCount
        {
            get
            {
                return _busyCount;
            }

            set
            {
                // Clamps extra decrements to zero. For example, two requests give 1 then 2, two
                // replies bring it back to 0, and a stray third -1 would give -1, which is stored
                // as 0.
                if (value < 0)
                {
                    _busyCount = 0;
                }
                else
                {
                    _busyCount = value;
                }
                // Assigned on every set, so the IsBusy change notification fires even when the
                // count changes but stays above zero.
                IsBusy = _busyCount > 0;
            }
        }
        public bool IsBusy
        {
            get
            {
                return _IsBusy;
            }

            // Raises PropertyChanged on every assignment, even when the value is unchanged.
            set
            {
                _IsBusy = value;
                this.RaisePropertyChanged("IsBusy");
            }
        }

        /// <summary>
        /// 消息提示窗口
        /// </summary>
        public DialogService DialogService
        {
            // Resolved from the service locator on each access, not cached.
            get
            {
                return ServiceLocator.Current.GetInstance<DialogService>();
            }
        }

        #region
        public ViewModel()
        {
            RegMessenger();

            InitCommand();
        }
        #endregion

        #region 公用事件

        #endregion

        #region 公用方法

        /// <summary>
        /// 发送状态
        /// </summary>
        /// <param name="value"></param>
        protected void SendBusyState(int value)
        {
            // Only broadcasts the change; the counter moves only in a view model that registered
            // SetBusyState for this token, as MainViewModel does in RegMessenger.
            Messenger.Default.Send(value, MessengerToken.BackWorker_BusyStateChanged);
        }
        /// <summary>
        /// WPF状态
        /// </summary>
        /// <param name="busyCount"></param>
        protected void SetBusyState(int busyCount)
        {
            // A non-zero value is a delta added to the count (+1 when a request starts, -1 when it
            // ends); zero is a reset command and not a no-op.
            if (busyCount != 0)
            {
                BusyCount += busyCount;
            }
            else
            {
                BusyCount = 0;//强制清零
            }
        }
        #endregion

        #region 处理
        /// <summary>
        /// Marks the view model busy before writing; on success the matching -1 is not sent here
        /// but when the reply arrives (OnReceiveMsg's finally) or the client reports an error.
        /// </summary>
        protected void WriteData(MsgData data)
        {
            try
            {
                SendBusyState(1);

                ClientMemory.WriteMsgData(data);
            }
            catch (Exception e)
            {
                // Matches on the simple type name, so any exception class named
                // FileNotFoundException in any namespace gets the memory-mapped-file message
                // instead of its own.
                if (e.GetType().Name == "FileNotFoundException")
                {
                    Send(new Exception("发送消息失败，未找到内存映射文件！"), MessengerToken.BackWorker_Exception);
                }
                else
                {
                    Send(e, MessengerToken.BackWorker_Exception);
                }
                // A failed write will get no reply, so the busy increment is undone here to keep
                // the counter balanced.
                SendBusyState(-1);
            }
        }

        #endregion


        /// <summary>
        /// Always broadcasts the exception on the given token; the dialog is an extra path that
        /// only runs when a DialogService is registered in SimpleIoc.
        /// </summary>
        protected void Send(Exception ex, int token)
        {
            Messenger.Default.Send(ex, token);
            //如果是在WPF中就直接显示消息
            if (SimpleIoc.Default.IsRegistered<DialogService>())
            {
                // The dialog text is the message and stack trace joined by a newline.
                DialogService.ShowError(ex.Message + "\n" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Sends the exception on the exception token.
        /// </summary>
        protected void Send(Exception ex)
        {
            Send(ex, MessengerToken.BackWorker_Exception);
        }
        /// <summary>
        /// For errors that arrive as text, such as an exception reported from the other side; a new
        /// Exception carrying only the message is broadcast, while the given stack trace appears
        /// only in the dialog.
        /// </summary>
        protected void Send(string msg, string stackTrace, int token)
        {
            Messenger.Default.Send(new Exception(msg), token);
            //如果是在WPF中就直接显示消息
            if (SimpleIoc.Default.IsRegistered<DialogService>())
            {
                DialogService.ShowError(msg + "\n" + stackTrace);
            }
        }
        /// <summary>
        /// Overrides register Messenger handlers; called from the base constructor.
        /// </summary>
        protected abstract void RegMessenger();
        /// <summary>
        /// Overrides create the bound commands; called from the base constructor right after
        /// RegMessenger.
        /// </summary>
        protected abstract void InitCommand();
        protected abstract void Clear();
    }

    /// <summary>
    /// This class contains properties that the main View can data bind to.
    /// <para>
    /// Use the <strong>mvvminpc</strong> snippet to add bindable properties to this ViewModel.
    /// </para>
    /// <para>
    /// You can also use Blend to data bind with the tool's support.
    /// </para>
    /// <para>
    /// See http://www.galasoft.ch/mvvm
    /// </para>
    /// </summary>
    public class MainViewModel : ViewModel
    {
        #region 变量
        /// <summary>
        /// Schools shown in the main view; replaced wholesale on a root load and updated in place
        /// on a school selection.
        /// </summary>
        private ObservableCollection<School> _SchoolList = new ObservableCollection<School>();
        private ObservableCollection<Unit> _UnitList = new ObservableCollection<Unit>();

        /// <summary>
        /// Commands for moving units from another saved game: choose the save, pick its units, then
        /// start the transfer.
        /// </summary>
        public RelayCommand SelectedCacheDataCommand { get; set; }
        public RelayCommand SelectedCacheUnitCommand { get; set; }
        public RelayCommand StartTransferUnitCommand { get; set; }

        /// <summary>
        /// Receives the list of highlighted rows to remove from the pick list.
        /// </summary>
        public RelayCommand<object> DelSelectedCacheUnitCommand { get; set; }
        public RelayCommand DelAllCacheUnitCommand { get; set; }
        public RelayCommand<string> SearchCacheUnitCommand { get; set; }

        public RelayCommand LoadingCommand { get; set; }
        public RelayCommand<string> SearchCommand { get; set; }
        public RelayCommand<object> SelectedDataChangedCommand { get; set; }


        /// <summary>
        /// Units shown in the main view; replaced by a root load or a search, and patched through
        /// Global.UpdateUnits when a unit's detail arrives.
        /// </summary>
        public ObservableCollection<Unit> UnitList
        {
            get
            {
                return _UnitList;
            }

            set
            {
                Set(ref _UnitList, value);
            }
        }
        public ObservableCollection<School> SchoolList
        {
            get
            {
                return _SchoolList;
            }

            set
            {
                Set(ref _SchoolList, value);
            }
        }

        /// <summary>
        /// Saves that units can be taken from, refreshed from Global each time configuration data
        /// arrives.
        /// </summary>
        public ObservableCollection<CacheData> CacheDataList { get => _CacheDataList; set => Set(ref _CacheDataList, value); }
        /// <summary>
        /// Filtered view of AllCacheUnit that the pick window shows; rebuilt as a new copy on each
        /// search.
        /// </summary>
        public ObservableCollection<Unit> CacheUnitList { get => _CacheUnitList; set => Set(ref _CacheUnitList, value); }
        /// <summary>
        /// Every unit loaded from the chosen save; the source that CacheUnitList is filtered from.
        /// </summary>
        public ObservableCollection<Unit> AllCacheUnit { get => _AllCacheUnit; set => Set(ref _AllCacheUnit, value); }
        /// <summary>
        /// Units picked for transfer; StartTransferUnit sends only when this list has entries.
        /// </summary>
        public ObservableCollection<Unit> SelectedCacheUnitList { get => _SelectedCacheUnitList; set => Set(ref _SelectedCacheUnitList, value); }
        public CacheData SelectedCacheData { get => _SelectedCacheData; set => Set(ref _SelectedCacheData, value); }
        public TransferData TransferData
        {
            get
            {
                return _TransferData;
            }

            set
            {
                Set(ref _TransferData, value);
            }
        }

        /// <summary>
        /// Created lazily by InitClient and set back to null by OnReceiveError, so the next Loading
        /// builds a new client.
        /// </summary>
        private ClientMemory clientMemory;
        private TransferData _TransferData;
        private CacheData _SelectedCacheData = null;
        private ObservableCollection<CacheData> _CacheDataList;
        private ObservableCollection<Unit> _AllCacheUnit = null;
        private ObservableCollection<Unit> _CacheUnitList = null;
        private ObservableCollection<Unit> _SelectedCacheUnitList = null;
        #endregion

        #region 事件处理

        /// <summary>
        /// A client error ends the pending request, so one busy unit is released and the client is
        /// dropped to be rebuilt on the next Loading.
        /// </summary>
        private void OnReceiveError(Exception e)
        {
            clientMemory = null;
            Send(e, MessengerToken.BackWorker_Exception);
            SendBusyState(-1);
        }
        /// <summary>
        /// Becomes true after the first configuration reply, so later Loading calls skip straight
        /// to the root request.
        /// </summary>
        private bool isInitData = false;
        /// <summary>
        /// Passes version data on to whoever listens on the version token.
        /// </summary>
        private void OnVersionMsg(VersionData e)
        {
            Messenger.Default.Send(e, MessengerToken.BackWorker_VerMsg);
        }
        /// <summary>
        /// 接收到远程的数据
        /// </summary>
        /// <param name="e"></param>
        private void OnReceiveMsg(MsgData e)
        {
            // Every reply releases one busy unit in the finally block, whether it carries a server
            // exception, is dispatched or throws while being applied.
            try
            {
                if (e.Exception != null)
                {
                    Send("服务端异常\n" + e.Exception.Message, e.Exception.StackTrace, MessengerToken.BackWorker_Exception);
                }
                else
                {
                    // Types not listed here are ignored apart from the busy release.
                    switch (e.MsgType.Type)
                    {
                        case DataType.InitData:
                            SetConfData(e.ConfArgs);
                            break;

                        // Lists are filled before the loading message goes out, so its receivers
                        // see the new Global data.
                        case DataType.GetAllUnitAndSchool:
                            SetAllUnitAndSchool(e.GameDataArgs);
                            Messenger.Default.Send(e, MessengerToken.BackWorker_Loading);
                            break;

                        // The changed unit is merged into UnitList before receivers of the
                        // selection message run.
                        case DataType.GetUnit:
                            UpdateUnit(e.GameDataArgs.UpdateUnit);
                            Messenger.Default.Send(e, MessengerToken.BackWorker_SelectedUnitChanged);
                            break;

                        // A school reply carries both units and schools; both are merged before
                        // the message goes out.
                        case DataType.GetSchool:
                            UpdateUnit(e.GameDataArgs.UpdateUnit);
                            UpdateSchool(e.GameDataArgs.UpdateSchool);
                            Messenger.Default.Send(e, MessengerToken.BackWorker_SelectedSchoolChanged);
                            break;

                        case DataType.GetSkillEffect:
                            Messenger.Default.Send(e.GameDataArgs, MessengerToken.BackWorker_UpdateSkillEffect);
                            break;
                        case DataType.GetArtifactSkillEffect:
                            Messenger.Default.Send(e.GameDataArgs, MessengerToken.BackWorker_UpdateArtifactSkillEffect);
                            break;
                        // Units from another saved game go into the cache lists, not into
                        // UnitList.
                        case DataType.GetCacheUnit:
                            SetCacheUnit(e.GameDataArgs.Units);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Send(ex, MessengerToken.BackWorker_Exception);
            }
            finally
            {
                SendBusyState(-1);
            }
        }
        #endregion

        #region 公用方法
        #endregion
        #region 命令集
        /// <summary>
        /// Resets TransferData on every load. The first successful load requests configuration
        /// data, and SetConfData then requests the roots; once isInitData is true, or while the
        /// client reports State as false, the root data is requested directly.
        /// </summary>
        private void Loading()
        {
            try
            {
                // Safe to call every time; it only creates and starts a client when none exists.
                InitClient();

                TransferData = new TransferData();

                if (clientMemory != null && clientMemory.State && !isInitData)
                {
                    WriteData(new MsgData(new MsgType(MsgToken.MSG_INIT_CONFDATA, DataType.InitData)));
                }
                else
                {
                    // Also reached when the client's State is false; then the write may fail and
                    // be reported through WriteData's catch.
                    WriteData(new MsgData(new MsgType(MsgToken.MSG_GET_ALLUNITANDSCHOOL, DataType.GetAllUnitAndSchool)));
                }
            }
            catch (Exception e)
            {
                Send(e, MessengerToken.BackWorker_Exception);
            }
        }

        /// <summary>
        /// Filters through Global.GetAllUnit and replaces UnitList; the busy count rises and falls
        /// around it because no remote request is made.
        /// </summary>
        private void Search(string value)
        {
            try
            {
                SendBusyState(1);
                UnitList = Global.GetAllUnit(value);
            }
            catch (Exception e)
            {
                Send(e, MessengerToken.BackWorker_Exception);
            }
            finally
            {
                SendBusyState(-1);
            }
        }
        #endregion

        #region 选中改变
        /// <summary>
        /// 选中的改变
        /// </summary>
        /// <param name="obj"></param>

        private void SelectedDataChanged(object obj)
        {
            try
            {
                // The argument may be a Unit or a School; each match sends its own detail request
                // by UUID, and anything else sends nothing.
                Unit u = obj as Unit;

                if (u != null)
                {
                    WriteData(new MsgData(new MsgType(MsgToken.MSG_GET_UNIT, DataType.GetUnit), u.UUID));
                }
                School s = obj as School;
                if (s != null)
                {
                    WriteData(new MsgData(new MsgType(MsgToken.MSG_GET_SCHOOL, DataType.GetSchool), s.UUID));
                }
            }
            catch (Exception e)
            {
                Send(e, MessengerToken.BackWorker_Exception);
            }
        }

        #endregion

        #region 远程处理

        /// <summary>
        /// Handlers are attached once per client instance, and listening starts only after they are
        /// attached, so no early reply is missed by them.
        /// </summary>
        private void InitClient()
        {
            if (clientMemory == null)
            {
                clientMemory = new ClientMemory();
                clientMemory.ReceiveMsg += OnReceiveMsg;
                clientMemory.ReceiveError += OnReceiveError;
                clientMemory.VersionMsg += OnVersionMsg;
                clientMemory.StartListen();
            }
        }
        /// <summary>
        /// Stores a copy of the received units and empties the shown and picked lists, so nothing
        /// from the previously chosen save stays visible or selected.
        /// </summary>
        private void SetCacheUnit(ObservableCollection<Unit> units)
        {
            AllCacheUnit = new ObservableCollection<Unit>(units);
            if (CacheUnitList != null)
            {
                CacheUnitList.Clear();
            }
            if (SelectedCacheUnitList != null)
            {
                SelectedCacheUnitList.Clear();
            }
        }

        /// <summary>
        /// Opens the save chooser as a modal dialog; a CacheData result asks the other side for
        /// that save's units, and any other result clears the current choice and lists.
        /// </summary>
        private void SelectedCacheDataCMD()
        {
            try
            {
                SelectedCacheDataWindow dataWindow = new SelectedCacheDataWindow(this);

                // ShowDialog here returns an object, and only a CacheData counts as a choice;
                // closing without one takes the else branch.
                if (dataWindow.ShowDialog(DialogService._window) is CacheData t)
                {
                    SelectedCacheData = t;
                    WriteData(new MsgData(new MsgType(MsgToken.MSG_GET_CACHEUNIT, DataType.GetCacheUnit), new TransferUnitArgs(t.Folder)));

                }
                else
                {
                    SelectedCacheData = null;
                    if (CacheUnitList != null)
                    {
                        CacheUnitList.Clear();
                    }
                    if (SelectedCacheUnitList != null)
                    {
                        SelectedCacheUnitList.Clear();
                    }
                }

            }
            catch (Exception ex)
            {
                Send(ex, MessengerToken.BackWorker_Exception);
            }

        }

        /// <summary>
        /// Does nothing until a save's units have arrived; each opening starts from the full
        /// unfiltered list.
        /// </summary>
        private void SelectedCacheUnit()
        {
            try
            {
                if (AllCacheUnit != null)
                {
                    // A copy, so that later searches replace CacheUnitList without touching
                    // AllCacheUnit.
                    CacheUnitList = new ObservableCollection<Unit>(AllCacheUnit);
                    Window window = new SelectedCacheUnitWindow(this);
                    window.Owner = DialogService._window;
                    window.ShowDialog();
                }
            }
            catch (Exception e)
            {
                Send(e, MessengerToken.BackWorker_Exception);
            }
        }

        /// <summary>
        /// Sends nothing, and reports nothing, unless a save is chosen, TransferData exists and at
        /// least one unit is picked.
        /// </summary>
        private void StartTransferUnit()
        {
            try
            {
                if (SelectedCacheData != null && TransferData != null && SelectedCacheUnitList != null && SelectedCacheUnitList.Count > 0)
                {
                    WriteData(new MsgData(new MsgType(MsgToken.MSG_TRANSFER_START, DataType.Transfer), new TransferUnitArgs(SelectedCacheData.Folder, TransferData, SelectedCacheUnitList)));
                }
            }
            catch (Exception e)
            {

                Send(e, MessengerToken.BackWorker_Exception);
            }
        }

        /// <summary>
        /// Removes from the pick list each passed unit whose UUID matches, taking only the first
        /// match per unit.
        /// </summary>
        private void DelSelectedCacheUnit(object obj)
        {
            try
            {
                if (SelectedCacheUnitList != null && SelectedCacheUnitList.Count > 0)
                {
                    // Only a non-empty IList is handled, as when a multi-select control passes its
                    // selected items.
                    if (obj is System.Collections.IList list && list.Count > 0)
                    {
                        for (int i = 0; i < list.Count; i++)
                        {
                            Unit unit = list[i] as Unit;
                            for (int j = 0; j < SelectedCacheUnitList.Count; j++)
                            {
                                if (SelectedCacheUnitList[j].UUID == unit.UUID)
                                {
                                    SelectedCacheUnitList.RemoveAt(j);
                                    // After a removal the outer loop repeats the same index; if
                                    // the passed list shrank with the removal, the next unit has
                                    // moved into that slot, and if it did not, the repeat finds no
                                    // match and moves on.
                                    i--;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Send(e, MessengerToken.BackWorker_Exception);
            }
        }

        /// <summary>
        /// Empties the pick list; it leaves the loaded units and the chosen save as they are.
        /// </summary>
        private void DelAllCacheUnit()
        {
            if (SelectedCacheUnitList != null && SelectedCacheUnitList.Count > 0)
            {
                SelectedCacheUnitList.Clear();
            }
        }

        /// <summary>
        /// An empty or null query restores the full list; an error such as AllCacheUnit not yet
        /// loaded is reported on the exception token.
        /// </summary>
        private void SearchCacheUnit(string value)
        {
            try
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // The name is matched with the query as typed, SearchTxt with the query
                    // upper-cased; for the query ab, a unit matches if its Name contains ab or its
                    // SearchTxt contains AB.
                    CacheUnitList = new ObservableCollection<Unit>(AllCacheUnit.Where(x => x.Name.Contains(value) || x.SearchTxt.Contains(value.ToUpper())));
                }
                else
                {
                    CacheUnitList = new ObservableCollection<Unit>(AllCacheUnit);
                }
            }
            catch (Exception e)
            {
                Send(e, MessengerToken.BackWorker_Exception);
            }
        }
        #endregion

        #region 收到远程数据的处理
        /// <summary>
        /// Only Name and IsMain are copied onto matching entries, so bindings on the existing
        /// objects stay in place; received schools with no UUID match in SchoolList are left out of
        /// the list.
        /// </summary>
        private void UpdateSchool(ObservableCollection<School> schools)
        {

            if (schools != null && schools.Count > 0)
            {
                foreach (School oc in schools)
                {
                    for (int i = 0; i < SchoolList.Count; i++)
                    {
                        if (SchoolList[i].UUID == oc.UUID)
                        {
                            SchoolList[i].Name = oc.Name;
                            SchoolList[i].IsMain = oc.IsMain;
                            break;
                        }
                    }
                }

                // The received schools are also handed to Global so its table stays in step with
                // the view.
                Global.SetAllSchool(schools);
            }

        }


        /// <summary>
        /// Each received unit is handed to Global.UpdateUnits together with the bound list; a null
        /// or empty input changes nothing.
        /// </summary>
        private void UpdateUnit(ObservableCollection<Unit> units)
        {

            if (units != null && units.Count > 0)
            {
                foreach (Unit oc in units)
                {
                    Global.UpdateUnits(oc, UnitList);
                }
            }

        }
        /// <summary>
        /// 批量设置配置数据
        /// </summary>
        /// <param name="args"></param>
        private void SetConfData(ConfArgs args)
        {
            // Fills every configuration table in Global from the reply; these tables are not
            // checked for null here.
            Global.SetAllAppellation(args.Appellations);
            Global.SetAllLuck(args.Lucks);
            Global.SetAllSchoolLuck(args.SchoolLucks);
            Global.SetAllGrade(args.Grades);
            Global.SetAllGradeLevel(args.GradeLevels);
            Global.SetAllSchoolSloganItem(args.SchoolSloganItems);
            Global.SetAllDressData(args.DressDatas);
            Global.SetAllField(args.Fields);
            Global.SetAllElder(args.Elders);
            Global.SetTaoistSeed(args.TaoistSeeds);
            Global.SetAllHobby(args.Hobbies);
            Global.SetAllCharacter(args.Characters);
            Global.SetAllProp(args.Props);
            Global.SetAllPropType(args.PropTypes);
            Global.SetAllSkillInfo(args.SkillInfos);
            Global.SetAllSkillType(args.SkillTypes);
            Global.SetAllAbilityInfo(args.AbilityInfos);
            Global.SetAllAbilitySuitInfo(args.AbilitySuitInfos);
            Global.SetAllStepInfo(args.StepInfos);
            Global.SetAllSkillEffect(args.SkillEffects);
            Global.SetAllSkillGroup(args.SkillGroups);
            Global.SetAllCacheData(args.CacheDatas);

            // These sections are set only when present in the reply, so a missing one keeps
            // whatever Global already holds.
            if (args.Wingmans != null)
            {
                Global.SetAllWingman(args.Wingmans);
            }
            if (args.WingmanEffects != null)
            {
                Global.SetAllWingmanEffect(args.WingmanEffects);
            }
            if (args.WingmanFixValues != null)
            {
                Global.SetAllWingmanFixValue(args.WingmanFixValues);
            }
            if (args.Artifacts != null)
            {
                Global.SetAllArtifact(args.Artifacts);
            }
            if (args.DevilDemons != null)
            {
                Global.SetAllDevilDemon(args.DevilDemons);
            }
            // Rebuilt after the tables are set, so the chooser lists the saves from this reply.
            CacheDataList = Global.GetAllCacheData();

            // Chains the first root request from the first configuration reply, which makes
            // startup load configuration before units and schools.
            if (!isInitData)
            {
                isInitData = true;
                WriteData(new MsgData(new MsgType(MsgToken.MSG_GET_ALLUNITANDSCHOOL, DataType.GetAllUnitAndSchool)));
            }

        }
        /// <summary>
        /// Each part is stored in Global and then read back into its bound list; a null part leaves
        /// its current list unchanged.
        /// </summary>
        private void SetAllUnitAndSchool(GameDataArgs args)
        {
            if (args.Schools != null)
            {
                Global.SetAllSchool(args.Schools);
                SchoolList = Global.GetAllSchool();
            }
            if (args.Units != null)
            {
                Global.SetAllUnit(args.Units);
                UnitList = Global.GetAllUnit();
            }

        }


        #endregion
        #region 基类事件

        /// <summary>
        /// Nothing to reset for this view model.
        /// </summary>
        protected override void Clear() { }

        /// <summary>
        /// 命令初始化
        /// </summary>
        protected override void InitCommand()
        {
            // Each command just forwards to a private handler.
            LoadingCommand = new RelayCommand(Loading);
            SearchCommand = new RelayCommand<string>(Search);
            SelectedDataChangedCommand = new RelayCommand<object>(SelectedDataChanged);

            SelectedCacheDataCommand = new RelayCommand(SelectedCacheDataCMD);
            SelectedCacheUnitCommand = new RelayCommand(SelectedCacheUnit);
            SearchCacheUnitCommand = new RelayCommand<string>(SearchCacheUnit);
            StartTransferUnitCommand = new RelayCommand(StartTransferUnit);
            DelAllCacheUnitCommand = new RelayCommand(DelAllCacheUnit);
            DelSelectedCacheUnitCommand = new RelayCommand<object>(DelSelectedCacheUnit);
        }

        /// <summary>
        /// 消息注册
        /// </summary>
        protected override void RegMessenger()
        {

            // Links busy messages to this instance's counter: the +1 and -1 from SendBusyState
            // become BusyCount changes and so IsBusy.
            Messenger.Default.Register<int>(this, MessengerToken.BackWorker_BusyStateChanged, SetBusyState);

        }

        #endregion
    }
}

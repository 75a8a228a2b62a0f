/*
 * Drives the martial keys. A message with token 2 makes the unit it carries the current one. The
 * push command fills the five option lists from the data files beside the program, opens
 * PushMartialWindow over this view model and, unless it was cancelled, sends the chosen keys (609).
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using HTBackWorker.Windows;
using TallaLix;
using TallaLix.Args;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace HTBackWorker
{
    /// <summary>
    /// 武学出招数据模型
    /// </summary>
    public class MartialViewModel : ViewModel
    {
        #region 变量
        private UnitData _UnitData;
        private ObservableCollection<string> _AllXinFa;
        private ObservableCollection<string> _AllMouseLeft;
        private ObservableCollection<string> _AllMouseRight;
        private ObservableCollection<string> _AllSpace;
        private ObservableCollection<string> _AllRKey;
        private string _XinFa;
        private string _MouseLeft;
        private string _MouseRight;
        private string _Space;
        private string _RKey;
        #endregion

        #region 属性
        public UnitData UnitData { get => _UnitData; set => Set(ref _UnitData, value); }
        /// <summary>
        /// Options of the five keys, one per line of the data files.
        /// </summary>
        public ObservableCollection<string> AllXinFa { get => _AllXinFa; set => Set(ref _AllXinFa, value); }
        public ObservableCollection<string> AllMouseLeft { get => _AllMouseLeft; set => Set(ref _AllMouseLeft, value); }
        public ObservableCollection<string> AllMouseRight { get => _AllMouseRight; set => Set(ref _AllMouseRight, value); }
        public ObservableCollection<string> AllSpace { get => _AllSpace; set => Set(ref _AllSpace, value); }
        public ObservableCollection<string> AllRKey { get => _AllRKey; set => Set(ref _AllRKey, value); }
        /// <summary>
        /// The chosen options.
        /// </summary>
        public string XinFa { get => _XinFa; set => Set(ref _XinFa, value); }
        public string MouseLeft { get => _MouseLeft; set => Set(ref _MouseLeft, value); }
        public string MouseRight { get => _MouseRight; set => Set(ref _MouseRight, value); }
        public string Space { get => _Space; set => Set(ref _Space, value); }
        public string RKey { get => _RKey; set => Set(ref _RKey, value); }

        public RelayCommand PushMartialCommand { get; set; }
        #endregion

        #region 处理
        /// <summary>
        /// Handles token-2 messages: the unit becomes the current one.
        /// </summary>
        private void SelectedUnitChanged(MsgData data)
        {
            if (data != null && data.GameDataArgs != null)
            {
                UnitData = data.GameDataArgs.UnitData;
            }
        }

        /// <summary>
        /// 出招
        /// </summary>
        private void PushMartial()
        {
            try
            {
                if (UnitData != null)
                {
                    AllXinFa = ReadOptions(Global.GetXinFa());
                    AllMouseLeft = ReadOptions(Global.GetMouseLeft());
                    AllMouseRight = ReadOptions(Global.GetMouseRight());
                    AllSpace = ReadOptions(Global.GetSpace());
                    AllRKey = ReadOptions(Global.GetRKey());
                    PushMartialWindow win = new PushMartialWindow(this) { Owner = DialogService._window };
                    win.ShowDialog();
                    if (!win.IsCancel)
                    {
                        WriteData(new MsgData(new MsgType(MsgToken.MSG_MARTIAL_PUSH, DataType.Martial), new MartialArgs(UnitData.UUID, MouseLeft, MouseRight, Space, RKey, new List<string> { XinFa })));
                    }
                }
            }
            catch (Exception ex)
            {
                Send(ex);
            }
        }

        /// <summary>
        /// The non-blank lines of a data file.
        /// </summary>
        private static ObservableCollection<string> ReadOptions(string path)
        {
            return new ObservableCollection<string>(File.ReadAllLines(path).Where(x => !string.IsNullOrWhiteSpace(x)));
        }
        #endregion

        #region 基类事件
        protected override void Clear() { }

        protected override void InitCommand()
        {
            PushMartialCommand = new RelayCommand(PushMartial);
        }

        protected override void RegMessenger()
        {
            Messenger.Default.Register<MsgData>(this, MessengerToken.BackWorker_SelectedUnitChanged, SelectedUnitChanged);
        }
        #endregion
    }
}

/*
 * Lets staff browse items filtered by item type and reports whether the dialog was cancelled.
 * Choosing a type in the combo box rebuilds the view model's item list, and the Loaded handler
 * selects the first type. The save and cancel buttons set the cancel flag, and ShowDialog(Window)
 * returns that flag once the modal loop ends.
 */
namespace HTBackWorker.Windows
{
    using TallaLix;
    using Panuon.UI.Silver;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// PropWindow.xaml 的交互逻辑
    /// </summary>
    public partial class PropWindow : WindowX
    {
        private PropViewModel _VM = null;

        /// <summary>
        /// Starts true, so closing the window any way other than the save button reports a cancel.
        /// </summary>
        private bool _IsCancel = true;

        public PropWindow(PropViewModel vm)
        {
            InitializeComponent();

            _VM = vm;

            this.DataContext = _VM;
            
            this.Loaded += PropWindow_Loaded;
        }

        /// <summary>
        /// 加载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PropWindow_Loaded(object sender, RoutedEventArgs e)
        {
            cboPropType.SelectedIndex = 0;
        }
        /// <summary>
        /// 显示窗体
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public bool ShowDialog(Window owner)
        {
            this.Owner = owner;

            this.ShowDialog();

            // True means cancelled, so callers should go on only when this is false.
            return _IsCancel;
        }
        /// <summary>
        /// 物品类型改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboPropType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The type list is loaded the first time the selection changes.
            if (_VM.AllPropType == null)
                _VM.AllPropType = Global.GetAllPropType(true);
            // A type of -1 stands for all items. Any other value keeps only the items whose
            // PropType.Type matches; for example, choosing type 3 yields a new collection holding
            // just the type 3 items.
            if (_VM.PropType != null)
                _VM.AllProp = _VM.PropType.Type == -1 ?
                    Global.GetAllProp() : new System.Collections.ObjectModel.ObservableCollection<Prop>(Global.GetAllProp().Where(x => x.PropType.Type == _VM.PropType.Type));
        }

        /// <summary>
        /// 输入框加载完成的时候默认为获得焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            (sender as TextBox).Focus();
        }

        /// <summary>
        /// 保存按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            this._IsCancel = false;

            this.Close();
        }

        /// <summary>
        /// 取消按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this._IsCancel = true;

            this.Close();
        }
    }
}

/*
 * Lets staff pick one cached record from a grid, with the main view model as data context.
 * ShowDialog(Window) returns the selected row when the pick is confirmed by double-click or the
 * save button, and an empty string otherwise. A cancel can therefore be told apart by the result
 * being a string.
 */
namespace HTBackWorker.Windows
{
    using Panuon.UI.Silver;
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// SelectedCacheDataWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SelectedCacheDataWindow : WindowX
    {
        public SelectedCacheDataWindow(MainViewModel vm)
        {
            InitializeComponent();

            this.DataContext = vm;
        }
        /// <summary>
        /// 是否取消，
        /// </summary>
        private bool _IsCancel = true;

        /// <summary>
        /// 显示窗体
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public object ShowDialog(Window owner)
        {
            // Setting the owner lets CenterOwner place the dialog over the calling window.
            this.Owner = owner;

            this.ShowDialog();

            return _IsCancel ? string.Empty : dataGrid.SelectedItem;
        }

        /// <summary>
        /// 双击选中条目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicking with no row selected leaves the window open.
            if (dataGrid.SelectedItem != null)
            {
                this._IsCancel = false;

                this.Close();
            }
        }
        /// <summary>
        /// 保存按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            // Saving with no row selected counts as a cancel, so the caller gets the empty string.
            if (dataGrid.SelectedItem != null)
                this._IsCancel = false;
            else
                this._IsCancel = true;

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

/*
 * Modal editor for rebirth attributes, upper attributes and skills, bound to the given view model,
 * with one delete button per list. Each delete removes the selected entry straight from that
 * list's ObservableCollection, so the change reaches the view model at once. ShowDialog only
 * reports whether save was pressed.
 */
namespace HTBackWorker.Windows
{
    using TallaLix;
    using Panuon.UI.Silver;
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// 僚机转生选项相关界面
    /// </summary>
    public partial class RebornWindow : WindowX
    {
        public RebornWindow(PropertyViewModel vm)
        {
            InitializeComponent();

            this.DataContext = vm;
        }
        /// <summary>
        /// 是否取消窗体，以便任务的执行
        /// </summary>
        private bool IsCancel = true;
        
        /// <summary>
        /// 显示窗体
        /// </summary>
        /// <returns></returns>
        public new bool ShowDialog()
        {
            // This method hides the base method rather than overriding it, so it only runs when
            // called through a RebornWindow reference. It returns true when the window closed
            // without saving.
            base.ShowDialog();

            return this.IsCancel;
        }

        /// <summary>
        /// 保存按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.IsCancel = false;

            this.Close();
        }

        /// <summary>
        /// 删除转生属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_DelWingmanFixValue(object sender, RoutedEventArgs e)
        {
            // Both pattern checks must pass: the list must be bound to a typed collection and must
            // have a selection. Nothing is removed when the list is empty or nothing is selected,
            // and the removal uses the selected index in that same collection.
            if (lbFixValue.ItemsSource is ObservableCollection<WingmanFixValue> wingmanFixValues && lbFixValue.SelectedItem is WingmanFixValue)
            {
                wingmanFixValues.RemoveAt(lbFixValue.SelectedIndex);
            }
        }

        /// <summary>
        /// 删除转生特技
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_DelWingmanEffect(object sender, RoutedEventArgs e)
        {
            if (lbEffect.ItemsSource is ObservableCollection<WingmanEffect> wingmanEffects && lbEffect.SelectedItem is WingmanEffect)
            {
                wingmanEffects.RemoveAt(lbEffect.SelectedIndex);
            }
        }

        /// <summary>
        /// 删除转生上级属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_DelWingmanFixValueUp(object sender, RoutedEventArgs e)
        {
            if (lbFixValueUp.ItemsSource is ObservableCollection<WingmanFixValue> wingmanFixValues && lbFixValueUp.SelectedItem is WingmanFixValue)
            {
                wingmanFixValues.RemoveAt(lbFixValueUp.SelectedIndex);
            }
        }
    }
}

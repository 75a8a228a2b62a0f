/*
 * Modal dialog for a tao soul: its main trait and two secondary traits, chosen from the prop view
 * model's field lists. ShowDialog returns their IDs, or null when cancelled.
 */
namespace HTBackWorker.Windows
{
    using Panuon.UI.Silver;
    using System.Windows;

    /// <summary>
    /// CusDaoHunWindow.xaml 的交互逻辑
    /// </summary>
    public partial class CusDaoHunWindow : WindowX
    {
        public bool IsCancel = true;

        public CusDaoHunWindow(PropViewModel vm)
        {
            InitializeComponent();

            this.DataContext = vm;
        }

        /// <summary>
        /// 显示窗体
        /// </summary>
        /// <returns>the main trait's ID and the two secondary traits' IDs; null when cancelled</returns>
        public new int[] ShowDialog()
        {
            base.ShowDialog();

            return IsCancel ? null : new int[] { (int)cboMain.SelectedValue, (int)cboVice1.SelectedValue, (int)cboVice2.SelectedValue };
        }

        /// <summary>
        /// 确定按钮点击: counts as a cancel unless all three are chosen.
        /// </summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            this.IsCancel = cboMain.SelectedValue == null || cboVice1.SelectedValue == null || cboVice2.SelectedValue == null;

            this.Close();
        }

        /// <summary>
        /// 取消按钮点击
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.IsCancel = true;

            this.Close();
        }
    }
}

/*
 * Modal dialog for a devil demon: an entry of the prop view model's devil demons and a grade
 * level. ShowDialog returns {ID, grade level}, or null when cancelled.
 */
namespace HTBackWorker.Windows
{
    using Panuon.UI.Silver;
    using System.Windows;

    /// <summary>
    /// CusDevilDemonWindow.xaml 的交互逻辑
    /// </summary>
    public partial class CusDevilDemonWindow : WindowX
    {
        public bool IsCancel = true;

        public CusDevilDemonWindow(PropViewModel vm)
        {
            InitializeComponent();

            this.DataContext = vm;
        }

        /// <summary>
        /// 显示窗体
        /// </summary>
        /// <returns>the devil demon's ID and the grade level; null when cancelled</returns>
        public new int[] ShowDialog()
        {
            base.ShowDialog();

            return IsCancel ? null : new int[] { (int)cboDevilDemon.SelectedValue, (int)cboGrade.SelectedValue };
        }

        /// <summary>
        /// 确定按钮点击: counts as a cancel unless both are chosen.
        /// </summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            this.IsCancel = cboDevilDemon.SelectedValue == null || cboGrade.SelectedValue == null;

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

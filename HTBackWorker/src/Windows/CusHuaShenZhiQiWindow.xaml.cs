/*
 * Modal dialog for an artifact of transformation: a basis type and a grade level, both from
 * Global. ShowDialog returns {basis type, grade level}, or null when cancelled.
 */
namespace HTBackWorker.Windows
{
    using TallaLix;
    using Panuon.UI.Silver;
    using System.Collections.ObjectModel;
    using System.Windows;

    /// <summary>
    /// CusHuaShenZhiQiWindow.xaml 的交互逻辑
    /// </summary>
    public partial class CusHuaShenZhiQiWindow : WindowX
    {
        public bool IsCancel = true;

        /// <summary>
        /// 基础类型, one per field basis type
        /// </summary>
        public ObservableCollection<Data> AllBasType { get; private set; }

        /// <summary>
        /// 境界
        /// </summary>
        public ObservableCollection<Grade> AllGradeLevel { get; private set; }

        public CusHuaShenZhiQiWindow()
        {
            AllBasType = Global.GetAllBasType();
            AllGradeLevel = Global.GetAllGradeLevel();

            InitializeComponent();

            this.DataContext = this;
        }

        /// <summary>
        /// 显示窗体
        /// </summary>
        /// <returns>the basis type and the grade level; null when cancelled</returns>
        public new int[] ShowDialog()
        {
            base.ShowDialog();

            return IsCancel ? null : new int[] { (int)cboBasType.SelectedValue, (int)cboGrade.SelectedValue };
        }

        /// <summary>
        /// 确定按钮点击: counts as a cancel unless both are chosen.
        /// </summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            this.IsCancel = cboBasType.SelectedValue == null || cboGrade.SelectedValue == null;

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

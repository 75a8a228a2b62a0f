/*
 * Modal dialog for a magic artifact. Choosing an artifact runs the view model's
 * ArtifactSelectedChangedCommand, whose reply fills AllArtifactFixValue; the effects added from
 * there are collected into ArtifactFixValues. ShowDialog returns the artifact's ID followed by the
 * effects' IDs, or null when cancelled.
 */
namespace HTBackWorker.Windows
{
    using TallaLix;
    using Panuon.UI.Silver;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// CusArtifactWindow.xaml 的交互逻辑
    /// </summary>
    public partial class CusArtifactWindow : WindowX
    {
        private PropViewModel _VM = null;

        public bool IsCancel = true;

        public CusArtifactWindow(PropViewModel vm)
        {
            InitializeComponent();

            _VM = vm;
            _VM.AllArtifactFixValue = null;
            _VM.ArtifactFixValues = new ObservableCollection<SkillEffect>();

            this.DataContext = _VM;
        }

        /// <summary>
        /// 显示窗体
        /// </summary>
        /// <returns>the artifact's ID and the chosen effects' IDs; null when cancelled</returns>
        public new int[] ShowDialog()
        {
            base.ShowDialog();

            if (IsCancel)
            {
                return null;
            }
            return new int[] { (int)cboArtifact.SelectedValue }.Concat(_VM.ArtifactFixValues.Select(x => x.ID)).ToArray();
        }

        /// <summary>
        /// 法宝选中改变: asks for the artifact's effects and drops the effects chosen so far.
        /// </summary>
        private void cboArtifact_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _VM.ArtifactFixValues = new ObservableCollection<SkillEffect>();
            _VM.ArtifactSelectedChangedCommand.Execute(cboArtifact.SelectedItem);
        }

        /// <summary>
        /// 添加效果
        /// </summary>
        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            if (lbAllFixValue.SelectedItem is SkillEffect effect)
            {
                _VM.ArtifactFixValues.Add(effect);
            }
        }

        /// <summary>
        /// 删除效果
        /// </summary>
        private void DelButton_Click(object sender, RoutedEventArgs e)
        {
            if (lbFixValue.SelectedItem is SkillEffect effect)
            {
                _VM.ArtifactFixValues.Remove(effect);
            }
        }

        /// <summary>
        /// 确定按钮点击: counts as a cancel unless an artifact is chosen.
        /// </summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            this.IsCancel = cboArtifact.SelectedValue == null;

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

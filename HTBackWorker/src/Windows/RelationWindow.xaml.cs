/*
 * Lets staff pick characters related to one already chosen. The constructor fills the view model
 * with every unit, then the grade combo and the three check boxes all rerun one search. That
 * search first filters by hero flag, school and grade, then narrows the result to relatives of the
 * view model's UnitData. ShowDialog(Window) returns the grid's selected rows, or null if the user
 * cancelled.
 */
namespace HTBackWorker.Windows
{
    using TallaLix;
    using Panuon.UI.Silver;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// RelationWindow.xaml 的交互逻辑
    /// </summary>
    public partial class RelationWindow : WindowX
    {
        /// <summary>
        /// VM
        /// </summary>
        RelationViewModel _VM = null;

        private bool _IsCancel = true;

        public RelationWindow(RelationViewModel vm)
        {
            InitializeComponent();
            
            _VM = vm;
            
            // Filled before the DataContext is set, so the grid binds to the full list and the
            // non-null check in SearchUnit passes.
            _VM.AllUnitData = Global.GetAllUnit();
            
            this.DataContext = _VM;

            this.Loaded += RelationWindow_Loaded;
        }

        /// <summary>
        /// 筛选相关武将
        /// </summary>
        private void SearchUnit()
        {
            // Nothing is filtered until both a grade and a reference unit are set.
            if (_VM.Grade != null && _VM.UnitData != null && _VM.AllUnitData != null)
            {
                // When a box is unchecked, the hero clause admits every unit and the school clause
                // keeps units whose School.Name is non-empty. When checked, they keep only heroes,
                // or only units with an empty School.UUID. A grade level of 0 matches every grade.
                _VM.AllUnitData = new ObservableCollection<Unit>(Global.GetAllUnit().Where(t => 
                    (isTianJiao.IsChecked.Value ? t.IsHero : !t.IsHero || t.IsHero) &&
                    (isSanXiu.IsChecked.Value ? string.IsNullOrEmpty(t.School.UUID) : !string.IsNullOrEmpty(t.School.Name)) &&
                    (_VM.Grade.Level == 0 ? true : t.Grade.Level == _VM.Grade.Level)));

                // The relative lookup runs on the list already filtered above, with the kin check
                // box passed through.
                _VM.AllUnitData = Global.GetRelative(_VM.UnitData, _VM.AllUnitData, qinshu.IsChecked.Value);
            }
        }

        /// <summary>
        /// 出现窗口
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public object ShowDialog(Window owner)
        {
            this.Owner = owner;
            
            this.ShowDialog();

            // The result is the grid's whole selection, so several rows can come back at once.
            return this._IsCancel ? null : dataGrid.SelectedItems;
        }

        private void RelationWindow_Loaded(object sender, RoutedEventArgs e)
        {
            cboGrade.SelectedIndex = 0;
        }

        /// <summary>
        /// 不同等级选项发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboGrade_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.SearchUnit();
        }

        /// <summary>
        /// 不同类型武将选项发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_CheckedChanged(object sender, RoutedEventArgs e)
        {
            this.SearchUnit();
        }

        /// <summary>
        /// 双击Grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (dataGrid.SelectedItem != null)
            {
                this._IsCancel = false;

                this.Close();
            }
        }

        /// <summary>
        /// 选取按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            // Choosing with no row selected counts as a cancel, so ShowDialog then returns null.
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

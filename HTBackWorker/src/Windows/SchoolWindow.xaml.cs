/*
 * Assigns selected characters to a post in a sect. The window is opened for one command parameter.
 * Each add, by button or double-click, turns the grid's selected rows into a SchoolArgs for the
 * post tier and department that parameter maps to, wraps it in message type 501 for
 * DataType.School, and hands it to the view model's WriteMsgData. The window stays open after an
 * add, so several batches can be written before cancel closes it. Changes to the grade or a check
 * box refilter the unit list.
 */
namespace HTBackWorker.Windows
{
    using HTBackWorker.Args;
    using TallaLix;
    using Panuon.UI.Silver;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using TallaLixArgs = TallaLix.Args;

    /// <summary>
    /// SchoolWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SchoolWindow : WindowX
    {
        SchoolViewModel _VM = null;

        /// <summary>
        /// 由哪个按钮进入
        /// </summary>
        private CommandParameter _Parameter;

        public SchoolWindow(SchoolViewModel vm, CommandParameter parameter)
        {
            InitializeComponent();

            // The parameter is fixed for the window's lifetime, so every add goes to the same
            // post.
            _Parameter = parameter;

            _VM = vm;

            this.DataContext = _VM;

            this.Loaded += SchoolWindow_Loaded;
        }

        /// <summary>
        /// 根据等级筛选武将
        /// </summary>
        private void SearchUnit()
        {
            // The constructor does not fill AllUnitData, so this filter only runs if the caller's
            // view model already holds a list and a grade has been chosen.
            if (_VM.Grade != null && _VM.AllUnitData != null)
            {
                // Unchecked, the hero clause admits every unit; checked, it keeps only heroes. The
                // school clause keeps units with an empty School.UUID when checked and units with
                // a non-empty School.Name otherwise. Level 0 matches every grade, and each change
                // builds a new collection from the full unit list.
                _VM.AllUnitData = new ObservableCollection<Unit>(Global.GetAllUnit().Where(t => 
                    (isTianJiao.IsChecked.Value ? t.IsHero : !t.IsHero || t.IsHero) &&
                    (isSanXiu.IsChecked.Value ? string.IsNullOrEmpty(t.School.UUID) : !string.IsNullOrEmpty(t.School.Name)) &&
                    (_VM.Grade.Level == 0 ? true : t.Grade.Level == _VM.Grade.Level)));
            }
        }

        /// <summary>
        /// 添加指定门派相关
        /// </summary>
        private void AddSchoolUnit()
        {
            // The var pattern always matches, so the real guards are a non-null selection and a
            // chosen sect. An empty selection still reaches the switch and writes args with an
            // empty list.
            if (dataGrid.SelectedItems is var selectedItems && selectedItems != null && _VM.School != null)
            {
                ObservableCollection<Unit> units = new ObservableCollection<Unit>();
                
                // Rows are copied into a new collection, so the args get their own list rather
                // than the grid's selection list.
                foreach (object item in selectedItems)
                    units.Add(item as Unit);

                // Each parameter picks a post tier and a department; for example, AddSchoolTrainIn
                // becomes PostType.In with DepartmentType.Train. A parameter that matches
                // no case writes nothing.
                switch (_Parameter)
                {
                    // The main add is the only case that uses PostType.SchoolMain and
                    // DepartmentType.None.
                    case CommandParameter.AddSchoolMain:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.SchoolMain, TallaLixArgs.DepartmentType.None, _VM.School.UUID, units));
                        break;
                    // The two big-elder buttons share PostType.BigElders and differ only in the
                    // left or right department.
                    case CommandParameter.AddSchoolLeftBigElder:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.BigElders, TallaLixArgs.DepartmentType.LeftBigElders, _VM.School.UUID, units));
                        break;
                    case CommandParameter.AddSchoolRightBigElder:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.BigElders, TallaLixArgs.DepartmentType.RightBigElders, _VM.School.UUID, units));
                        break;
                    // The five elder buttons share PostType.Elders, one for each of the
                    // departments Personnel, Constructor, Diplomacy, Train and Security.
                    case CommandParameter.AddSchoolPersonnelElder:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.Elders, TallaLixArgs.DepartmentType.Personnel, _VM.School.UUID, units));
                        break;
                    case CommandParameter.AddSchoolConstructorElder:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.Elders, TallaLixArgs.DepartmentType.Constructor, _VM.School.UUID, units));
                        break;
                    case CommandParameter.AddSchoolDiplomacyElder:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.Elders, TallaLixArgs.DepartmentType.Diplomacy, _VM.School.UUID, units));
                        break;
                    case CommandParameter.AddSchoolTrainElder:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.Elders, TallaLixArgs.DepartmentType.Train, _VM.School.UUID, units));
                        break;
                    case CommandParameter.AddSchoolSecurityElder:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.Elders, TallaLixArgs.DepartmentType.Security, _VM.School.UUID, units));
                        break;
                    // The Inherit buttons use PostType.Inherit over the same five departments,
                    // listed in a different case order.
                    case CommandParameter.AddSchoolConstructorInherit:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.Inherit, TallaLixArgs.DepartmentType.Constructor, _VM.School.UUID, units));
                        break;
                    case CommandParameter.AddSchoolPersonnelInherit:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.Inherit, TallaLixArgs.DepartmentType.Personnel, _VM.School.UUID, units));
                        break;
                    case CommandParameter.AddSchoolSecurityInherit:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.Inherit, TallaLixArgs.DepartmentType.Security, _VM.School.UUID, units));
                        break;
                    case CommandParameter.AddSchoolDiplomacyInherit:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.Inherit, TallaLixArgs.DepartmentType.Diplomacy, _VM.School.UUID, units));
                        break;
                    case CommandParameter.AddSchoolTrainInherit:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.Inherit, TallaLixArgs.DepartmentType.Train, _VM.School.UUID, units));
                        break;
                    // The In buttons map to PostType.In, again with one case per department.
                    case CommandParameter.AddSchoolConstructorIn:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.In, TallaLixArgs.DepartmentType.Constructor, _VM.School.UUID, units));
                        break;
                    case CommandParameter.AddSchoolPersonnelIn:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.In, TallaLixArgs.DepartmentType.Personnel, _VM.School.UUID, units));
                        break;
                    case CommandParameter.AddSchoolSecurityIn:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.In, TallaLixArgs.DepartmentType.Security, _VM.School.UUID, units));
                        break;
                    case CommandParameter.AddSchoolDiplomacyIn:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.In, TallaLixArgs.DepartmentType.Diplomacy, _VM.School.UUID, units));
                        break;
                    case CommandParameter.AddSchoolTrainIn:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.In, TallaLixArgs.DepartmentType.Train, _VM.School.UUID, units));
                        break;
                    // The Out buttons map to PostType.Out over the same five departments.
                    case CommandParameter.AddSchoolConstructorOut:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.Out, TallaLixArgs.DepartmentType.Constructor, _VM.School.UUID, units));
                        break;
                    case CommandParameter.AddSchoolPersonnelOut:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.Out, TallaLixArgs.DepartmentType.Personnel, _VM.School.UUID, units));
                        break;
                    case CommandParameter.AddSchoolSecurityOut:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.Out, TallaLixArgs.DepartmentType.Security, _VM.School.UUID, units));
                        break;
                    case CommandParameter.AddSchoolDiplomacyOut:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.Out, TallaLixArgs.DepartmentType.Diplomacy, _VM.School.UUID, units));
                        break;
                    case CommandParameter.AddSchoolTrainOut:
                        WriteData(new TallaLixArgs.SchoolArgs(TallaLixArgs.PostType.Out, TallaLixArgs.DepartmentType.Train, _VM.School.UUID, units));
                        break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// 把武将数据存储到MsgData中去
        /// </summary>
        /// <param name="args"></param>
        private void WriteData(TallaLixArgs.SchoolArgs args)
        {
            // Every post assignment goes out under the same message type, 501 with
            // DataType.School, so only the args tell the posts apart.
            _VM.WriteMsgData(new MsgData(new MsgType(MsgToken.MSG_SCHOOL_ADD_DEPARTMENTTYPE, DataType.School), args));
        }

        /// <summary>
        /// 取消所有选中
        /// </summary>
        private void ClearSelected()
        {
            // Setting SelectedIndex to -1 and then clearing SelectedItems empties both the single
            // and the multiple selection.
            if (dataGrid.SelectedItems != null)
            {
                dataGrid.SelectedIndex = -1;

                dataGrid.SelectedItems.Clear();
            }
        }
        
        private void SchoolWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Selecting the first grade raises SelectionChanged, which runs the first search when
            // the window is shown.
            cboGrade.SelectedIndex = 0;
        }

        /// <summary>
        /// 等级选中改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboGrade_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.SearchUnit();
        }
        /// <summary>
        /// 筛选复选框改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_CheckedChanged(object sender, RoutedEventArgs e)
        {
            this.SearchUnit();
        }

        /// <summary>
        /// 双击选中行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click adds whatever rows are selected and leaves the window open, the same
            // as the add button.
            this.AddSchoolUnit();
        }
        /// <summary>
        /// 添加按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            this.AddSchoolUnit();
        }
        /// <summary>
        /// 取消按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Cancel only closes the window; batches already passed to WriteMsgData are not undone
            // here.
            this.Close();
        }
    }
}

/*
 * Lets staff pick units of the chosen backup save for transfer. The grid shows CacheUnitList,
 * which the search box filters through SearchCacheUnitCommand; the add button or a double-click
 * adds the selected rows to SelectedCacheUnitList, creating that list when it is null and skipping
 * units already picked.
 */
namespace HTBackWorker.Windows
{
    using TallaLix;
    using Panuon.UI.Silver;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// SelectedCacheUnitWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SelectedCacheUnitWindow : WindowX
    {
        private MainViewModel _VM = null;

        public SelectedCacheUnitWindow(MainViewModel vm)
        {
            InitializeComponent();

            _VM = vm;

            this.DataContext = _VM;
        }

        /// <summary>
        /// 添加选中的人物
        /// </summary>
        private void AddSelectedUnit()
        {
            if (_VM.SelectedCacheUnitList == null)
            {
                _VM.SelectedCacheUnitList = new ObservableCollection<Unit>();
            }
            foreach (Unit unit in dataGrid.SelectedItems.OfType<Unit>().ToList())
            {
                if (!_VM.SelectedCacheUnitList.Any(x => x.UUID == unit.UUID))
                {
                    _VM.SelectedCacheUnitList.Add(unit);
                }
            }
        }

        private void dataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            this.AddSelectedUnit();
        }

        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            this.AddSelectedUnit();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}

/*
 * Modal editor for the unit's nine field slots, bound to the property view model. It closes without
 * a DialogResult, so ShowDialog returns false and the caller submits the slots.
 */
namespace HTBackWorker.Windows
{
    using TallaLix;
    using Panuon.UI.Silver;
    using System.Windows;

    /// <summary>
    /// FieldWindow.xaml 的交互逻辑
    /// </summary>
    public partial class FieldWindow : WindowX
    {
        public FieldWindow(PropertyViewModel vm)
        {
            InitializeComponent();

            // The unit's slots hold their own copies; the entries of the lists with the same IDs
            // take their place, so that each combo box shows the current field.
            UnitData unit = vm.UnitData;
            unit.MainType1 = Global.Match(vm.AllMainType1, unit.MainType1);
            unit.MainType2 = Global.Match(vm.AllMainType2, unit.MainType2);
            unit.MainType3 = Global.Match(vm.AllMainType3, unit.MainType3);
            unit.ViceType1A = Global.Match(vm.AllViceType1A, unit.ViceType1A);
            unit.ViceType1B = Global.Match(vm.AllViceType1B, unit.ViceType1B);
            unit.ViceType2A = Global.Match(vm.AllViceType2A, unit.ViceType2A);
            unit.ViceType2B = Global.Match(vm.AllViceType2B, unit.ViceType2B);
            unit.ViceType3A = Global.Match(vm.AllViceType3A, unit.ViceType3A);
            unit.ViceType3B = Global.Match(vm.AllViceType3B, unit.ViceType3B);

            this.DataContext = vm;
        }

        /// <summary>
        /// 确定按钮点击
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}

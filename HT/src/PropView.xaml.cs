/*
 * Binds the prop view model, focuses text boxes once they load, and hands the selected prop and
 * chosen slot to the equip command carried on the button.
 */
using GalaSoft.MvvmLight.CommandWpf;
using HTBackWorker.Args;
using HTBackWorker.VMLocator;
using TallaLix;
using System.Windows;
using System.Windows.Controls;

namespace HT
{
    public partial class PropView : UserControl
    {
        PropVMLocator _VM = new PropVMLocator();

        public PropView()
        {
            InitializeComponent();
            this.DataContext = _VM.PropVM;
        }

        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            (sender as TextBox).Focus();
        }

        /// <summary>
        /// Runs the button's equip command with the selected prop and the chosen slot.
        /// </summary>
        private void Equip_Click(object sender, RoutedEventArgs e)
        {
            var command = (sender as Button).Tag as RelayCommand<EquipArgs>;
            // Nothing runs unless the button's Tag holds the command and the grid's selection is a
            // Prop; the slot is the combo box index as is, -1 when none is chosen.
            if (command != null && dgProp.SelectedItem is Prop prop)
            {
                command.Execute(new EquipArgs { Prop = prop, Index = cboIndex.SelectedIndex });
            }
        }
    }
}

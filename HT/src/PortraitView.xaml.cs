/*
 * Binds the portrait view model and filters the dress combo box as the user types.
 */
using HTBackWorker.VMLocator;
using TallaLix;
using Panuon.UI.Silver.Core;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace HT
{
    public partial class PortraitView : UserControl
    {
        PortraitVMLocator _VM = new PortraitVMLocator();
        public PortraitView()
        {
            InitializeComponent();
            this.DataContext = _VM.PortraitVM;
        }


        private void ComboBox_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            var result = (sender as ComboBox).ItemsSource as ObservableCollection<DressData>;
            if (result != null)
            {
                foreach (var i in result)
                {
                    // An item stays visible when its ID's digits contain the typed text, so "12"
                    // keeps IDs 12 and 312, and empty text keeps every item.
                    i.IsVisibility = i.ID.ToString().Contains(e.Text);
                }
            }
        }
    }
}

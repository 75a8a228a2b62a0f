using HTBackWorker;
using Panuon.UI.Silver;

namespace HT
{
    /// <summary>
    /// Moves units from a backup save into the current one through MainViewModel's cache commands:
    /// choose the save, pick its units, set the options and start.
    /// </summary>
    public partial class TransferUnitWindow : WindowX
    {
        public TransferUnitWindow(MainViewModel vm)
        {
            InitializeComponent();

            this.DataContext = vm;
        }
    }
}

using Panuon.UI.Silver;

namespace HT
{
    /// <summary>
    /// The editor's operating steps.
    /// </summary>
    public partial class OperationWindow : WindowX
    {
        public OperationWindow()
        {
            InitializeComponent();
        }
    }
}

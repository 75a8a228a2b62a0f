/*
 * Rebuilds the update-log text block from each version message received through the messenger.
 */
using GalaSoft.MvvmLight.Messaging;
using HTBackWorker;
using TallaLix;
using System.Windows.Controls;

namespace HT
{
    public partial class AboutView : UserControl
    {
        public AboutView()
        {
            InitializeComponent();
            Messenger.Default.Register<VersionData>(this, MessengerToken.BackWorker_VerMsg, VersionMsg);
        }

        private void VersionMsg(VersionData data)
        {
            if (data != null && data.UpdateLog != null)
            {
                // Each group writes its key line, then one line per entry, then a blank line, so a
                // group "v1" with entries "a" and "b" gives "v1\na\nb\n\n".
                this.tbLog.Text = string.Empty;
                foreach (var i in data.UpdateLog)
                {
                    this.tbLog.Text += i.Key + "\n";
                    foreach (var j in i.Value)
                    {
                        this.tbLog.Text += j + "\n";
                    }

                    this.tbLog.Text += "\n";
                }
            }
        }
    }
}

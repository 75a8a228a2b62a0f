using System.Windows;

namespace HT
{
    /// <summary>
    /// The program: its start opens MainWindow.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            new MainWindow().Show();
        }
    }
}

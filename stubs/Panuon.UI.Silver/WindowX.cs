// Replacement for Panuon.UI.Silver's WindowX, not served by any registry here: a plain Window.
using System.Windows;

namespace Panuon.UI.Silver
{
    /// <summary>
    /// 窗体
    /// </summary>
    public class WindowX : Window
    {
    }
}

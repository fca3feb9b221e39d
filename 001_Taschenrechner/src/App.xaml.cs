using System.Windows;

namespace Taschenrechner
{
    /// <summary>
    /// Interaktionslogik für App.xaml; startet MainWindow.
    /// </summary>
    public partial class App : Application
    {
    }
}

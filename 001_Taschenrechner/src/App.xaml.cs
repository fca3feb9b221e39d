using System.Windows;

namespace Taschenrechner
{
    /// <summary>
    /// Interaktionslogik für App.xaml; startet MainWindow, und das Programm endet mit ihm.
    /// </summary>
    public partial class App : Application
    {
    }
}

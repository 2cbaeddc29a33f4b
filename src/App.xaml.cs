using System.Windows;

namespace POSAppWPF
{
    public partial class App : Application
    {
    }
}

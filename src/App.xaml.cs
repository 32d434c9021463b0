using System.Windows;

namespace Project1
{
    public partial class App : Application
    {
    }
}

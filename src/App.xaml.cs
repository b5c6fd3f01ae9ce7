using System.Windows;

namespace ClickityClick
{
    public partial class App : Application
    {
    }
}

/*
 * Hands startup to a new Bootstrapper once the base startup has run.
 */
using System.Windows;

namespace Shell
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            new Bootstrapper().Run();
        }
    }
}

/*
 * Empty class, used as the service type that ShellViewModel takes in its constructor.
 */
namespace Shell.Services
{
    public class IShellService
    {
    }
}

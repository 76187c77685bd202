/*
 * Empty subclass of IShellService that adds no members to its base.
 */
namespace Shell.Services
{
    public class ShellService : IShellService
    {
    }
}

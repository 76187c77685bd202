using Microsoft.Practices.Prism.Events;

namespace Common.Events
{
    /// <summary>
    /// The payload is the name of the module to turn on.
    /// </summary>
    public class TurnOnModuleEvent : CompositePresentationEvent<string>
    {
    }
}

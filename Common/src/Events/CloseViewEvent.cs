using Microsoft.Practices.Prism.Events;

namespace Common.Events
{
    /// <summary>
    /// The payload is the ModuleName of the view whose close button was clicked.
    /// </summary>
    public class CloseViewEvent : CompositePresentationEvent<string>
    {
    }
}

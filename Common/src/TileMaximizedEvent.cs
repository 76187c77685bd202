using Microsoft.Practices.Prism.Events;

namespace Common
{
    /// <summary>
    /// The payload is the index of the tile to maximize.
    /// </summary>
    public class TileMaximizedEvent : CompositePresentationEvent<int>
    {
    }
}

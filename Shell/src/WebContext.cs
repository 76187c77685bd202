using System.ComponentModel.DataAnnotations;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
namespace Shell
{
    public sealed class WebContext : WebContextBase
    {
        /// <summary>
        /// Returns the current active instance of WebContext.
        /// </summary>
        public static new WebContext Current
        {
            get
            {
                // The cast throws InvalidCastException if the registered context is a different
                // WebContextBase subtype; it is null before any context is set.
                return ((WebContext)(WebContextBase.Current));
            }
        }
    }
}

using System.ServiceModel.DomainServices.Client.ApplicationServices;

namespace Module3 {
    /// <summary>
    /// WebContext includes the authentication context as well as application specific (custom)
    /// data.  The type of User property is determined by the authentication mechanism configured
    /// in the application.
    /// More information on authentication and ASP.NET web forms:
    /// http://go.microsoft.com/fwlink/?LinkID=160897  More information on WCF RIA Services:
    /// http://go.microsoft.com/fwlink/?LinkID=160896
    /// </summary>
    public sealed class WebContext : WebContextBase {
        /// <summary>
        /// Hides the base Current property to return it cast to this type; the cast throws if the
        /// current context is a different WebContextBase type.
        /// </summary>
        public new static WebContext Current {
            get { return (WebContext)WebContextBase.Current; }
        }
    }
}

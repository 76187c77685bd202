using System.Windows.Controls;

namespace Telerik.SalesDashboard.Common
{
    /// <summary>
    /// A panel of a dashboard; its content is the view of the region it hosts.
    /// </summary>
    public class DashboardControl : ContentControl
    {
    }
}

using System.Web.Mvc;

namespace Partner.GarreLia.Controllers
{
    public partial class AnalyticsNewController : Controller
    {
    }
}

using System.Web.Mvc;

namespace Partner.GarreLia.Controllers
{
    public class ErrorController : Controller
    {
        public ActionResult PageNotFound()
        {
            Response.StatusCode = 404;
            // Without this flag, IIS can replace this view with its own error page.
            Response.TrySkipIisCustomErrors = true;
            return View();
        }
    }
}

/*
 * Serves the terms page and the policy page as plain views with no model.
 */
using System.Web.Mvc;

namespace Partner.GarreLia.Controllers
{
    public class TermsController : Controller
    {
        // GET: Terms
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Policy()
        {
            return View();
        }
    }
}

/*
 * Serves the Index, SqlScript, Error and NotFound views by their default names, and sends the
 * Profile, Services and Contact actions to anchored sections of the root page.
 */
using System.Web.Mvc;

namespace Dalvovia.Web.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Profile()
        {
            // A permanent (301) redirect lets browsers and search engines cache the move to the
            // root page's fragment.
            return RedirectPermanent("/#profile");
        }

        public ActionResult Services()
        {
            return RedirectPermanent("/#services");
        }

        public ActionResult Contact()
        {
            return RedirectPermanent("/#contact");
        }

        public ActionResult SqlScript()
        {
            return View();
        }

        public ActionResult Error()
        {
            return View();
        }

        public ActionResult NotFound()
        {
            return View();
        }
    }
}

using Partner.GarreLia.Helper;
using Partner.GarreLia.Models;
using Partner.GarreLia.Service;
using System.Web.Mvc;
using System.Web.Security;

namespace Partner.GarreLia.Controllers
{
    public class AccountController : Controller
    {
        private UserService user = new UserService();

        public ActionResult Login(string returnUrl)
        {
            ViewBag.ReturnUrl = returnUrl;
            return View();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Login(string userName, string password, string returnUrl)
        {
            ViewBag.ReturnUrl = returnUrl;
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
            {
                ViewBag.Message = "Please enter your user name and password.";
                return View();
            }
            // GetUserData is given the password encrypted by CryptoManager, never the plain text,
            // so a match depends on both sides using the same encryption.
            UserModel userData = user.GetUserData(userName, new CryptoManager().Encrypt(password));
            if (userData == null)
            {
                // One message covers both an unknown user and a wrong password.
                ViewBag.Message = "The user name or password is incorrect.";
                return View();
            }
            user.SetAuthenticationToken(userData.UserName, false, userData);
            // IsLocalUrl is false for null, empty and off-site addresses, and all of them go to
            // the dashboard.
            if (Url.IsLocalUrl(returnUrl))
            {
                return Redirect(returnUrl);
            }
            return Redirect("~/Dashboard/Index");
        }

        public ActionResult LogOff()
        {
            FormsAuthentication.SignOut();
            return RedirectToAction("Login");
        }
    }
}

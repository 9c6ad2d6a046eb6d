/*
 * Manages the signed-in user of a web app. It writes a forms-authentication cookie that carries
 * the serialized UserModel and reads that model back from the request cookie. It also passes
 * login, password-change and popup-flag calls through to ICommonRepository. SetAuthenticationToken
 * must run during one request before GetUserData can find the cookie on a later request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.Script.Serialization;
using Partner.GarreLia.Models;
using Partner.GarreLia.Entity;
using Partner.GarreLia.Repository;

namespace Partner.GarreLia.Service
{
    public class UserService
    {
        private ICommonRepository _iComRepository;
        /// <summary>
        /// Builds its own repository over a new RetargetingReportEntities context.
        /// </summary>
        public UserService()
        {
            _iComRepository = new CommonRepository(new RetargetingReportEntities());
        }

        /// <summary>
        /// Lets the caller supply the repository instead.
        /// </summary>
        public UserService(ICommonRepository _iComRepository)
        {
            this._iComRepository = _iComRepository;
        }

        public void SetAuthenticationToken(string name, bool isPersistant, UserModel userData)
        {
            // Stays null when no model is given, so the ticket then carries no user data.
            string userDataString = null;
            if (userData != null)
                userDataString = new JavaScriptSerializer().Serialize(userData);
            // The ticket lasts 4 hours from local server time, and the serialized UserModel
            // travels inside the encrypted cookie, so a larger model makes a larger cookie. Only
            // a persistent sign-in gives the cookie an expiry, so any other ends with the browser.
            var ticket = new FormsAuthenticationTicket(14, name, DateTime.Now, DateTime.Now.AddHours(4), isPersistant, userDataString);
            string encryptedTicket = FormsAuthentication.Encrypt(ticket);
            var faCookie = new HttpCookie(FormsAuthentication.FormsCookieName, encryptedTicket)
            {
                HttpOnly = true,
                Expires = isPersistant ? ticket.Expiration : DateTime.MinValue
            };
            // Needs a current HTTP request, because HttpContext.Current is null outside one.
            HttpContext.Current.Response.Cookies.Add(faCookie);
        }

        /// <summary>
        /// Returns null when there is no auth cookie, or when decrypting or deserializing fails,
        /// because any exception is caught and not rethrown.
        /// </summary>
        public UserModel GetUserData()
        {
            UserModel user = null;
            try
            {
                HttpCookie authCookie = HttpContext.Current.Request.Cookies[FormsAuthentication.FormsCookieName];
                if (authCookie != null)
                {
                    FormsAuthenticationTicket ticket = FormsAuthentication.Decrypt(authCookie.Value);
                    user = new JavaScriptSerializer().Deserialize(ticket.UserData, typeof(UserModel)) as UserModel;
                }
            }
            catch (Exception ex)
            {
                string error = ex.Message;
            }
            return user;
        }

        public UserModel GetUserData(string userName, string password)
        {
            return _iComRepository.GetCurrentUser(userName, password);
        }

        public bool UpdateUserDetails(UserModel user)
        {
            return _iComRepository.ChangePassword(user);
        }

        public bool UpdatePopStatus(int userId, bool status)
        {
            // The repository takes the flag as 1 for true and 0 for false.
            var numChecked = status ? 1 : 0;
            return _iComRepository.UpdatePopStatus(userId, numChecked);
        }

        public bool GetPopStatus(int userId)
        {
            return _iComRepository.GetPopStatus(userId);
        }

    }

}

/*
 * Renders site-admin pages for the signed-in user. Each action loads the user through the shared
 * UserService and builds a channel list from AnalyticsService. A requested channel id the user
 * lacks redirects to the Error controller's PageNotFound action, and otherwise a SiteAdminVM goes
 * to the view. For user id 570 the commission and login pages append four fixed channels before
 * sorting by description. Commission rows come from a remote HTTP API, read synchronously and
 * reshaped into display strings, and the POST login action checks the current password before
 * saving profile or password changes.
 */
using Partner.GarreLia.Helper;
using Partner.GarreLia.Models;
using Partner.GarreLia.Models.ViewModel;
using Partner.GarreLia.Service;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Mvc;

namespace Partner.GarreLia.Controllers
{
    public class SiteAdminController : Controller
    {
        /// <summary>
        /// One UserService per controller instance, used to read the signed-in user and, in the
        /// POST login action, to authenticate and save changes.
        /// </summary>
        private UserService user = new UserService();
        /// <summary>
        /// Fills only ChannelList, CurrentId, PortletList and UserId, so this view gets no UserData
        /// or commission rows.
        /// </summary>
        public ActionResult MetricManagement(int id = 0)
        {
            SiteAdminVM vm = new SiteAdminVM();
            AnalyticsService serv = new AnalyticsService();
            UserModel userData = user.GetUserData();
            int userId = userData.UserId;

            vm.ChannelList = serv.GetChannel(userData);
            // An id of 0 means no channel was asked for; a nonzero id must match a ChannelId in
            // the user's list or the request is redirected before any view data is loaded.
            if ((id != 0) && (vm.ChannelList.Where(m => m.ChannelId == id)).Count() < 1)
            {
                return RedirectToAction("PageNotFound", "Error");
            }

            // Resolves the channel to show: with id 0 and channels {2 flagged DeafultView, 7},
            // CurrentId is 2; with id 7 it is 7; with no flagged channel and id 0 it falls to 0,
            // the FirstOrDefault default.
            vm.CurrentId = (id == 0 ?
                                        vm.ChannelList.Where(m => m.DeafultView == true).Select(m => m.ChannelId).FirstOrDefault()
                                            :
                                        ((vm.ChannelList.Where(m => m.ChannelId == id).Select(m => m.ChannelId).FirstOrDefault()) == 0 ?

                                                  vm.ChannelList.Where(m => m.DeafultView == true).Select(m => m.ChannelId).FirstOrDefault()
                                                  :
                                                  vm.ChannelList.Where(m => m.ChannelId == id).Select(m => m.ChannelId).FirstOrDefault()
                                        ));

            vm.PortletList = serv.GetPortletList();
            vm.UserId = userId;
            return View(vm);
        }

        /// <summary>
        /// Unlike MetricManagement, this page keeps the requested id as CurrentId, so 0 stays 0
        /// instead of becoming the default channel.
        /// </summary>
        public ActionResult CommissionHistory(int id = 0)
        {
            SiteAdminVM vm = new SiteAdminVM();
            AnalyticsService serv = new AnalyticsService();
            UserModel userData = user.GetUserData();
            int userId = userData.UserId;

            List<ChannelsModel> channels = serv.GetChannel(userData);
            // For user id 570 four fixed channels (ids 4, 1, 3, 5) are added to the service
            // result; nothing removes duplicates if the service already returned one of those ids.
            if (userId == 570)
            {
                channels.Add(new ChannelsModel { ChannelId = 4, ChannelDesc = "Display", IsActive = true, DeafultView = false, IconImg = "glyphicon glyphicon-link" });
                channels.Add(new ChannelsModel { ChannelId = 1, ChannelDesc = "Retargeting", IsActive = true, DeafultView = false, IconImg = "glyphicon glyphicon-screenshot" });
                channels.Add(new ChannelsModel { ChannelId = 3, ChannelDesc = "Site Under", IsActive = true, DeafultView = false, IconImg = "glyphicon glyphicon-fullscreen" });
                channels.Add(new ChannelsModel { ChannelId = 5, ChannelDesc = "Branding", IsActive = true, DeafultView = false, IconImg = "glyphicon glyphicon-record" });
            }
            // Sorting by ChannelDesc happens after the additions, so the added channels take their
            // place by name, not at the end.
            vm.ChannelList = channels.OrderBy(m => m.ChannelDesc).ToList();
            // The id check runs after the additions, so ids 1, 3, 4 and 5 pass for user 570 even
            // if the service did not return them.
            if ((id != 0) && (vm.ChannelList.Where(m => m.ChannelId == id)).Count() < 1)
            {
                return RedirectToAction("PageNotFound", "Error");
            }

            vm.CurrentId = id;
            // An empty message means the view shows no status text on a plain GET.
            ViewData["Message"] = "";
            vm.CommissionHistory = LoadCommission(userId);
            vm.UserData = userData;
            vm.UserId = userId;
            return View(vm);
        }
        
        /// <summary>
        /// Fetches a user's commission rows from the API whose base URL is the MasterApi app
        /// setting, asking for XML. A non-success status returns an empty list rather than
        /// throwing.
        /// </summary>
        private List<CommissionModel> LoadCommission(int userId)
        {
            // User id 570 is queried as user 3, so that user sees user 3's commission rows.
            if (userId==570)
            {
                userId = 3;
            }
            var data = new List<CommissionModel>();
            var url = string.Empty;
            url = string.Format(System.Configuration.ConfigurationManager.AppSettings["MasterApi"] + "/api/clientapi/GetCommissionHistory?userid={0}", userId);
            var client = new System.Net.Http.HttpClient();
            client.BaseAddress = new Uri(url);
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/xml"));

            // Result blocks the request thread until the HTTP call completes; an exception from
            // the call propagates to the action.
            System.Net.Http.HttpResponseMessage response = client.GetAsync(string.Empty).Result;
            if (response.IsSuccessStatusCode)
            {
                // en-US is used so number and date formatting does not follow the server's
                // culture.
                var enUS = new System.Globalization.CultureInfo("en-US");

                // A null CommissionValue shows as 0.
                var productList = response.Content.ReadAsAsync<IEnumerable<CommissionAPIModel>>().Result.ToList();               

                System.Globalization.TextInfo TextCase = new System.Globalization.CultureInfo("en-US", false).TextInfo;
                // Reshapes each API row for display: a ProgramName of "NORTH SHOP" becomes "North
                // shop". When Fixed is false, a value of 1234.5 with CurCode EUR shows as
                // "1,234.50 EUR"; when Fixed is true, 12 shows as "12.00 %". LastUpdate is
                // day.month.year with two-digit day and month.
                data = productList.Select(x => new CommissionModel
                {
                    Client = FirstCharToUpper(x.ProgramName.ToLower()),
                    Region = FirstCharToUpper(x.RegionName.ToLower()),
                    CommissionType = x.CommissionType,
                    CommissionValue= ((x.Fixed==false) ? (x.CommissionValue ?? 0).ToString("#,0.00", new System.Globalization.CultureInfo("en-US")) + " " + x.CurCode : (x.CommissionValue ?? 0).ToString("#,0.00", new System.Globalization.CultureInfo("en-US")) + " %"),
                    Currency = x.CurCode,
                    LastUpdate = x.DateUpdated.ToString("dd.MM.yyyy", enUS)

                }).ToList();
            }
            // Empty list when the status was not a success.
            return data;
        }

        /// <summary>
        /// Same channel setup and id check as CommissionHistory but without loading commission
        /// rows; UserData carries the stored profile into the form.
        /// </summary>
        public ActionResult LoginInfo(int id = 0)
        {
            SiteAdminVM vm = new SiteAdminVM();
            AnalyticsService serv = new AnalyticsService();
            UserModel userData = user.GetUserData();
            int userId = userData.UserId;


            List<ChannelsModel> channels = serv.GetChannel(userData);
            if (userId == 570)
            {
                channels.Add(new ChannelsModel { ChannelId = 4, ChannelDesc = "Display", IsActive = true, DeafultView = false, IconImg = "glyphicon glyphicon-link" });
                channels.Add(new ChannelsModel { ChannelId = 1, ChannelDesc = "Retargeting", IsActive = true, DeafultView = false, IconImg = "glyphicon glyphicon-screenshot" });
                channels.Add(new ChannelsModel { ChannelId = 3, ChannelDesc = "Site Under", IsActive = true, DeafultView = false, IconImg = "glyphicon glyphicon-fullscreen" });
                channels.Add(new ChannelsModel { ChannelId = 5, ChannelDesc = "Branding", IsActive = true, DeafultView = false, IconImg = "glyphicon glyphicon-record" });
            }
            vm.ChannelList = channels.OrderBy(m => m.ChannelDesc).ToList();
            if ((id != 0) && (vm.ChannelList.Where(m => m.ChannelId == id)).Count() < 1)
            {
                return RedirectToAction("PageNotFound", "Error");
            }
            vm.CurrentId = id;
            ViewData["Message"] = "";

            vm.UserData = userData;
            vm.UserId = userId;

            return View(vm);
        }

        /// <summary>
        /// Handles the profile form: rebuilds the channel list, then saves profile fields only
        /// after the current password authenticates, and changes the password only when a confirmed
        /// new one is given.
        /// </summary>
        [HttpPost]
        public ActionResult LoginInfo(SiteAdminVM siteModel)
        {
            SiteAdminVM vm = new SiteAdminVM();
            AnalyticsService serv = new AnalyticsService();
            UserModel userData = user.GetUserData();
            int userId = userData.UserId;

            List<ChannelsModel> channels = serv.GetChannel(userData);
            if (userId == 570)
            {
                channels.Add(new ChannelsModel { ChannelId = 4, ChannelDesc = "Display", IsActive = true, DeafultView = false, IconImg = "glyphicon glyphicon-link" });
                channels.Add(new ChannelsModel { ChannelId = 1, ChannelDesc = "Retargeting", IsActive = true, DeafultView = false, IconImg = "glyphicon glyphicon-screenshot" });
                channels.Add(new ChannelsModel { ChannelId = 3, ChannelDesc = "Site Under", IsActive = true, DeafultView = false, IconImg = "glyphicon glyphicon-fullscreen" });
                channels.Add(new ChannelsModel { ChannelId = 5, ChannelDesc = "Branding", IsActive = true, DeafultView = false, IconImg = "glyphicon glyphicon-record" });
            }
            vm.ChannelList = channels.OrderBy(m => m.ChannelDesc).ToList();
            // With id fixed at 0 here, the check below never redirects and CurrentId comes from
            // the channel flagged DeafultView, or 0 if none is.
            int id = 0;
            if ((id != 0) && (vm.ChannelList.Where(m => m.ChannelId == id)).Count() < 1)
            {
                return RedirectToAction("PageNotFound", "Error");
            }

            vm.CurrentId = (id == 0 ?
                                        vm.ChannelList.Where(m => m.DeafultView == true).Select(m => m.ChannelId).FirstOrDefault()
                                            :
                                        ((vm.ChannelList.Where(m => m.ChannelId == id).Select(m => m.ChannelId).FirstOrDefault()) == 0 ?

                                                  vm.ChannelList.Where(m => m.DeafultView == true).Select(m => m.ChannelId).FirstOrDefault()
                                                  :
                                                  vm.ChannelList.Where(m => m.ChannelId == id).Select(m => m.ChannelId).FirstOrDefault()
                                        ));
                       
            // uModel ends up as the same object as siteModel.UserData, so every assignment to
            // uModel below also changes what siteModel.UserData reads.
            UserModel uModel = new UserModel();
            uModel = siteModel.UserData;
            // The saved record is keyed by the signed-in user's id, whatever UserId the form
            // posted.
            uModel.UserId = userId;
            vm.UserData = uModel;

            // Profile fields are copied and passwords encrypted only when model binding and
            // validation passed.
            if (ModelState.IsValid)
            {
                CryptoManager crypto = new CryptoManager();

                uModel.Phone = siteModel.UserData.Phone;                
                uModel.Email = siteModel.UserData.Email;
                // Password fields are encrypted before the checks. uModel is siteModel.UserData, so
                // the checks below see the encrypted values; Encrypt keeps an empty or null text as
                // it is, so a blank field still reads as blank, and equal texts stay equal.
                uModel.Password = crypto.Encrypt(siteModel.UserData.Password);
                uModel.NewPassword = crypto.Encrypt(siteModel.UserData.NewPassword);
                uModel.ConfirmPassword = crypto.Encrypt(siteModel.UserData.ConfirmPassword);
                uModel.UserName = siteModel.UserData.UserName;
                uModel.Display= siteModel.UserData.Display;

               
                // A non-blank new password starts the password-change path; otherwise only the
                // other profile fields are saved.
                if ((siteModel.UserData.NewPassword != "") && (siteModel.UserData.NewPassword != null))
                {                    
                    // A mismatch records an error against ConfirmPassword and nothing is saved.
                    if (siteModel.UserData.NewPassword != siteModel.UserData.ConfirmPassword)
                    {
                        ModelState.AddModelError("ConfirmPassword", "Please confirm new password.");
                    }
                    else
                    {
                        // Authenticates with the signed-in user's trimmed name and the encrypted
                        // current password; a null result is treated as a wrong password.
                        UserModel auth = user.GetUserData(userData.UserName.Trim(), uModel.Password);
                        if (auth != null)
                        {
                            // The record is saved with the new encrypted password in Password;
                            // when UpdateUserDetails returns false no message and no error are
                            // set.
                            uModel.Password = uModel.NewPassword;
                            if (user.UpdateUserDetails(uModel))
                            {
                                ViewData["Message"] = "User details was successfully updated.";
                            }
                        }
                        else {
                            ModelState.AddModelError("Password", "Wrong password.");                            
                        }
                    }
                }
                else {
                    // Without a new password the current password is still required before profile
                    // fields are saved.
                    UserModel auth = user.GetUserData(userData.UserName.Trim(), uModel.Password);
                    if (auth != null)
                    {                        
                        // NewPassword is set to the current encrypted password, so both password
                        // fields hold the same value when the record is saved.
                        uModel.NewPassword = uModel.Password;
                        if (user.UpdateUserDetails(uModel))
                        {
                            ViewData["Message"] = "User details was successfully updated.";
                        }
                    }
                    else {
                        ModelState.AddModelError("Password", "Wrong password.");                        
                    }
                }
            }
            else {
                // On invalid input a non-blank new password also adds a ConfirmPassword error,
                // next to the validation errors already recorded.
                if ((siteModel.UserData.NewPassword != "") && (siteModel.UserData.NewPassword != null))
                {
                    ModelState.AddModelError("ConfirmPassword", "Please confirm new password.");
                }
            }

            // The view is returned on every path, carrying either the success message or the model
            // errors.
            vm.UserId = userId;
            return View(vm);
        }

        /// <summary>
        /// Uses only the service's channels, without the additions for user 570, and sets CurrentId
        /// to id without checking it against the list; commission rows are loaded as on the
        /// commission page.
        /// </summary>
        public ActionResult Pixels(int id = 0)
        {
            SiteAdminVM vm = new SiteAdminVM();
            AnalyticsService serv = new AnalyticsService();
            UserModel userData = user.GetUserData();
            int userId = userData.UserId;

            List<ChannelsModel> channels = serv.GetChannel(userData);
            vm.CurrentId = id;
            vm.ChannelList = channels.OrderBy(m => m.ChannelDesc).ToList();           
            ViewData["Message"] = "";
            vm.CommissionHistory = LoadCommission(userId);
            vm.UserData = userData;
            vm.UserId = userId;
            return View(vm);
        }

        /// <summary>
        /// Uppercases the first character and keeps the rest as given, so "north" becomes "North".
        /// Empty input throws ArgumentException, which propagates out of LoadCommission and the
        /// calling action.
        /// </summary>
        private string FirstCharToUpper(string input)
        {
            if (String.IsNullOrEmpty(input))
                throw new ArgumentException("");
            return input.First().ToString().ToUpper() + input.Substring(1);
        }
    }

}

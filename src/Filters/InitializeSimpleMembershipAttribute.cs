/*
 * Action filter that has the first action it runs prepare the membership store once per
 * application. That action creates the UsersContext database if it is missing, then connects
 * WebSecurity to the UserProfile table. Later actions find the shared static state already
 * initialized and do nothing.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Threading;
using System.Web.Mvc;
using Partner.GarreLia.Models;
using WebMatrix.WebData;

namespace Partner.GarreLia.Filters
{
    /// <summary>
    /// Can be placed on a controller class or on an action, once per target, and subclasses inherit
    /// it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class InitializeSimpleMembershipAttribute : ActionFilterAttribute
    {
        /// <summary>
        /// The three statics hold the instance, a done flag and a lock that LazyInitializer uses,
        /// so every filter instance and thread shares one initialization.
        /// </summary>
        private static SimpleMembershipInitializer _initializer;
        private static object _initializerLock = new object();
        private static bool _isInitialized;

        /// <summary>
        /// If the initializer constructor throws, the flag stays false and the next action tries
        /// again.
        /// </summary>
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // Ensure ASP.NET Simple Membership is initialized only once per app start
            LazyInitializer.EnsureInitialized(ref _initializer, ref _isInitialized, ref _initializerLock);
        }

        private class SimpleMembershipInitializer
        {
            public SimpleMembershipInitializer()
            {
                // Passing null turns off Entity Framework's automatic database initialization for
                // UsersContext, so only the steps below touch the schema.
                Database.SetInitializer<UsersContext>(null);

                try
                {
                    using (var context = new UsersContext())
                    {
                        if (!context.Database.Exists())
                        {
                            // Create the SimpleMembership database without Entity Framework migration schema
                            ((IObjectContextAdapter)context).ObjectContext.CreateDatabase();
                        }
                    }

                    // Must run after the database exists; autoCreateTables creates missing
                    // membership tables, using UserId as the id column and UserName as the name
                    // column of UserProfile.
                    WebSecurity.InitializeDatabaseConnection("DefaultConnection", "UserProfile", "UserId", "UserName", autoCreateTables: true);
                }
                catch (Exception ex)
                {
                    // A failure in either step surfaces as an InvalidOperationException that wraps
                    // the original error.
                    throw new InvalidOperationException("The ASP.NET Simple Membership database could not be initialized. For more information, please see http://go.microsoft.com/fwlink/?LinkId=256588", ex);
                }
            }
        }
    }
}

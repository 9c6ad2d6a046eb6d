// Plain stand-in for WebMatrix.WebData (SimpleMembership), which no registry serves: its membership
// set-up does nothing, since the portal signs users in through its own Users table.
namespace WebMatrix.WebData
{
    public static class WebSecurity
    {
        public static void InitializeDatabaseConnection(string connectionStringName, string userTableName, string userIdColumn, string userNameColumn, bool autoCreateTables)
        {
        }
    }
}

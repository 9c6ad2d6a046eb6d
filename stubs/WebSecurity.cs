// Plain stand-in for WebMatrix.WebData (SimpleMembership), which no registry serves. It keeps the
// membership set-up is a no-op; the portal signs users in through its own Users table.
namespace WebMatrix.WebData
{
    public static class WebSecurity
    {
        public static void InitializeDatabaseConnection(string connectionStringName, string userTableName, string userIdColumn, string userNameColumn, bool autoCreateTables)
        {
        }
    }
}

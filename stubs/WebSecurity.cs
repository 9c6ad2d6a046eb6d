// Plain stand-in for WebMatrix.WebData (SimpleMembership), which no registry serves. It keeps the
// membership settings it is given; the portal signs users in through its own Users table.
namespace WebMatrix.WebData
{
    public static class WebSecurity
    {
        public static string ConnectionStringName { get; private set; }
        public static string UserTableName { get; private set; }

        public static void InitializeDatabaseConnection(string connectionStringName, string userTableName, string userIdColumn, string userNameColumn, bool autoCreateTables)
        {
            ConnectionStringName = connectionStringName;
            UserTableName = userTableName;
        }
    }
}

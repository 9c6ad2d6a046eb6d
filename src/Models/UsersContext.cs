using System.Data.Entity;

namespace Partner.GarreLia.Models
{
    public class UsersContext : DbContext
    {
        /// <summary>
        /// The name passed to DbContext selects the connection string called DefaultConnection.
        /// </summary>
        public UsersContext()
            : base("DefaultConnection")
        {
        }
    }
}

using MySqlConnector;
using System.Data;

namespace Partner.GarreLia.Repository
{
    /// <summary>
    /// Runs one stored procedure with its input parameters and returns its result sets.
    /// </summary>
    public class DataManager
    {
        private readonly string connectionString;
        /// <summary>
        /// One command is created per instance and its parameters are never cleared, so each
        /// instance runs one procedure with one parameter set.
        /// </summary>
        private readonly MySqlCommand command = new MySqlCommand();

        public DataManager(string connectionString)
        {
            this.connectionString = connectionString;
            command.CommandType = CommandType.StoredProcedure;
        }

        public string StoredProcedureName
        {
            // Brackets are stripped from both ends, so "[GetSales]" becomes "GetSales".
            set { command.CommandText = value.Trim('[', ']'); }
        }

        public void AddInParameter(string name, object value)
        {
            command.Parameters.AddWithValue(name.Trim(), value);
        }

        public DataSet ExecuteDataSet()
        {
            DataSet ds = new DataSet();
            // Fill opens the closed connection itself, and the using block disposes it.
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                command.Connection = connection;
                new MySqlDataAdapter(command).Fill(ds);
            }
            return ds;
        }
    }
}

// Stand-in for Enterprise Library's data block, which no registry here serves: the two members this site calls, over MySqlConnector.
using System.Data;
using MySqlConnector;
namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public class DatabaseFactory
    {
        /// <summary>
        /// The flag is ignored here, and the string is used directly as a connection string,
        /// whereas Enterprise Library's CreateDatabase takes the name of a configured database.
        /// </summary>
        public static Database CreateDatabase(string strConnectionString, bool bUnused)
        {
            return new Database(strConnectionString);
        }
    }

    public class Database
    {
        private string strConnectionString;

        public Database(string strConnectionString)
        {
            this.strConnectionString = strConnectionString;
        }

        public DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
        {
            using (MySqlConnection conn = new MySqlConnection(strConnectionString))
            {
                MySqlCommand cmd = new MySqlCommand("", conn);
                string[] arrNames = new string[parameterValues.Length];
                for (int i = 0; i < parameterValues.Length; i++)
                {
                    arrNames[i] = "@p" + i;
                    cmd.Parameters.AddWithValue(arrNames[i], parameterValues[i]);
                }
                cmd.CommandText = "CALL " + storedProcedureName + "(" + string.Join(", ", arrNames) + ")";
                DataSet ds = new DataSet();
                new MySqlDataAdapter(cmd).Fill(ds);
                return ds;
            }
        }
    }
}

using System.Configuration;
using System.Data.SqlClient;

namespace ElviRel
{
    /// <summary>
    /// The connection to the vendor's licence database (LICENSE_ACTIVE), from the connection
    /// string "LicenseServer" of App.config.
    /// </summary>
    public class DataGAccess
    {
        public SqlConnection SqlCon { get; private set; } = new SqlConnection();

        public void CreateConnection()
        {
            SqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["LicenseServer"].ConnectionString);
        }
    }
}

using System.Data.SqlClient;
using System.IO;
using ElviRel.CLASS;

namespace ElviRel
{
    /// <summary>
    /// The company database's connection, read from the terminal file that CONFIGUREDATABASE
    /// writes: DataLAccess.Encrypt("DB,Server,UserId,Password,1,1,1,1,1,1").
    /// </summary>
    public class DataLAccess
    {
        public const string TerminalInfoPath = @"C:\LMSREPORTS\TerminalInfo.txt";
        public SqlConnection SqlCon { get; private set; } = new SqlConnection();

        /// <summary>With no terminal file the connection string stays empty.</summary>
        public void CreateConnection()
        {
            SqlCon = new SqlConnection();
            if (!File.Exists(TerminalInfoPath))
                return;
            string[] parts = Decrypt(File.ReadAllText(TerminalInfoPath).Trim()).Split(',');
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.InitialCatalog = parts[0];
            builder.DataSource = parts[1];
            builder.UserID = parts[2];
            builder.Password = parts[3];
            SqlCon = new SqlConnection(builder.ConnectionString);
        }

        public static string Encrypt(string text) => Cipher.Encrypt("terminal", text);

        public static string Decrypt(string text) => Cipher.Decrypt("terminal", text);
    }
}

using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ElviRel.Tests
{
    /// <summary>Configuring the database and registering the organisation, each on a database of its own.</summary>
    [Collection("Company")]
    public class SetupTests
    {
        static object Scalar(string database, string sql)
        {
            using (SqlConnection con = Company.Connect(database))
            {
                con.Open();
                return new SqlCommand(sql, con).ExecuteScalar();
            }
        }

        [Fact]
        public void ConfigureRefusesAWrongPasswordAndLeadsANewDatabaseToRegistration()
        {
            try
            {
                Ui.Run(() =>
                {
                    Assert.Null(Company.Configure("ELVIREL_J1", "wrong"));
                    Assert.Contains("Wrong Credential", Ui.Messages);
                    LOGIN.IsFormAlreadyOpen(typeof(CONFIGUREDATABASE))?.Close();
                });
                Assert.DoesNotContain("ELVIREL_J1", DataLAccess.Decrypt(File.ReadAllText(@"C:\LMSREPORTS\TerminalInfo.txt")));
                Ui.Run(() =>
                {
                    REGISTEREDORGANIZATION registration = Company.Configure("ELVIREL_J1", Company.SaPassword);
                    Assert.NotNull(registration);
                    registration.Close();
                });
                Assert.StartsWith("ELVIREL_J1," + Company.Server + ",sa,", DataLAccess.Decrypt(File.ReadAllText(@"C:\LMSREPORTS\TerminalInfo.txt")));
                Assert.Equal(1, Scalar("ELVIREL_J1", "select count(*) from TELRONO_STATE where State='Kathmandu'"));
            }
            finally
            {
                Company.RestoreTerminalInfo();
            }
        }

        [Fact]
        public void RegistrationRefusesABadPinOrGstinThenCreatesTheSchemaStopsAtTheLicenceAndSaysWhyASecondSaveFails()
        {
            try
            {
                Ui.Run(() =>
                {
                    REGISTEREDORGANIZATION registration = Company.Configure("ELVIREL_J2", Company.SaPassword);
                    Company.Register(registration, "5600", "");
                    Assert.Equal("Wrong Input", Ui.Get<ToolTip>(registration, "tooltip").ToolTipTitle);
                    Company.Register(registration, "560001", "09ABCDE");
                    Assert.Equal("Wrong Input", Ui.Get<ToolTip>(registration, "tooltip").ToolTipTitle);
                    Assert.Throws<SqlException>(() => Scalar("ELVIREL_J2", "select count(*) from TELRONO_ORGANIZATION"));

                    Company.Register(registration, "560001", "09AAACE1234F1Z5");
                    Ui.Messages.Clear();
                    Ui.Click(registration, "btnSAVE");
                    Assert.Contains(Ui.Messages, m => m.Contains("TELRONO_ORGANIZATION"));
                    registration.Close();
                });
                Assert.Equal(0, Scalar("ELVIREL_J2", "select count(*) from PCSNP_TRIPHISTORY"));
                Assert.Equal(0, Scalar("ELVIREL_J2", "select count(*) from PCSNP_ORGANIZATION"));
                Assert.Equal(1, Scalar("ELVIREL_J2", "select count(*) from TELRONO_TRANSACTION where Transaction_Description='SR Reference'"));
                Assert.Equal(1, Scalar("ELVIREL_J2", "select count(*) from TELRONO_SESSION where Session='2026-2027' and StartDate='2026-04-01'"));
                using (SqlConnection con = Company.Connect("ELVIREL_J2"))
                {
                    SqlCommand cmd = new SqlCommand("GETSRREFERENCESERIES", con) { CommandType = System.Data.CommandType.StoredProcedure };
                    cmd.Parameters.AddWithValue("@Transaction_Description", "SR Reference");
                    cmd.Parameters.AddWithValue("@Session", Company.Session);
                    cmd.Parameters.AddWithValue("@SubFirm", Company.Organization);
                    cmd.Parameters.AddWithValue("@Firm", Company.Organization);
                    cmd.Parameters.Add("@CurrNo", System.Data.SqlDbType.VarChar, 30).Direction = System.Data.ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    Assert.Equal("SR-1", cmd.Parameters["@CurrNo"].Value);
                }
            }
            finally
            {
                Company.RestoreTerminalInfo();
            }
        }
    }
}

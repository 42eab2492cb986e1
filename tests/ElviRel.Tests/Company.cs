using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ElviRel.CLASS;
using Xunit;

namespace ElviRel.Tests
{
    [CollectionDefinition("Company")]
    public class CompanyCollection : ICollectionFixture<Company>
    {
    }

    /// <summary>
    /// One company database, built through configuring and registering as the program does (LOGIN → CONFIGURE →
    /// CONFIGUREDATABASE → REGISTEREDORGANIZATION), then seeded with plain inserts: what the
    /// licence step that the licence server refuses would have written (organisation, firm,
    /// logins, AUTOENROLL) and the master data of forms absent from this source.
    /// </summary>
    public class Company
    {
        /// <summary>The SQL Server stand-in that tests/run starts.</summary>
        public static readonly string Server = Environment.GetEnvironmentVariable("ELVIREL_SQL_SERVER") ?? "127.0.0.1";
        public const string SaPassword = "Elvi#2026";
        public const string Database = "ELVIREL";
        public const string Organization = "ELVI TRADERS", Location = "KANPUR", Session = "2026-2027";
        public const string SupervisorId = "SUPER", SupervisorPassword = "super123";
        public const string ClerkId = "CLERK", ClerkPassword = "clerk123";
        const string TerminalInfo = @"C:\LMSREPORTS\TerminalInfo.txt";
        static string terminalInfo;

        public Company()
        {
            Ui.Run(() =>
            {
                REGISTEREDORGANIZATION registration = Configure(Database, SaPassword);
                Register(registration, "560001", "");
                registration.Close();
                Assert.True(Ui.Messages.Count == 2, "registration said: " + string.Join(" | ", Ui.Messages));
            });
            terminalInfo = File.ReadAllText(TerminalInfo);
            string expiry = DateTime.Today.AddDays(30).ToString("dd/MM/yyyy");
            Execute("insert into TELRONO_ORGANIZATION(Organization_Name,Contact_Person,Location,City,State,Country,Phone_No,Mobile_No,Email_Id,Supervisor_UID,Supervisor_PWD,User_Level,Expiry_Date) values(@Org,'Ravi Kumar',@Loc,'Kanpur','Uttar Pradesh','India','05122222222','05123333333','office@elvi.example',@Uid,@Pwd,'T',@Expiry)",
                "@Org", Organization, "@Loc", Location, "@Uid", SupervisorId, "@Pwd", EDPassword.Encrypt(SupervisorPassword), "@Expiry", EDDate.Encrypt(expiry));
            Execute("insert into TELRONO_FIRM(Organization_Name,Contact_Person,Location,City,State,Country) values(@Org,'Ravi Kumar',@Loc,'Kanpur','Uttar Pradesh','India')", "@Org", Organization, "@Loc", Location);
            Execute("insert into TELRONO_LOGIN(User_Id,Password,Type,Status,Logged,User_Name) values(@Uid,@Pwd,'T','Active','0','Ravi Kumar')", "@Uid", SupervisorId, "@Pwd", EDPassword.Encrypt(SupervisorPassword));
            Execute("insert into TELRONO_LOGIN(User_Id,Password,Type,Status,Logged,User_Name) values(@Uid,@Pwd,'U','Active','0','Mohan Lal')", "@Uid", ClerkId, "@Pwd", EDPassword.Encrypt(ClerkPassword));
            Execute("insert into TELRONO_CREATEUSER(UserId,UserType,UserName,Password,User_Level,Expiry_Date,Status,Location,Firm,Session) values(@Uid,'U','Mohan Lal',@Pwd,'U',@Expiry,'Active',@Loc,@Org,@Ssn)",
                "@Uid", ClerkId, "@Pwd", EDPassword.Encrypt(ClerkPassword), "@Expiry", expiry, "@Loc", Location, "@Org", Organization, "@Ssn", Session);
            Execute("insert into AUTOENROLL(Firm,Location,Machine_Name,InstallDate,ExpiryDate,BegDays,Enroll_No,BalAmount,Status) values(@Org,@Loc,@Machine,@Today,@Expiry,7,@Enroll,'0',@Status)",
                "@Org", Organization, "@Loc", Location, "@Machine", Environment.MachineName, "@Today", DateTime.Today.ToString("dd/MM/yyyy"),
                "@Expiry", EDDate.Encrypt(expiry), "@Enroll", EDLicense.Encrypt("AUTOBFBFF00TELRONO4567892015POS"), "@Status", EDIActive.Encrypt("False"));
            Execute("insert into TELRONO_LOCATION(Location) values(@Loc)", "@Loc", Location);
            foreach (string[] ledger in new[]
            {
                new[] { "L-1", "CASH", "Cash-in-hand", "Dr", "5000.00" },
                new[] { "L-2", "RAM TRADERS", "Sundry Debtors", "Dr", "1200.00" },
                new[] { "L-3", "SHYAM SUPPLIERS", "Sundry Creditors", "Cr", "800.00" },
            })
            {
                Execute("insert into TELRONO_PARTYMASTER(PartyId,PartyName,City,State,StateType,GroupType,SubGroupType,LedgerLocation,Status) values(@Id,@Name,'Kanpur','Uttar Pradesh','Local',@Group,@Group,@Loc,'Active')",
                    "@Id", ledger[0], "@Name", ledger[1], "@Group", ledger[2], "@Loc", Location);
                Execute("insert into TELRONO_POPNBAL(OpnType,OpnPCode,OpnPLocation,OpnBalType,OpnDebit,OpnCredit,OpnFirm,OpnSession,OpnActive,OpnDate) values('Ledger',@Id,@Loc,@Type,@Dr,@Cr,@Org,@Ssn,'Active',@Date)",
                    "@Id", ledger[0], "@Loc", Location, "@Type", ledger[3], "@Dr", ledger[3] == "Dr" ? ledger[4] : "0", "@Cr", ledger[3] == "Cr" ? ledger[4] : "0",
                    "@Org", Organization, "@Ssn", Session, "@Date", new DateTime(2026, 4, 1));
            }
        }

        /// <summary>
        /// Configuring from the program's start: LOGIN's CONFIGURE, the connection of the stand-in, Create.
        /// Returns the registration form that a new database leads to (or null).
        /// </summary>
        public static REGISTEREDORGANIZATION Configure(string database, string password)
        {
            LOGIN login = new LOGIN();
            login.Show();
            Ui.Click(login, "btnCONFIGURE");
            CONFIGUREDATABASE configure = (CONFIGUREDATABASE)LOGIN.IsFormAlreadyOpen(typeof(CONFIGUREDATABASE));
            Ui.Get<ComboBox>(configure, "cmbDrive").Text = "/";
            Ui.Get<TextBox>(configure, "txtServernm").Text = Server;
            Ui.Get<TextBox>(configure, "txtDBName").Text = database;
            Ui.Get<TextBox>(configure, "txtUserId").Text = "sa";
            Ui.Get<TextBox>(configure, "txtPwd").Text = password;
            Ui.Click(configure, "btnCreate");
            login.Dispose();
            // The pool keeps the failed open of the new database for a few seconds, less than a
            // user takes to fill in the registration.
            SqlConnection.ClearAllPools();
            return (REGISTEREDORGANIZATION)LOGIN.IsFormAlreadyOpen(typeof(REGISTEREDORGANIZATION));
        }

        /// <summary>The registration's SAVE, with the organisation's fields filled in.</summary>
        public static void Register(REGISTEREDORGANIZATION registration, string pincode, string gstin)
        {
            Ui.Get<TextBox>(registration, "txtFIRM").Text = Organization;
            Ui.Get<TextBox>(registration, "txtCONTACTPERSON").Text = "Ravi Kumar";
            Ui.Get<TextBox>(registration, "txtLOCATION").Text = Location;
            Ui.Get<TextBox>(registration, "txtPINCODE").Text = pincode;
            Ui.Get<TextBox>(registration, "txtGSTIN").Text = gstin;
            Ui.Get<TextBox>(registration, "txtSESSION").Text = Session;
            Ui.Get<DateTimePicker>(registration, "dateStart").Value = new DateTime(2026, 4, 1);
            Ui.Get<DateTimePicker>(registration, "dateEnd").Value = new DateTime(2027, 3, 31);
            Ui.Get<TextBox>(registration, "txtMOBNOO").Text = "05122222222";
            Ui.Get<TextBox>(registration, "txtMOBNOR").Text = "05123333333";
            Ui.Get<TextBox>(registration, "txtEMAIL").Text = "office@elvi.example";
            Ui.Get<TextBox>(registration, "txtSUPERUID").Text = SupervisorId;
            Ui.Get<TextBox>(registration, "txtSUPERPWD").Text = SupervisorPassword;
            Ui.Click(registration, "btnSAVE");
        }

        /// <summary>Puts back the company's terminal file after a test that configured another database.</summary>
        public static void RestoreTerminalInfo()
        {
            File.WriteAllText(TerminalInfo, terminalInfo);
        }

        /// <summary>LOGIN from the program's start, logged in: at its dashboard.</summary>
        public static LOGIN Login(string user = SupervisorId, string password = SupervisorPassword)
        {
            LOGIN login = new LOGIN();
            login.Show();
            Ui.Get<ComboBox>(login, "cmbSession").Text = Session;
            Ui.Get<TextBox>(login, "txtUID").Text = user;
            Ui.Get<TextBox>(login, "txtPWD").Text = password;
            Ui.Click(login, "btnLogin");
            return login;
        }

        /// <summary>A form opened by LOGIN's own dashboard button or menu item of that name.</summary>
        public static T Open<T>(LOGIN login, string opener) where T : Form
        {
            object control = Ui.Get<object>(login, opener);
            if (control is Button button)
                button.PerformClick();
            else
                ((ToolStripMenuItem)control).PerformClick();
            return (T)LOGIN.IsFormAlreadyOpen(typeof(T));
        }

        public static SqlConnection Connect(string database = Database)
        {
            return new SqlConnection(new SqlConnectionStringBuilder { DataSource = Server, InitialCatalog = database, UserID = "sa", Password = SaPassword }.ConnectionString);
        }

        static SqlCommand Command(SqlConnection con, string sql, object[] parameters)
        {
            SqlCommand cmd = new SqlCommand(sql, con);
            for (int i = 0; i < parameters.Length; i += 2)
                cmd.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>A query on the company database; parameters as "@name", value pairs.</summary>
        public static DataTable Query(string sql, params object[] parameters)
        {
            using (SqlConnection con = Connect())
            {
                DataTable table = new DataTable();
                new SqlDataAdapter(Command(con, sql, parameters)).Fill(table);
                return table;
            }
        }

        public static object Scalar(string sql, params object[] parameters)
        {
            using (SqlConnection con = Connect())
            {
                con.Open();
                return Command(con, sql, parameters).ExecuteScalar();
            }
        }

        public static int Execute(string sql, params object[] parameters)
        {
            using (SqlConnection con = Connect())
            {
                con.Open();
                return Command(con, sql, parameters).ExecuteNonQuery();
            }
        }

        /// <summary>A contra entry of the company that happens to share a sale's or purchase's number.</summary>
        public static void ContraOfTheSameNumber(string no)
        {
            Execute("insert into TELRONO_MISCELLANEOUSENTRY(LedgerEntryNo,LedgerAmount,LedgerEntryType,Status,Session,SubFirm,Firm) values(@No,55,'CONTRA','C',@Ssn,@Org,@Org)",
                "@No", no, "@Ssn", Session, "@Org", Organization);
        }

        public static decimal Decimal(string sql, params object[] parameters)
        {
            return Convert.ToDecimal(Scalar(sql, parameters), CultureInfo.InvariantCulture);
        }
    }
}

/*
 * Runs an organisation registration form that, on load, creates a SQL Server database under a
 * TELRONO_DATABASE folder on a chosen drive, then creates and seeds lookup and settings tables,
 * binds the city, state and country combo boxes, and fills the processor and disk key boxes
 * according to flags in a settings file. The constructor takes its connection strings from the two
 * data-access objects, and GETDRIVE has to be called before the form loads, because the load
 * handler reads the drive it stores. The handler steps are strictly ordered: create the folder,
 * create the database through master, create each table before inserting into it, then read the
 * tables back for binding. ValidateFinancialYear separately checks a "yyyy-yyyy" string against
 * the two date pickers, and WndProc keeps the window from being moved.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Net;
using System.Net.NetworkInformation;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using Microsoft.Win32;
using System.Timers;
using System.Text.RegularExpressions;

namespace ElviRel
{
    /// <summary>
    /// Summary description for REGISTEREDORGANIZATION.
    /// </summary>
    public partial class REGISTEREDORGANIZATION : System.Windows.Forms.Form
    {
        /// <summary>
        /// Built in the constructor from the first data-access object's connection string, and
        /// closed in the load handler's finally block.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlCommand cmd;
        SqlCommand cmdLICENSEACTIVE;
        SqlDataReader readerEnroll;
        SqlDataAdapter da;
        DataSet ds;
        /// <summary>
        /// Built in the constructor from the second data-access object's connection string.
        /// </summary>
        SqlConnection oconn = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        DataGAccess dgac = new DataGAccess();
        /// <summary>
        /// Both flags start as "Y" but are overwritten by LOADHPKEY from the settings file before
        /// they are tested.
        /// </summary>
        string checkpid = "Y";
        string checkhdid = "Y";

        string encryptenroll;
        string getencrypt;
        string set;
        string set1;
        string mpid;
        string hdid;
        string pid;
        string padd;
        string pcname;
        string server;
        string ipaddress;
        /// <summary>
        /// Copy of the first data-access connection string, which the load handler splits into
        /// server, database name and credentials with SqlConnectionStringBuilder.
        /// </summary>
        string connectionstring;
        /// <summary>
        /// Database name taken from the connection string's Initial Catalog; it names the new
        /// database, its .mdf and .ldf files, and the database the seeding connection opens.
        /// </summary>
        string db;
        string datasource;
        string mdf;
        string ldf;
        string uid;
        string pwd;
        /// <summary>
        /// Set only by GETDRIVE; the load handler uses it as the folder prefix and stores it in the
        /// TELRONO_DRIVE table.
        /// </summary>
        string drive;
        string strHostName;
        string encryptpwd;
        string adminpwd;
        string pip;
        string dnsaddress;
        string enroll;
        string mscheck;
        string unienroll;
        string mname;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtFIRM;
        private System.Windows.Forms.TextBox txtADDRESS1;
        private System.Windows.Forms.TextBox txtADDRESS2;
        private System.Windows.Forms.ComboBox cmbCITY;
        private System.Windows.Forms.TextBox txtPINCODE;
        private System.Windows.Forms.TextBox txtMOBNOO;
        private System.Windows.Forms.TextBox txtMOBNOR;
        private System.Windows.Forms.TextBox txtFAX;
        private System.Windows.Forms.TextBox txtEMAIL;
        private System.Windows.Forms.TextBox txtWEBSITE;
        private System.Windows.Forms.TextBox txtSUPERUID;
        private System.Windows.Forms.TextBox txtSUPERPWD;
        private System.Windows.Forms.Button btnSAVE;
        private System.Windows.Forms.Button btnCLOSE;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtPROCESSORKEY;
        private System.Windows.Forms.TextBox txtHARDWAREKEY;
        private System.Windows.Forms.TextBox txtCONTACTPERSON;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbCountry;
        private System.Windows.Forms.ComboBox cmbState;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtCST;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtGSTIN;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSESSION;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtLOCATION;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pbLoadHpKey;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.DateTimePicker dateEnd;
        private System.Windows.Forms.DateTimePicker dateStart;
        private System.ComponentModel.IContainer components = null;
        private ToolTip tooltip = new ToolTip();

        /// <summary>
        /// The connection strings are read before InitializeComponent, and each CreateConnection
        /// call has to run before its SqlCon property is read.
        /// </summary>
        public REGISTEREDORGANIZATION()
        {
            //
            // Required for Windows Form Designer support
            //
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            dgac.CreateConnection();
            oconn = new SqlConnection(dgac.SqlCon.ConnectionString);
            connectionstring = dlac.SqlCon.ConnectionString;
            InitializeComponent();
            
        }

        /// <summary>
        /// Drops window-move system commands, so the form cannot be dragged or moved from its
        /// system menu.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int WM_SYSCOMMAND = 0x112;
            int SC_MOVE = 0xF010;

            if (m.Msg == WM_SYSCOMMAND)
            {
                // The low four bits of wParam are used internally by Windows, so they are masked
                // off before comparing; for example 0xF012, sent when dragging the title bar,
                // masks to 0xF010 and is dropped.
                if ((m.WParam.ToInt32() & 0xFFF0) == SC_MOVE)
                    return;
            }

            // Every message not caught above goes to the default form handling.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Stores the value's string form in set1; a null argument throws NullReferenceException on
        /// the ToString call.
        /// </summary>
        public void PdData(String get)
        {
            set1 = get.ToString();
        }

        /// <summary>
        /// Must be called before the form's Load event fires, since the load handler builds the
        /// database folder from the drive captured here; MS is kept in mscheck.
        /// </summary>
        public void GETDRIVE(ComboBox getdrive , String MS)
        {
            drive = getdrive.Text; 

            mscheck = MS; 
        }

        /// <summary>
        /// Sends one ICMP echo request and returns the address that answered, or null when the
        /// status is anything other than Success; Ping.Send throws PingException when the host name
        /// cannot be resolved or the request cannot be sent.
        /// </summary>
        public static IPAddress GetIPAddress(string hostName)
        {
            Ping ping = new Ping();
            PingReply pingReply = ping.Send(hostName);
            if (pingReply.Status == IPStatus.Success)
            {
                return pingReply.Address;
            }
            return null;
        }

        /// <summary>
        /// Provisions and seeds the database, then binds the lookup combo boxes and loads the
        /// hardware keys; any exception inside the try shows one error message and leaves the combo
        /// boxes unbound.
        /// </summary>
        private void REGISTEREDORGANIZATION_Load(object sender, System.EventArgs e)
        {
            mname = System.Environment.MachineName;  


            // Splits the stored connection string into the server, database name, user id and
            // password used by the two connections built below.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.ConnectionString = connectionstring;
            datasource = builder.DataSource;
            db = builder.InitialCatalog;
            uid = builder.UserID;
            pwd = builder.Password;
            pcname = SystemInformation.ComputerName;
            // This call is outside the try block, so a PingException here is not handled by the
            // catch blocks below; a null address becomes an empty string through Convert.ToString.
            ipaddress = Convert.ToString(GetIPAddress(System.Net.Dns.GetHostName()));
            // For a computer named PC1 this gives "tcp:PC1,1433", which is TCP on port 1433.
            server = "tcp:" + pcname + ",1433";

            try
            {
                // drive is expected to end with a separator, so "D:\" gives "D:\TELRONO_DATABASE".
                // If GETDRIVE was never called, drive is null and the folder name becomes the
                // relative "TELRONO_DATABASE". CreateDirectory throws for a drive that does not
                // exist, and the outer catch reports that.
                string dbname = drive + "TELRONO_DATABASE";
                System.IO.Directory.CreateDirectory(dbname);
                // With drive "D:\" and database "Acc" the data file is
                // "D:\TELRONO_DATABASE\Acc.mdf", and the log file below ends in "Acc.ldf".
                mdf = dbname + "\\" + db + ".mdf";
                ldf = dbname + "\\" + db + ".ldf";
                DirectoryInfo info = new DirectoryInfo(dbname);
                // Connects to master, because the target database does not exist until the CREATE
                // DATABASE below has run.
                SqlConnection sqlCon = new SqlConnection("Server='" + datasource + "';uid='" + uid + "';pwd='" + pwd + "';Integrated Security=SSPI;database=master");

                if (!info.Exists)
                {
                    info.Delete();
                }

                // The folder was just created and the DirectoryInfo was made afterwards, so this
                // is normally true and the CREATE DATABASE runs.
                if (info.Exists)
                {
                    // Doubling "]" keeps the name valid inside square brackets, so "a]b" becomes
                    // "[a]]b]"; the file paths have single quotes doubled in the same way because
                    // they sit inside string literals.
                    string dbquoted = db.Replace("]", "]]");
                    // Both data and log files start at 10 MB, grow by 10 percent at a time, and
                    // stop at 700 MB.
                    SqlCommand com = new SqlCommand(" CREATE DATABASE  [" + dbquoted + "]  ON PRIMARY (NAME = [" + dbquoted + "_Data], FILENAME = '" + mdf.Replace("'", "''") + "', SIZE = 10MB, MAXSIZE = 700MB, FILEGROWTH = 10%) LOG ON (NAME = [" + dbquoted + "_Log], FILENAME = '" + ldf.Replace("'", "''") + "', SIZE = 10MB, MAXSIZE = 700MB, FILEGROWTH = 10%)", sqlCon);
                    try
                    {
                        sqlCon.Open();
                        com.ExecuteNonQuery();
                        MessageBox.Show("DataBase is Created Successfully", "Database Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        // On any failure, including a database that already exists, the form
                        // closes and the return skips all table creation; the outer finally still
                        // runs and closes con.
                        MessageBox.Show(ex.Message.ToString());
                        MessageBox.Show("Something wrong or Database Already Exist or You are Client ", "Database Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                        return;
                    }
                    finally
                    {
                        // Closes only an opened connection, since Open itself may be the call that
                        // failed.
                        if (sqlCon.State == ConnectionState.Open)
                        {
                            sqlCon.Close();
                        }
                    }
                }

                // Opens the new database by name, so every CREATE TABLE and INSERT below lands in
                // it rather than in master.
                SqlConnection myconnection1 = new SqlConnection("Server='" + datasource + "';database='" + db + "';uid='" + uid + "';pwd='" + pwd + "';Integrated Security=SSPI");

                // These commands are only built here; they run later, in the order of the
                // ExecuteNonQuery calls.
                SqlCommand cmddrive = new SqlCommand("create table TELRONO_DRIVE(Drive nvarchar(MAX))", myconnection1);
                SqlCommand cmdcity = new SqlCommand("create table TELRONO_CITY(City nvarchar(120),State nvarchar(120),Country nvarchar(120))", myconnection1);

                // The seed rows fill only the City column, so State and Country stay NULL in
                // TELRONO_CITY.
                SqlCommand cmdkanpur = new SqlCommand("insert into TELRONO_CITY(City)values('Kanpur')", myconnection1);
                SqlCommand cmddehradun = new SqlCommand("insert into TELRONO_CITY(City)values('Dehradun')", myconnection1);
                SqlCommand cmdlucknow = new SqlCommand("insert into TELRONO_CITY(City)values('Lucknow')", myconnection1);
                SqlCommand cmdmerrut = new SqlCommand("insert into TELRONO_CITY(City)values('Merrut')", myconnection1);
                SqlCommand cmdmoradabad = new SqlCommand("insert into TELRONO_CITY(City)values('Moradabad')", myconnection1);
                SqlCommand cmddetawah = new SqlCommand("insert into TELRONO_CITY(City)values('Etawah')", myconnection1);
                SqlCommand cmdramnagar = new SqlCommand("insert into TELRONO_CITY(City)values('Ramnagar')", myconnection1);
                SqlCommand cmdbareilly = new SqlCommand("insert into TELRONO_CITY(City)values('Bareilly')", myconnection1);
                SqlCommand cmdgurgaon = new SqlCommand("insert into TELRONO_CITY(City)values('Gurgaon')", myconnection1);
                SqlCommand cmdfaridabad = new SqlCommand("insert into TELRONO_CITY(City)values('Faridabad')", myconnection1);
                SqlCommand cmdbijnor = new SqlCommand("insert into TELRONO_CITY(City)values('Bijnor')", myconnection1);
                SqlCommand cmdhaldwani = new SqlCommand("insert into TELRONO_CITY(City)values('Haldwani')", myconnection1);
                SqlCommand cmdharidwar = new SqlCommand("insert into TELRONO_CITY(City)values('Haridwar')", myconnection1);
                SqlCommand cmdrudrapur = new SqlCommand("insert into TELRONO_CITY(City)values('Rudrapur')", myconnection1);
                SqlCommand cmdghaziabad = new SqlCommand("insert into TELRONO_CITY(City)values('Ghaziabad')", myconnection1);
                SqlCommand cmdagra = new SqlCommand("insert into TELRONO_CITY(City)values('Bijnor')", myconnection1);
                SqlCommand cmdgandhinagar = new SqlCommand("insert into TELRONO_CITY(City)values('Gandhinagar')", myconnection1);
                SqlCommand cmdvaranasi = new SqlCommand("insert into TELRONO_CITY(City)values('Varansi')", myconnection1);
                SqlCommand cmdpune = new SqlCommand("insert into TELRONO_CITY(City)values('Pune')", myconnection1);
                SqlCommand cmdbhopal = new SqlCommand("insert into TELRONO_CITY(City)values('Bhopal')", myconnection1);
                // TELRONO_STATE holds country and state pairs and is the source of both the state
                // and the country lists.
                SqlCommand cmdstate = new SqlCommand("create table TELRONO_STATE(Country nvarchar(120),State nvarchar(120))", myconnection1);
                SqlCommand cmdindia = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Uttar Pradesh')", myconnection1);
                SqlCommand cmdindi2 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Delhi')", myconnection1);
                SqlCommand cmdindi3 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Uttarakhand')", myconnection1);
                SqlCommand cmdindi4 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Punjab')", myconnection1);
                SqlCommand cmdindi5 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Hariyana')", myconnection1);
                SqlCommand cmdindi6 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Maharashtra')", myconnection1);
                SqlCommand cmdindi7 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Rajsthan')", myconnection1);
                SqlCommand cmdindi8 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Gujrat')", myconnection1);
                SqlCommand cmdindia9 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','West Bengal')", myconnection1);
                SqlCommand cmdindia10 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Bihar')", myconnection1);
                SqlCommand cmdindia11 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Jharkhand')", myconnection1);
                SqlCommand cmdindia12 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Goa')", myconnection1);
                SqlCommand cmdindia13 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Chattisgarh')", myconnection1);
                SqlCommand cmdindia14 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Orissa')", myconnection1);
                SqlCommand cmdindia15 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Karnatka')", myconnection1);
                SqlCommand cmdindia16 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Andhra Pradesh')", myconnection1);
                SqlCommand cmdindia17 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Chennai')", myconnection1);
                SqlCommand cmdindia18 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Arunanchal Pradesh')", myconnection1);
                SqlCommand cmdindia19= new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Jammu & Kashmir')", myconnection1);
                SqlCommand cmdindia20 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Meghalya')", myconnection1);
                SqlCommand cmdindia21 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Sikkim')", myconnection1);
                SqlCommand cmdindia22 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Andman & Nicobar')", myconnection1);
                SqlCommand cmdindia23 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Nagaland')", myconnection1);
                SqlCommand cmdindia24 = new SqlCommand("insert into TELRONO_STATE(Country,State)values('India','Madhya Pradesh')", myconnection1);
                SqlCommand cmdnepal = new SqlCommand("insert into TELRONO_STATE(Country,State)values('Nepal','Kathmandu')", myconnection1);
                SqlCommand cmdchina = new SqlCommand("insert into TELRONO_STATE(Country,State)values('China','Bizing')", myconnection1);

                // Firm and Session columns are created but not filled by the insert below.
                SqlCommand cmdcon = new SqlCommand("create table TELRONO_CONNECTION(Server_Name nvarchar(200),Database_Name nvarchar(200),UserId nvarchar(20),Password nvarchar(100),Security nvarchar(100),Firm nvarchar(200),Session nvarchar(20))", myconnection1);

                // The ?? "" keeps a null out of each parameter value, and a null drive from a
                // missing GETDRIVE call is stored as an empty string.
                SqlCommand cmdins = new SqlCommand("insert into TELRONO_CONNECTION(Server_Name,Database_Name,UserId,Password,Security)values(@Server_Name,@Database_Name,@UserId,@Password,'Integrated Security=true')", myconnection1);
                cmdins.Parameters.AddWithValue("@Server_Name", datasource ?? "");
                cmdins.Parameters.AddWithValue("@Database_Name", db ?? "");
                cmdins.Parameters.AddWithValue("@UserId", uid ?? "");
                cmdins.Parameters.AddWithValue("@Password", pwd ?? "");
                SqlCommand cmddrivei = new SqlCommand("insert into TELRONO_DRIVE(Drive)values(@Drive)", myconnection1);
                cmddrivei.Parameters.AddWithValue("@Drive", drive ?? "");
                SqlCommand cmdreport = new SqlCommand("create table TELRONO_RPTFMT(Report_Format nvarchar(17))", myconnection1);

                SqlCommand cmdpath = new SqlCommand("create table TELRONO_RPTPATH(Drive nvarchar(15),Type nvarchar(15),Folder_Name nvarchar(50))", myconnection1);
                    
                // If any table already exists, its CREATE TABLE throws a SqlException that the
                // outer catch reports, and none of the remaining commands, bindings or key loading
                // run.
                myconnection1.Open();
                cmdcity.ExecuteNonQuery();
                cmdkanpur.ExecuteNonQuery();
                cmddehradun.ExecuteNonQuery();
                cmdlucknow.ExecuteNonQuery();
                cmdmerrut.ExecuteNonQuery();
                cmdmoradabad.ExecuteNonQuery();
                cmddetawah.ExecuteNonQuery();
                cmdramnagar.ExecuteNonQuery();
                cmdbareilly.ExecuteNonQuery();
                cmdgurgaon.ExecuteNonQuery();
                cmdfaridabad.ExecuteNonQuery();
                cmdbijnor.ExecuteNonQuery();
                cmdhaldwani.ExecuteNonQuery();
                cmdharidwar.ExecuteNonQuery();
                cmdrudrapur.ExecuteNonQuery();
                cmdghaziabad.ExecuteNonQuery();
                cmdagra.ExecuteNonQuery();
                cmdgandhinagar.ExecuteNonQuery();
                cmdvaranasi.ExecuteNonQuery();
                cmdpune.ExecuteNonQuery();
                cmdbhopal.ExecuteNonQuery();
                cmdstate.ExecuteNonQuery();
                cmdindia.ExecuteNonQuery();
                cmdindi2.ExecuteNonQuery();
                cmdindi3.ExecuteNonQuery();
                cmdindi4.ExecuteNonQuery();
                cmdindi5.ExecuteNonQuery();
                cmdindi6.ExecuteNonQuery();
                cmdindi7.ExecuteNonQuery();
                cmdindi8.ExecuteNonQuery();
                cmdindia9.ExecuteNonQuery();
                cmdindia10.ExecuteNonQuery();
                cmdindia11.ExecuteNonQuery();
                cmdindia12.ExecuteNonQuery();
                cmdindia13.ExecuteNonQuery();
                cmdindia14.ExecuteNonQuery();
                cmdindia15.ExecuteNonQuery();
                cmdindia16.ExecuteNonQuery();
                cmdindia17.ExecuteNonQuery();
                cmdindia18.ExecuteNonQuery();
                cmdindia19.ExecuteNonQuery();
                cmdindia20.ExecuteNonQuery();
                cmdindia21.ExecuteNonQuery();
                cmdindia22.ExecuteNonQuery();
                cmdindia23.ExecuteNonQuery();
                cmdindia24.ExecuteNonQuery();
                cmdnepal.ExecuteNonQuery();
                cmdchina.ExecuteNonQuery();
                cmdcon.ExecuteNonQuery();
                cmdins.ExecuteNonQuery();
                cmdreport.ExecuteNonQuery();
                cmdpath.ExecuteNonQuery();
                // Each table must be created before its first insert. TELRONO_DRIVE is declared
                // earlier but only created here, just before its one row goes in.
                cmddrive.ExecuteNonQuery();
                cmddrivei.ExecuteNonQuery();
                // Closed before the reads, because SqlDataAdapter.Fill opens a closed connection
                // itself and closes it again afterwards.
                myconnection1.Close();

                // DISTINCT collapses repeated values, so all cities appear at most once in the
                // list.
                string strCity = "select distinct City from TELRONO_CITY";
                da = new SqlDataAdapter(strCity,myconnection1);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_CITY");
                // When the query returns no rows, the combo box is left without a data source.
                if (ds.Tables["TELRONO_CITY"].Rows.Count > 0)
                {
                    cmbCITY.DataSource = ds.Tables["TELRONO_CITY"];
                    cmbCITY.DisplayMember = "City";
                    // An index of -1 shows no preselected entry, so the user has to choose one.
                    cmbCITY.SelectedIndex = -1;
                }
                string strState = "select distinct State from TELRONO_STATE";
                da = new SqlDataAdapter(strState, myconnection1);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_STATE");
                if (ds.Tables["TELRONO_STATE"].Rows.Count > 0)
                {
                    cmbState.DataSource = ds.Tables["TELRONO_STATE"];
                    cmbState.DisplayMember = "State";
                    cmbState.SelectedIndex = -1;
                }
                // The 24 rows for India collapse to one entry, so the country list holds three
                // entries: India, Nepal and China.
                string strCountry = "select distinct Country from TELRONO_STATE";
                da = new SqlDataAdapter(strCountry, myconnection1);
                // A new DataSet is made, so reusing the table name "TELRONO_STATE" does not change
                // the table already bound to cmbState.
                ds = new DataSet();
                da.Fill(ds, "TELRONO_STATE");
                if (ds.Tables["TELRONO_STATE"].Rows.Count > 0)
                {
                    cmbCountry.DataSource = ds.Tables["TELRONO_STATE"];
                    cmbCountry.DisplayMember = "Country";
                    cmbCountry.SelectedIndex = -1;
                }

                // Reached only when every create, insert and read above succeeded, so a failure
                // leaves both key boxes empty.
                LOADHPKEY();
                txtFIRM.Focus();
            }
            catch (SqlException exSql)
            {
                // The exception text is built and then discarded, and both catches show the same
                // message; SqlException is listed first because the general Exception catch would
                // otherwise take it.
                exSql.ToString();
                MessageBox.Show("Drive doesn't Exist or Bad Database Name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("Drive doesn't Exist or Bad Database Name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every path through the handler, including the early return after a
                // failed CREATE DATABASE; closing a connection that is not open does not throw.
                con.Close();
            }
        }

        /// <summary>
        /// Reads the PROCID and HARDID flags from the "SP" section of the settings file and fills
        /// each key box only when its flag is exactly "Y"; both boxes are cleared first, so any
        /// other value leaves that box blank.
        /// </summary>
        private void LOADHPKEY()
        {
            ElviRel.CLASS.IniFile ini = new ElviRel.CLASS.IniFile("C:\\LMSREPORTS\\SETTING.ini");

            checkpid = ini.IniReadValue("SP", "PROCID");
            checkhdid = ini.IniReadValue("SP", "HARDID");

            txtPROCESSORKEY.Text = "";
            txtHARDWAREKEY.Text = "";
            if (checkpid == "Y")
            {
                pid = ElviRel.CLASS.HardwareInfo.GetProcessorId();
                txtPROCESSORKEY.Text = pid;
            }
            if (checkhdid == "Y")
            {
                hdid = ElviRel.CLASS.HardwareInfo.GetHDDSerialNo();
                txtHARDWAREKEY.Text = hdid;
            }
        }

        /// <summary>
        /// Validates if the input string follows the correct financial year format and dates.
        /// The correct format is "yyyy-yyyy" and the dates should follow the financial year rules.
        /// </summary>
        /// <param name="financialYear">The financial year string to validate</param>
        /// <returns>True if the input string is valid, false otherwise</returns>
        public bool ValidateFinancialYear(string financialYear)
        {
            // Define the regex pattern to match the financial year format
            Regex regex = new Regex(@"^\d{4}-\d{4}$");

            // Check if the input string matches the regex pattern
            if (!regex.IsMatch(financialYear))
            {
                MessageBox.Show("Invalid financial year format. Please use the format yyyy-yyyy.");
                return false;
            }

            // Check if the end year is greater than or equal to the start year
            string[] years = financialYear.Split('-');
            // The regex has already guaranteed four ASCII-style digit groups, so both parses
            // succeed.
            int startYear = int.Parse(years[0]);
            int endYear = int.Parse(years[1]);
            // A reversed range such as "2016-2015" fails here, before the one-year check below.
            if (endYear < startYear)
            {
                MessageBox.Show("End year must be greater than or equal to start year.");
                return false;
            }

            // Check if the financial year follows the correct format and range
            if (endYear != startYear + 1)
            {
                MessageBox.Show("The financial year should be in valid format.. Please use the format like 2015-2016.");
                return false;
            }

            // Check if the dates are correct
            DateTime startDate = new DateTime(startYear, 4, 1); // Start date should be April 1st of the start year
            // The year "0000" passes the format checks, but new DateTime then throws
            // ArgumentOutOfRangeException because years start at 1.
            DateTime endDate = new DateTime(endYear, 3, 31); // End date should be March 31st of the end year
            // The picker text is parsed with the current culture; when the pickers show only a
            // date, the parsed value is at midnight and can equal startDate exactly.
            DateTime dateStartt = DateTime.Parse(dateStart.Text);
            DateTime endDatee = DateTime.Parse(dateEnd.Text);
            // For "2015-2016", dateStart must read 1 April 2015 and dateEnd must read 31 March
            // 2016, or a message is shown and false is returned.
            if (dateStartt != startDate)
            {
                MessageBox.Show("The financial year start date must be correct.");
                return false;
            }
            if (endDatee != endDate)
            {
                MessageBox.Show("The financial year end date must be correct.");
                return false;
            }
            if (startDate > endDate)
            {
                MessageBox.Show("The financial year start date cannot be after the end date.");
                return false;
            }

            // The financial year string is valid
            return true;
        }
    }
}

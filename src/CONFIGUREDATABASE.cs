/*
 * Collects a drive, a SQL Server name, a database name and a SQL login in a dialog, then registers
 * this machine against the organization data in that database. The Configure click checks the
 * fields in tab order and requires a reachable web address; in the branch that probes credentials,
 * it also opens the server's master database with the login before anything else. It then writes
 * an encrypted comma-separated record of the settings to a fixed file, reads the first
 * organization row with User_Level 'T', and builds an enrollment string from processor and disk
 * IDs as the INI flags allow. Next it inserts or updates matching AUTOENROLL and LICENSE_ACTIVE
 * rows, using con for the organization and AUTOENROLL tables and oconn for LICENSE_ACTIVE, with
 * state passed between steps through the form's fields. A SqlException hands the chosen drive and
 * the multiple-system flag to REGISTEREDORGANIZATION instead.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Net.NetworkInformation;
using System.Net;
using System.Net.Sockets;
using ElviRel.CLASS;
using System.Management;
using System.Web;

namespace ElviRel
{
    public partial class CONFIGUREDATABASE : Form
    {
        /// <summary>
        /// Once CreateConnection has run in the constructor, this supplies the connection string
        /// for oconn; that string is all that is read from it here.
        /// </summary>
        DataGAccess dgac = new DataGAccess();
        /// <summary>
        /// Its CreateConnection is called in the Configure click only after TerminalInfo.txt has
        /// been rewritten, and its SqlCon string then becomes con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        SqlCommand cmd;
        SqlDataReader readerEnroll;
        /// <summary>
        /// Starts as an empty connection so the finally block in btnCreate_Click can call Close
        /// even when no query ran; it is replaced by a connection built from dlac once the settings
        /// file is written.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Replaced in the constructor and never reassigned after that; it carries every
        /// LICENSE_ACTIVE insert and update and is opened and closed around each single command.
        /// </summary>
        SqlConnection oconn = new SqlConnection();
        DataSet ds;
        /// <summary>
        /// mscheck holds "True" or "False" from the Multiple System box and is set before any SQL
        /// runs, so the SqlException handler can pass it on; comlocation holds the organization
        /// row's Location and is a match key in both tables.
        /// </summary>
        string comlocation, mscheck;
        /// <summary>
        /// pid and hdid stay null when their INI flag is not "Y"; concatenating them into the email
        /// body then adds nothing for them.
        /// </summary>
        string pid;
        string hdid;
        string strHostName;
        string pip;
        string padd;
        /// <summary>
        /// enroll is stored as plain text in LICENSE_ACTIVE.LicenseNo and in the email, while
        /// encryptenroll, produced from it by EDLicense, goes to AUTOENROLL.Enroll_No.
        /// </summary>
        string enroll;
        string encryptenroll;
        string expiryDate;
        string machinename;
        string firm, emailid, omobno, rmobno;
        /// <summary>
        /// One ToolTip is reused for every empty-field message, so setting ToolTipTitle before each
        /// Show replaces the previous title; the drive combo's MouseClick hides it again.
        /// </summary>
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Both flags default to "Y" but are overwritten from the INI file on Load; only the exact
        /// string "Y" turns on reading the matching hardware ID and selects the enrollment pattern.
        /// </summary>
        string checkpid = "Y";
        string checkhdid = "Y";
        public CONFIGUREDATABASE()
        {
            // CreateConnection has to run first because the next line reads dgac.SqlCon; oconn is
            // not reassigned later, so every LICENSE_ACTIVE command uses this string.
            dgac.CreateConnection();
            oconn = new SqlConnection(dgac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        private void CONFIGUREDATABASE_Load(object sender, EventArgs e)
        {
            // Every logical drive root the system reports is listed in order, for example "C:\"
            // then "D:\"; the user can only pick one of these because cmbDrive_KeyPress swallows
            // typed characters.
            string[] drives = Environment.GetLogicalDrives();
            for (int i = 0; i < drives.Length; i++)
            {
                cmbDrive.Items.Add(drives[i]);
            }
            // The INI path is fixed; the two values read here decide which hardware IDs the
            // Configure click queries and which enrollment pattern it builds.
            IniFile ini = new IniFile("C:\\LMSREPORTS\\SETTING.ini");
            checkpid = ini.IniReadValue("SP", "PROCID");
            checkhdid = ini.IniReadValue("SP", "HARDID");
            // Starting focus on the drive combo matches its tab index of 1, so Enter, handled in
            // ConnectionString_KeyDown, walks forward from there.
            ActiveControl = cmbDrive;
        }
        /// <summary>
        /// Takes a drive combo and a "True"/"False" string, the same pair of arguments that the
        /// SqlException handler passes to REGISTEREDORGANIZATION.GETDRIVE.
        /// </summary>
        public delegate void delPassData(ComboBox drive, string MS);
        /// <summary>
        /// Everything runs inside one try. A SqlException from any query or command switches to the
        /// registration form, any other exception ends the click with no message, and con is closed
        /// in every case.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            try
            {
                // Fields are checked top to bottom and only the first empty one is reported;
                // because of Trim, a value made only of spaces counts as empty.
                if (string.IsNullOrEmpty(cmbDrive.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Choose Drive", cmbDrive);
                    cmbDrive.Focus();
                }
                else if (string.IsNullOrEmpty(txtServernm.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Server Name", txtServernm);
                    txtServernm.Focus();
                }
                else if (string.IsNullOrEmpty(txtDBName.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Database Name", txtDBName);
                    txtDBName.Focus();
                }
                else if (string.IsNullOrEmpty(txtUserId.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Server ID", txtUserId);
                    txtUserId.Focus();
                }
                else if (string.IsNullOrEmpty(txtPwd.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Server Password", txtPwd);
                    txtPwd.Focus();
                }
                else
                {
                    // Reachability is checked before the credential probe, so with no network the
                    // user sees the network message even when the SQL Server is local.
                    if (CheckInternetConnection())
                    {
                        // Kept as text rather than a bool because it is passed on as a string to
                        // REGISTEREDORGANIZATION.
                        if (mulsysCheck.Checked)
                        {
                            mscheck = "True";
                        }
                        else
                        {
                            mscheck = "False";
                        }
                        // When this condition holds, the steps below run without the
                        // TestConnection probe; otherwise the same sequence runs only after
                        // TestConnection succeeds.
                        if (string.IsNullOrEmpty(txtUserId.Text.Trim()) || string.IsNullOrEmpty(txtPwd.Text.Trim()))
                        {
                            string DBName = txtDBName.Text.Trim();
                            string ServerName = txtServernm.Text.Trim();
                            string ServerID = txtUserId.Text.Trim();
                            string ServerPassword = txtPwd.Text.Trim();
                            // Joins the database, server, login and password with six trailing "1"
                            // fields into one comma-separated line. With database "LMS", server
                            // "SRV", login "sa" and password "pw", the text is
                            // "LMS,SRV,sa,pw,1,1,1,1,1,1". A comma inside any value adds an extra
                            // field.
                            DBName = DBName + "," + ServerName;
                            DBName = DBName + "," + ServerID;
                            DBName = DBName + "," + ServerPassword + ",1,1,1,1,1,1";
                            // Deleting first and then calling CreateText replaces the previous
                            // record completely; CreateText needs the C:\LMSREPORTS folder to
                            // exist.
                            string tscPath = @"C:\LMSREPORTS\TerminalInfo.txt";
                            if (File.Exists(tscPath))
                            {
                                File.Delete(tscPath);
                            }
                            using (StreamWriter sw = File.CreateText(tscPath))
                            {
                                // The whole record is encrypted as one string and written as a
                                // single line.
                                sw.WriteLine(DataLAccess.Encrypt(DBName));
                            }
                            // This runs after the file is written; con is replaced with a new
                            // connection built from dlac's string for the organization and
                            // AUTOENROLL work that follows.
                            dlac.CreateConnection();
                            con = new SqlConnection(dlac.SqlCon.ConnectionString);
                            // Fill opens and closes con by itself; a missing table or database
                            // surfaces here as a SqlException and sends the user to the
                            // registration form.
                            string query = "select Organization_Name,Email_Id,Phone_No,Mobile_No,Location,Expiry_Date from PCSNP_ORGANIZATION where User_Level='T'";
                            da = new SqlDataAdapter(query, con);
                            ds = new DataSet();
                            da.Fill(ds, "PCSNP_ORGANIZATION");
                            // With no matching row nothing more happens: no message, no writes
                            // beyond the settings file, and the dialog stays open. When several
                            // rows match, only row 0 is used.
                            if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                            {
                                firm = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                                emailid = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                                omobno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                                rmobno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                                // Expiry_Date is stored encrypted; the decrypted text is later
                                // parsed with Convert.ToDateTime under the current culture, so it
                                // must be in a form that culture accepts.
                                expiryDate = EDDate.Decrypt(ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Expiry_Date"].ToString());
                                comlocation = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Location"].ToString();
                                // The hardware lookup is skipped entirely when its flag is not
                                // "Y", which leaves the field null.
                                if (checkpid == "Y")
                                {
                                    pid = HardwareInfo.GetProcessorId();
                                }
                                if (checkhdid == "Y")
                                {
                                    hdid = HardwareInfo.GetHDDSerialNo();
                                }
                                string sMacAddress = "";
                                // Every Ethernet adapter that is up appends its address to
                                // sMacAddress, so with two such adapters padd ends up holding both
                                // addresses run together; padd keeps its previous value when no
                                // adapter qualifies.
                                foreach (NetworkInterface NIC in NetworkInterface.GetAllNetworkInterfaces())
                                {
                                    if ((NIC.NetworkInterfaceType == NetworkInterfaceType.Ethernet) && (NIC.OperationalStatus == OperationalStatus.Up))
                                    {
                                        sMacAddress += NIC.GetPhysicalAddress().ToString();
                                        padd = "Physical Address :" + sMacAddress;
                                    }
                                }
                                // host[0] needs at least one address in the list; strHostName
                                // keeps the first address as text only when it is IPv6, and is
                                // cleared otherwise.
                                IPAddress[] host = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                                if (host[0].AddressFamily == AddressFamily.InterNetworkV6)
                                {
                                    strHostName = host[0].ToString();
                                }
                                else
                                {
                                    strHostName = "";
                                }
                                string ip = "";
                                // Takes the host's first IPv4 address and stops the loop; pip is
                                // left empty when the host has none.
                                foreach (IPAddress ipaddress in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                                {
                                    if (ipaddress.AddressFamily == AddressFamily.InterNetwork)
                                    {
                                        ip = ipaddress.ToString();
                                        break;
                                    }
                                }
                                if (string.IsNullOrEmpty(ip))
                                {
                                    pip = "";
                                }
                                else
                                {
                                    pip = ip;
                                }
                                // The enrollment text wraps fixed pieces around slices of the IDs,
                                // and each Substring needs a long enough ID: (3,7) needs 10
                                // characters, (6,9) needs 15, (2,5) needs 7 and (4,8) needs 12; a
                                // shorter ID ends the click in the general catch. For example,
                                // processor ID "0123456789ABCDEF" gives "3456789" and disk serial
                                // "XY12345Z" gives "12345", producing
                                // "AUTO3456789PCSNP123452015POS".
                                if (checkpid == "Y")
                                {
                                    if (checkhdid == "Y")
                                    {
                                        enroll = "AUTO" + pid.Substring(3, 7) + "PCSNP" + hdid.Substring(2, 5) + "2015POS";
                                    }
                                    else
                                    {
                                        // Without a disk ID, the second slice also comes from the
                                        // processor ID: with "0123456789ABCDEF", (6,9) yields
                                        // "6789ABCDE".
                                        enroll = "AUTO" + pid.Substring(3, 7) + "PCSNP" + pid.Substring(6, 9) + "2015POS";
                                    }

                                }
                                else if (checkhdid == "Y")
                                {
                                    // With only a disk ID, both slices come from it, so the serial
                                    // must be at least 12 characters long.
                                    enroll = "AUTO" + hdid.Substring(4, 8) + "PCSNP" + hdid.Substring(2, 5) + "2015POS";
                                }
                                else
                                {
                                    // With both flags off the text is fixed, so every such machine
                                    // gets the same enrollment string.
                                    enroll = "AUTO" + "BFBFF00" + "PCSNP" + "4567892015POS";
                                }
                                encryptenroll = EDLicense.Encrypt(enroll);
                                machinename = Environment.MachineName;
                                // The existence check runs on con, which is opened explicitly here
                                // because a reader is used.
                                con.Open();
                                string query2 = "select Machine_Name from AUTOENROLL where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(query2, con);
                                cmd.Parameters.AddWithValue("@Machine_Name", machinename);
                                cmd.Parameters.AddWithValue("@Location", comlocation);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                readerEnroll = cmd.ExecuteReader();
                                // HasRows has to be read before the Close on the next line,
                                // because closing the connection also closes the reader. The match
                                // uses machine name, location and firm together.
                                bool cnt = readerEnroll.HasRows;
                                con.Close();
                                // An existing AUTOENROLL row leads to updates in both tables;
                                // otherwise new rows are inserted into both.
                                if (cnt == true)
                                {
                                    // Replaces the stored enrollment and resets Status to the
                                    // encrypted form of "False".
                                    SqlCommand cmdupdl = new SqlCommand("update AUTOENROLL set Enroll_No=@Enroll_No,Status=@Status where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm", con);
                                    cmdupdl.Parameters.AddWithValue("@Enroll_No", encryptenroll);
                                    cmdupdl.Parameters.AddWithValue("@Status", EDIActive.Encrypt("False"));
                                    cmdupdl.Parameters.AddWithValue("@Machine_Name", machinename);
                                    cmdupdl.Parameters.AddWithValue("@Location", comlocation);
                                    cmdupdl.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmdupdl.ExecuteNonQuery();
                                    con.Close();
                                    // Sets Active to 'True' and refreshes the contact details
                                    // through oconn, matching on SoftwareType "LMS" as well; if no
                                    // LICENSE_ACTIVE row matches, the update affects zero rows and
                                    // raises no error.
                                    SqlCommand cmdupd = new SqlCommand("update LICENSE_ACTIVE set LicenseNo=@LicenseNo,Active='True',UEmail=@UEmail,UMobileNoO=@UMobileNoO,UMobileNoR=@UMobileNoR,UPwdb=@UPwdb where MachineName=@MachineName and Location=@Location and Firm=@Firm and SoftwareType=@SoftwareType", oconn);
                                    cmdupd.Parameters.AddWithValue("@LicenseNo", enroll);
                                    cmdupd.Parameters.AddWithValue("@UEmail", emailid);
                                    cmdupd.Parameters.AddWithValue("@UMobileNoO", omobno);
                                    cmdupd.Parameters.AddWithValue("@UMobileNoR", rmobno);
                                    // The trimmed password as typed is what gets stored in UPwdb.
                                    cmdupd.Parameters.AddWithValue("@UPwdb", ServerPassword);
                                    cmdupd.Parameters.AddWithValue("@MachineName", machinename);
                                    cmdupd.Parameters.AddWithValue("@Location", comlocation);
                                    cmdupd.Parameters.AddWithValue("@Firm", firm);
                                    cmdupd.Parameters.AddWithValue("@SoftwareType", "LMS");
                                    oconn.Open();
                                    cmdupd.ExecuteNonQuery();
                                    oconn.Close();
                                }
                                else
                                {
                                    // BalAmount is a literal '0' in the SQL, and every flag column
                                    // receives the EDIActive-encrypted text of "False".
                                    SqlCommand cmdedl = new SqlCommand("insert into AUTOENROLL(Firm,Location,Machine_Name,InstallDate,ExpiryDate,BegDays,Enroll_No,BalAmount,Status,ActiveFlash,ActiveSms,UActive,LFTLIC)" +
                              "values(@Firm,@Location,@Machine_Name,@InstallDate,@ExpiryDate,@BegDays,@Enroll_No,'0',@Status,@ActiveFlash,@ActiveSms,@UActive,@LFTLIC)", con);
                                    cmdedl.Parameters.AddWithValue("@Firm", firm);
                                    cmdedl.Parameters.AddWithValue("@Location", comlocation);
                                    cmdedl.Parameters.AddWithValue("@Machine_Name", machinename);
                                    // The install date is stored as text; "/" in a .NET format
                                    // string stands for the culture's date separator, so the
                                    // stored text follows the current culture.
                                    cmdedl.Parameters.AddWithValue("@InstallDate", DateTime.Now.ToString("dd/MM/yyyy"));
                                    // The decrypted expiry is parsed, reformatted day-first, and
                                    // then encrypted again before storage.
                                    cmdedl.Parameters.AddWithValue("@ExpiryDate", EDDate.Encrypt(Convert.ToDateTime(expiryDate).ToString("dd/MM/yyyy")));
                                    // BegDays goes in as the string "7" here but as the integer 7
                                    // to LICENSE_ACTIVE.
                                    cmdedl.Parameters.AddWithValue("@BegDays", "7");
                                    cmdedl.Parameters.AddWithValue("@Enroll_No", encryptenroll);
                                    cmdedl.Parameters.AddWithValue("@Status", EDIActive.Encrypt("False"));
                                    cmdedl.Parameters.AddWithValue("@ActiveFlash", EDIActive.Encrypt("False"));
                                    cmdedl.Parameters.AddWithValue("@ActiveSms", EDIActive.Encrypt("False"));
                                    cmdedl.Parameters.AddWithValue("@UActive", EDIActive.Encrypt("False"));
                                    cmdedl.Parameters.AddWithValue("@LFTLIC", EDIActive.Encrypt("False"));
                                    con.Open();
                                    cmdedl.ExecuteNonQuery();
                                    con.Close();
                                    // Unlike AUTOENROLL, LICENSE_ACTIVE receives plain
                                    // "True"/"False" strings and real date values.
                                    SqlCommand cmdl = new SqlCommand("insert into LICENSE_ACTIVE(Firm,Location,MachineName,InstallDate,ExpiryDate,BegDays,SoftwareType,LicenseNo,TotalAmount," +
                              "PayAmount,BalAmount,Active,ActiveFlash,ActiveSms,UActive,ActiveUser,LFTLIC,UEmail,UMobileNoO,UMobileNoR,UPwdb)" +
                              "values(@Firm,@Location,@MachineName,@InstallDate,@ExpiryDate,@BegDays,@SoftwareType,@LicenseNo,@TotalAmount,@PayAmount,@BalAmount,@Active,@ActiveFlash,@ActiveSms,@UActive,@ActiveUser,@LFTLIC,@UEmail,@UMobileNoO,@UMobileNoR,@UPwdb)", oconn);
                                    cmdl.Parameters.AddWithValue("@Firm", firm);
                                    cmdl.Parameters.AddWithValue("@Location", comlocation);
                                    cmdl.Parameters.AddWithValue("@MachineName", machinename);
                                    // Formatting to "dd-MM-yyyy" and parsing back with the same
                                    // pattern drops the time of day, so a click at 14:30 stores
                                    // midnight of that day.
                                    cmdl.Parameters.AddWithValue("@InstallDate", DateTime.ParseExact(DateTime.Now.ToString("dd-MM-yyyy"), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture));
                                    cmdl.Parameters.AddWithValue("@ExpiryDate", DateTime.ParseExact(Convert.ToDateTime(expiryDate).ToString("dd-MM-yyyy"), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture));
                                    cmdl.Parameters.AddWithValue("@BegDays", 7);
                                    cmdl.Parameters.AddWithValue("@SoftwareType", "LMS");
                                    cmdl.Parameters.AddWithValue("@LicenseNo", enroll);
                                    cmdl.Parameters.AddWithValue("@TotalAmount", "0");
                                    cmdl.Parameters.AddWithValue("@PayAmount", "0");
                                    cmdl.Parameters.AddWithValue("@BalAmount", "0");
                                    cmdl.Parameters.AddWithValue("@Active", "True");
                                    cmdl.Parameters.AddWithValue("@ActiveFlash", "False");
                                    cmdl.Parameters.AddWithValue("@ActiveSms", "False");
                                    cmdl.Parameters.AddWithValue("@UActive", "False");
                                    cmdl.Parameters.AddWithValue("@ActiveUser", "False");
                                    cmdl.Parameters.AddWithValue("@LFTLIC", "False");
                                    cmdl.Parameters.AddWithValue("@UEmail", emailid);
                                    cmdl.Parameters.AddWithValue("@UMobileNoO", omobno);
                                    cmdl.Parameters.AddWithValue("@UMobileNoR", rmobno);
                                    cmdl.Parameters.AddWithValue("@UPwdb", ServerPassword);
                                    oconn.Open();
                                    cmdl.ExecuteNonQuery();
                                    oconn.Close();
                                }
                                string recemail = "licensing@vendor.example";
                                string MsgSubject = "LMS ORGANIZATION RECONNECT";
                                // pid and hdid add nothing to the message when their flags are
                                // off, because they remain null.
                                string MsgBody = "FIRM NAME:" + firm + " SYSTEM NAME:" + machinename + " Processor Id:" + pid + " Harddisk Id:" + hdid + "  Enroll No. :" + enroll;
                                SendAdminMail.SendAdminEmail(recemail, MsgSubject, MsgBody);
                                // Closes the owning form rather than this dialog, which requires
                                // the dialog to have been shown with an owner; in WinForms,
                                // closing the owner also closes the forms it owns.
                                Owner.Close();
                            }
                        }
                        else if (TestConnection())
                        {
                            // Same sequence as the branch above, reached only after TestConnection
                            // has opened master with the typed server, login and password.
                            string DBName = txtDBName.Text.Trim();
                            string ServerName = txtServernm.Text.Trim();
                            string ServerID = txtUserId.Text.Trim();
                            string ServerPassword = txtPwd.Text.Trim();
                            DBName = DBName + "," + ServerName;
                            DBName = DBName + "," + ServerID;
                            DBName = DBName + "," + ServerPassword + ",1,1,1,1,1,1";
                            string tscPath = @"C:\LMSREPORTS\TerminalInfo.txt";
                            if (File.Exists(tscPath))
                            {
                                File.Delete(tscPath);
                            }
                            using (StreamWriter sw = File.CreateText(tscPath))
                            {
                                sw.WriteLine(DataLAccess.Encrypt(DBName));
                            }
                            // As above, con is rebuilt from dlac only after the new settings file
                            // is in place.
                            dlac.CreateConnection();
                            con = new SqlConnection(dlac.SqlCon.ConnectionString);
                            string query = "select Organization_Name,Email_Id,Phone_No,Mobile_No,Location,Expiry_Date from PCSNP_ORGANIZATION where User_Level='T'";
                            da = new SqlDataAdapter(query, con);
                            ds = new DataSet();
                            da.Fill(ds, "PCSNP_ORGANIZATION");
                            // As above, if no organization row matches, no message appears and the
                            // dialog stays open.
                            if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                            {
                                firm = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                                emailid = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
                                omobno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
                                rmobno = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
                                expiryDate = EDDate.Decrypt(ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Expiry_Date"].ToString());
                                comlocation = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Location"].ToString();
                                if (checkpid == "Y")
                                {
                                    pid = HardwareInfo.GetProcessorId();
                                }
                                if (checkhdid == "Y")
                                {
                                    hdid = HardwareInfo.GetHDDSerialNo();
                                }
                                string sMacAddress = "";
                                foreach (NetworkInterface NIC in NetworkInterface.GetAllNetworkInterfaces())
                                {
                                    if ((NIC.NetworkInterfaceType == NetworkInterfaceType.Ethernet) && (NIC.OperationalStatus == OperationalStatus.Up))
                                    {
                                        sMacAddress += NIC.GetPhysicalAddress().ToString();
                                        padd = "Physical Address :" + sMacAddress;
                                    }
                                }
                                IPAddress[] host = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                                // An empty address list makes host[0] throw, and the general catch
                                // absorbs that without a message.
                                if (host[0].AddressFamily == AddressFamily.InterNetworkV6)
                                {
                                    strHostName = host[0].ToString();
                                }
                                else
                                {
                                    strHostName = "";
                                }
                                string ip = "";
                                foreach (IPAddress ipaddress in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                                {
                                    if (ipaddress.AddressFamily == AddressFamily.InterNetwork)
                                    {
                                        ip = ipaddress.ToString();
                                        break;
                                    }
                                }
                                if (string.IsNullOrEmpty(ip))
                                {
                                    pip = "";
                                }
                                else
                                {
                                    pip = ip;
                                }
                                if (checkpid == "Y")
                                {
                                    if (checkhdid == "Y")
                                    {
                                        // The same length rules apply: the processor ID needs at
                                        // least 10 characters here and the disk serial at least 7.
                                        enroll = "AUTO" + pid.Substring(3, 7) + "PCSNP" + hdid.Substring(2, 5) + "2015POS";
                                    }
                                    else
                                    {
                                        enroll = "AUTO" + pid.Substring(3, 7) + "PCSNP" + pid.Substring(6, 9) + "2015POS";
                                    }

                                }
                                else if (checkhdid == "Y")
                                {
                                    enroll = "AUTO" + hdid.Substring(4, 8) + "PCSNP" + hdid.Substring(2, 5) + "2015POS";
                                }
                                else
                                {
                                    enroll = "AUTO" + "BFBFF00" + "PCSNP" + "4567892015POS";
                                }
                                encryptenroll = EDLicense.Encrypt(enroll);
                                machinename = Environment.MachineName;
                                con.Open();
                                string query2 = "select Machine_Name from AUTOENROLL where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(query2, con);
                                cmd.Parameters.AddWithValue("@Machine_Name", machinename);
                                cmd.Parameters.AddWithValue("@Location", comlocation);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                readerEnroll = cmd.ExecuteReader();
                                // The reader's state is captured before con closes, since closing
                                // would discard it.
                                bool cnt = readerEnroll.HasRows;
                                con.Close();
                                if (cnt == true)
                                {
                                    SqlCommand cmdupdl = new SqlCommand("update AUTOENROLL set Enroll_No=@Enroll_No,Status=@Status where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm", con);
                                    cmdupdl.Parameters.AddWithValue("@Enroll_No", encryptenroll);
                                    cmdupdl.Parameters.AddWithValue("@Status", EDIActive.Encrypt("False"));
                                    cmdupdl.Parameters.AddWithValue("@Machine_Name", machinename);
                                    cmdupdl.Parameters.AddWithValue("@Location", comlocation);
                                    cmdupdl.Parameters.AddWithValue("@Firm", firm);
                                    con.Open();
                                    cmdupdl.ExecuteNonQuery();
                                    con.Close();
                                    // Matches on four columns, including SoftwareType; Active is
                                    // set by a literal in the SQL rather than by a parameter.
                                    SqlCommand cmdupd = new SqlCommand("update LICENSE_ACTIVE set LicenseNo=@LicenseNo,Active='True',UEmail=@UEmail,UMobileNoO=@UMobileNoO,UMobileNoR=@UMobileNoR,UPwdb=@UPwdb where MachineName=@MachineName and Location=@Location and Firm=@Firm and SoftwareType=@SoftwareType", oconn);
                                    cmdupd.Parameters.AddWithValue("@LicenseNo", enroll);
                                    cmdupd.Parameters.AddWithValue("@UEmail", emailid);
                                    cmdupd.Parameters.AddWithValue("@UMobileNoO", omobno);
                                    cmdupd.Parameters.AddWithValue("@UMobileNoR", rmobno);
                                    cmdupd.Parameters.AddWithValue("@UPwdb", ServerPassword);
                                    cmdupd.Parameters.AddWithValue("@MachineName", machinename);
                                    cmdupd.Parameters.AddWithValue("@Location", comlocation);
                                    cmdupd.Parameters.AddWithValue("@Firm", firm);
                                    cmdupd.Parameters.AddWithValue("@SoftwareType", "LMS");
                                    oconn.Open();
                                    cmdupd.ExecuteNonQuery();
                                    oconn.Close();
                                }
                                else
                                {
                                    SqlCommand cmdedl = new SqlCommand("insert into AUTOENROLL(Firm,Location,Machine_Name,InstallDate,ExpiryDate,BegDays,Enroll_No,BalAmount,Status,ActiveFlash,ActiveSms,UActive,LFTLIC)" +
                                     "values(@Firm,@Location,@Machine_Name,@InstallDate,@ExpiryDate,@BegDays,@Enroll_No,'0',@Status,@ActiveFlash,@ActiveSms,@UActive,@LFTLIC)", con);
                                    cmdedl.Parameters.AddWithValue("@Firm", firm);
                                    cmdedl.Parameters.AddWithValue("@Location", comlocation);
                                    cmdedl.Parameters.AddWithValue("@Machine_Name", machinename);
                                    cmdedl.Parameters.AddWithValue("@InstallDate", DateTime.Now.ToString("dd/MM/yyyy"));
                                    // Convert.ToDateTime throws a FormatException for text the
                                    // current culture cannot parse, which ends the click through
                                    // the general catch.
                                    cmdedl.Parameters.AddWithValue("@ExpiryDate", EDDate.Encrypt(Convert.ToDateTime(expiryDate).ToString("dd/MM/yyyy")));
                                    cmdedl.Parameters.AddWithValue("@BegDays", "7");
                                    cmdedl.Parameters.AddWithValue("@Enroll_No", encryptenroll);
                                    cmdedl.Parameters.AddWithValue("@Status", EDIActive.Encrypt("False"));
                                    cmdedl.Parameters.AddWithValue("@ActiveFlash", EDIActive.Encrypt("False"));
                                    cmdedl.Parameters.AddWithValue("@ActiveSms", EDIActive.Encrypt("False"));
                                    cmdedl.Parameters.AddWithValue("@UActive", EDIActive.Encrypt("False"));
                                    cmdedl.Parameters.AddWithValue("@LFTLIC", EDIActive.Encrypt("False"));
                                    con.Open();
                                    cmdedl.ExecuteNonQuery();
                                    con.Close();
                                    SqlCommand cmdl = new SqlCommand("insert into LICENSE_ACTIVE(Firm,Location,MachineName,InstallDate,ExpiryDate,BegDays,SoftwareType,LicenseNo,TotalAmount," +
                              "PayAmount,BalAmount,Active,ActiveFlash,ActiveSms,UActive,ActiveUser,LFTLIC,UEmail,UMobileNoO,UMobileNoR,UPwdb)" +
                              "values(@Firm,@Location,@MachineName,@InstallDate,@ExpiryDate,@BegDays,@SoftwareType,@LicenseNo,@TotalAmount,@PayAmount,@BalAmount,@Active,@ActiveFlash,@ActiveSms,@UActive,@ActiveUser,@LFTLIC,@UEmail,@UMobileNoO,@UMobileNoR,@UPwdb)", oconn);
                                    cmdl.Parameters.AddWithValue("@Firm", firm);
                                    cmdl.Parameters.AddWithValue("@Location", comlocation);
                                    cmdl.Parameters.AddWithValue("@MachineName", machinename);
                                    // Stored as midnight of today, exactly as in the first branch.
                                    cmdl.Parameters.AddWithValue("@InstallDate", DateTime.ParseExact(DateTime.Now.ToString("dd-MM-yyyy"), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture));
                                    cmdl.Parameters.AddWithValue("@ExpiryDate", DateTime.ParseExact(Convert.ToDateTime(expiryDate).ToString("dd-MM-yyyy"), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture));
                                    cmdl.Parameters.AddWithValue("@BegDays", 7);
                                    cmdl.Parameters.AddWithValue("@SoftwareType", "LMS");
                                    cmdl.Parameters.AddWithValue("@LicenseNo", enroll);
                                    cmdl.Parameters.AddWithValue("@TotalAmount", "0");
                                    cmdl.Parameters.AddWithValue("@PayAmount", "0");
                                    cmdl.Parameters.AddWithValue("@BalAmount", "0");
                                    cmdl.Parameters.AddWithValue("@Active", "True");
                                    cmdl.Parameters.AddWithValue("@ActiveFlash", "False");
                                    cmdl.Parameters.AddWithValue("@ActiveSms", "False");
                                    cmdl.Parameters.AddWithValue("@UActive", "False");
                                    cmdl.Parameters.AddWithValue("@ActiveUser", "False");
                                    cmdl.Parameters.AddWithValue("@LFTLIC", "False");
                                    cmdl.Parameters.AddWithValue("@UEmail", emailid);
                                    cmdl.Parameters.AddWithValue("@UMobileNoO", omobno);
                                    cmdl.Parameters.AddWithValue("@UMobileNoR", rmobno);
                                    cmdl.Parameters.AddWithValue("@UPwdb", ServerPassword);
                                    oconn.Open();
                                    cmdl.ExecuteNonQuery();
                                    oconn.Close();
                                }
                                string recemail = "licensing@vendor.example";
                                string MsgSubject = "LMS ORGANIZATION RECONNECT";
                                // Built from the fields the steps above filled; it is sent before
                                // the owner is closed, so if the send throws, Owner.Close is
                                // skipped.
                                string MsgBody = "FIRM NAME:" + firm + " SYSTEM NAME:" + machinename + " Processor Id:" + pid + " Harddisk Id:" + hdid + "  Enroll No. :" + enroll;
                                SendAdminMail.SendAdminEmail(recemail, MsgSubject, MsgBody);
                                Owner.Close();
                            }
                        }
                        else
                        {
                            // Reached when TestConnection could not open master with the typed
                            // server and login.
                            MessageBox.Show("Wrong Credential");
                        }

                    }
                    else
                    {
                        // Shown when the fixed web address could not be read.
                        MessageBox.Show("Net Connection not Available");
                    }
                }
            }
            catch (SqlException sqlex)
            {
                // Any SqlException from the queries or commands above lands here; the drive combo
                // and mscheck are passed to REGISTEREDORGANIZATION before that form is shown and
                // this dialog closes.
                sqlex.ToString();
                REGISTEREDORGANIZATION frm = new REGISTEREDORGANIZATION();
                frm.GETDRIVE(cmbDrive, mscheck);
                frm.Show();
                // Closes only this dialog, not its owner, unlike the success path.
                this.Close();
            }
            catch (Exception ex)
            {
                // Any other exception, including Substring range errors and date parse failures,
                // ends the click here with no message.
                ex.ToString();
            }
            finally
            {
                // con may still be the initial empty connection; calling Close on a connection
                // that is not open does nothing.
                con.Close();
            }
        }
        /// <summary>
        /// Static and independent of the form: it tries to open a read stream to a fixed web
        /// address and reports success as soon as the stream opens; any exception, whatever its
        /// cause, gives false.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                // Both using blocks dispose the stream and the client even on the early return.
                using (WebClient client = new WebClient())
                {
                    using (client.OpenRead("http://www.google.com"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Closes only this dialog; nothing entered is saved.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Opens the master database rather than the typed database name, so this checks the server
        /// and the SQL login but not whether the named database exists.
        /// </summary>
        public bool TestConnection()
        {
            var builder = new SqlConnectionStringBuilder();
            builder.DataSource = txtServernm.Text.Trim();
            builder.InitialCatalog = "master";
            builder.UserID = txtUserId.Text.Trim();
            builder.Password = txtPwd.Text.Trim();
            var connString = builder.ConnectionString;
            SqlConnection conn = new SqlConnection(connString);
            try
            {
                using (conn)
                {
                    // Returning from inside the using block still disposes conn; the finally block
                    // then calls Close on it again.
                    conn.Open();
                    return true;
                }

            }
            catch (Exception ex)
            {
                // Any failure to open, such as a wrong password or an unreachable server, falls
                // through to the false result.
                ex.ToString();
            }
            finally
            {
                conn.Close();
            }
            // Reached only when Open threw.
            return false;
        }
        /// <summary>
        /// Gets keys before the focused control because the form's KeyPreview is set, so Enter
        /// moves through every field in tab order.
        /// </summary>
        private void ConnectionString_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true; // this will Stop the Beep Sound
                this.SelectNextControl(this.ActiveControl, true, true, true, true); // this will jump into next control till \
                                                                                    // the parent control ends
            }
        }
        /// <summary>
        /// Marking every key press as handled keeps typed characters out of the combo's text, so
        /// the drive can only come from the list filled in Load.
        /// </summary>
        private void cmbDrive_KeyPress(object sender, KeyPressEventArgs e)
        {
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Dismisses the "Please Choose Drive" tooltip as soon as the user clicks the combo.
        /// </summary>
        private void cmbDrive_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbDrive);
        }
    }
}

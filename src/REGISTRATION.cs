/*
 * A borderless license-entry dialog that activates the program when the typed number matches the
 * stored license data. The constructor builds two connections, one from DataLAccess and one from
 * DataGAccess. Load disables the owning LOGIN form and reads two hardware-check switches from an
 * INI file. Clicking OK first checks internet access and collects machine identifiers. It then
 * reads the organization row, looks up the active license and builds an expected enrollment
 * string. It compares that string with the stored enrollment number and the typed text. On a match
 * it copies license details into local tables, logs the access and closes the owner.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Windows.Forms;
using ElviRel.CLASS;


namespace ElviRel
{
    public partial class REGISTRATION : Form
    {
        /// <summary>
        /// cmd always runs on con and gcmd on oconn; each query in btnOK_Click replaces the
        /// previous command or adapter instance.
        /// </summary>
        SqlCommand cmd, gcmd;
        SqlDataAdapter da;
        SqlDataReader reader;
        /// <summary>
        /// con (from DataLAccess) serves PCSNP_ORGANIZATION, AUTOENROLL and PCSNP_LOGIN; oconn
        /// (from DataGAccess) serves LICENSE_ACTIVE. The constructor replaces both initial
        /// instances.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlConnection oconn = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        DataGAccess dgac = new DataGAccess();
        DataSet ds, dsPIP, dsCOMINFO, dsOLICENSE, dsENROLL;
        /// <summary>
        /// firm and comlocation come from the first organization row and then filter the license,
        /// enrollment and access-log queries.
        /// </summary>
        string comcode, comlocation, pid, hdid, pip, enroll, mscheck, firm, mname;
        /// <summary>
        /// Copied from the first matching LICENSE_ACTIVE row and written into AUTOENROLL after a
        /// successful match.
        /// </summary>
        string lexpirydate, llicenseno, ltamount, lpamount, lbamount, lactive, lactiveflash, lactivesms, lmessage, luactive;

        /// <summary>
        /// count is static, so failed attempts accumulate across every instance of this dialog for
        /// the life of the process.
        /// </summary>
        private static int count = 0, lbegdays = 0;
        /// <summary>
        /// Both switches default to "Y", but Load overwrites them from the INI file; any value
        /// other than exactly "Y" skips reading that identifier.
        /// </summary>
        private string checkpid = "Y";
        private string checkhdid = "Y";
        /// <summary>
        /// Each connection copies the string that the helper prepared in CreateConnection; neither
        /// connection is opened here.
        /// </summary>
        public REGISTRATION()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);

            dgac.CreateConnection();
            oconn = new SqlConnection(dgac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Owner is cast to LOGIN, so the dialog must be shown with a LOGIN owner or the cast
        /// fails. LOGIN stays disabled until registration succeeds or Close is pressed.
        /// </summary>
        private void Registration_Load(object sender, EventArgs e)
        {
            ((LOGIN)Owner).Enabled = false;
            // Reads the PROCID and HARDID keys of the SP section.
            IniFile ini = new IniFile("C:\\LMSREPORTS\\SETTING.ini");
            checkpid = ini.IniReadValue("SP", "PROCID");
            checkhdid = ini.IniReadValue("SP", "HARDID");

            txtReg.Focus();
        }

        /// <summary>
        /// Each failing check shows a message and leaves the dialog open for another try. Any
        /// exception is shown as a message box.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // No database query runs unless the internet check passes.
                if (CheckInternetConnection())
                {
                    // When a switch is off, its identifier keeps its previous value, which is null
                    // on the first click.
                    if (checkpid == "Y") { pid = ElviRel.CLASS.HardwareInfo.GetProcessorId(); }
                    if (checkhdid == "Y") { hdid = ElviRel.CLASS.HardwareInfo.GetHDDSerialNo(); }
                    mname = System.Environment.MachineName;

                    // Only the first row is read; with no rows, firm and comlocation keep their
                    // earlier values.
                    string rPINFO = "select Organization_Name,Location from PCSNP_ORGANIZATION";
                    da = new SqlDataAdapter(rPINFO, con);
                    dsCOMINFO = new DataSet();
                    da.Fill(dsCOMINFO, "PCSNP_ORGANIZATION");
                    if (dsCOMINFO.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                    {
                        firm = dsCOMINFO.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                        comlocation = dsCOMINFO.Tables["PCSNP_ORGANIZATION"].Rows[0]["Location"].ToString();
                    }

                    // SoftwareType and ActiveUser are fixed values, and only the first matching
                    // row is used.
                    string rLicense = "select ExpiryDate,BegDays,LicenseNo,TotalAmount,PayAmount,BalAmount,Active,ActiveFlash,ActiveSms,UActive,Message from LICENSE_ACTIVE where Firm=@Firm and MachineName=@MachineName and Location=@Location and SoftwareType=@SoftwareType and ActiveUser=@ActiveUser";
                    da = new SqlDataAdapter(rLicense, oconn);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    da.SelectCommand.Parameters.AddWithValue("@MachineName", mname);
                    da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                    da.SelectCommand.Parameters.AddWithValue("@SoftwareType", "LMS");
                    da.SelectCommand.Parameters.AddWithValue("@ActiveUser", "True");
                    dsOLICENSE = new DataSet();
                    da.Fill(dsOLICENSE, "LICENSE_ACTIVE");
                    if (dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows.Count > 0)
                    {
                        lexpirydate = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ExpiryDate"].ToString();
                        // BegDays goes through a string; a null column gives "" and
                        // Convert.ToInt32 throws FormatException, which the general catch reports.
                        lbegdays = Convert.ToInt32(dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["BegDays"].ToString());
                        llicenseno = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["LicenseNo"].ToString();
                        ltamount = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["TotalAmount"].ToString();
                        lpamount = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["PayAmount"].ToString();
                        lbamount = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["BalAmount"].ToString();
                        lactive = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["Active"].ToString();
                        lactiveflash = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveFlash"].ToString();
                        lactivesms = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["ActiveSms"].ToString();
                        luactive = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["UActive"].ToString();
                        lmessage = dsOLICENSE.Tables["LICENSE_ACTIVE"].Rows[0]["Message"].ToString();

                        // The expected string joins fixed text with slices of the identifiers.
                        // With both switches on it takes pid characters 3 to 9 and hdid characters
                        // 2 to 6. The pid-only branch needs pid of at least 15 characters. The
                        // hdid-only branch needs hdid of at least 12 characters. Shorter values
                        // throw ArgumentOutOfRangeException, which the general catch reports.
                        if (checkpid == "Y")
                        {
                            if (checkhdid == "Y")
                            {
                                enroll = "AUTO" + pid.Substring(3, 7) + "PCSNP" + hdid.Substring(2, 5) + "2015POS";
                            }
                            else
                            {
                                enroll = "AUTO" + pid.Substring(3, 7) + "PCSNP" + pid.Substring(6, 9) + "2015POS";
                            }
                        }
                        else
                        {
                            if (checkhdid == "Y")
                            {
                                enroll = "AUTO" + hdid.Substring(4, 8) + "PCSNP" + hdid.Substring(2, 5) + "2015POS";
                            }
                            else
                            {
                                // With both switches off the same constant is expected on every
                                // machine.
                                enroll = "AUTOBFBFF00PCSNP4567892015POS";
                            }
                        }

                        // The enrollment row is found by machine, firm and location on con.
                        string rEnroll = "select Enroll_No from AUTOENROLL where Machine_Name=@Machine_Name and Firm=@Firm and Location=@Location";
                        da = new SqlDataAdapter(rEnroll, con);
                        da.SelectCommand.Parameters.AddWithValue("@Machine_name", mname);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        da.SelectCommand.Parameters.AddWithValue("@Location", comlocation);
                        dsENROLL = new DataSet();
                        da.Fill(dsENROLL, "AUTOENROLL");
                        if (dsENROLL.Tables["AUTOENROLL"].Rows.Count > 0)
                        {
                            // All three must hold. The decrypted stored value must equal the
                            // trimmed typed text and the expected string. Encrypting the
                            // LICENSE_ACTIVE license number must reproduce the stored ciphertext
                            // exactly.
                            if (EDLicense.Decrypt(dsENROLL.Tables["AUTOENROLL"].Rows[0]["Enroll_No"].ToString()).Equals(txtReg.Text.Trim())
                                && EDLicense.Decrypt(dsENROLL.Tables["AUTOENROLL"].Rows[0]["Enroll_No"].ToString()).Equals(enroll)
                                && EDLicense.Encrypt(llicenseno).Equals(dsENROLL.Tables["AUTOENROLL"].Rows[0]["Enroll_No"].ToString()))
                            {
                                // Four writes follow in order: the enrollment row, the
                                // organization expiry, the login status, then the access log. Each
                                // opens and closes its connection. They are separate statements,
                                // so an exception part-way leaves the earlier ones applied.
                                string eUpdate = "update AUTOENROLL set ExpiryDate=@ExpiryDate,BegDays=@BegDays,Message=@Message,BalAmount=@BalAmount,Status=@Status,ActiveFlash=@ActiveFlash,ActiveSms=@ActiveSms,UActive=@UActive where Machine_Name=@Machine_Name and Location=@Location and Firm=@Firm";
                                cmd = new SqlCommand(eUpdate, con);
                                // The expiry is parsed in the current culture and reformatted
                                // before EDDate encrypts it. For example, 5 March becomes "05/03/"
                                // plus the four-digit year.
                                cmd.Parameters.AddWithValue("@ExpiryDate", EDDate
                                    .Encrypt(Convert.ToDateTime(lexpirydate).ToString("dd/MM/yyyy")));
                                cmd.Parameters.AddWithValue("@BegDays", lbegdays);
                                cmd.Parameters.AddWithValue("@Message", lmessage);
                                cmd.Parameters.AddWithValue("@BalAmount", lbamount);
                                // The flag columns are encrypted with EDIActive, while BegDays,
                                // Message and BalAmount are stored as read.
                                cmd.Parameters.AddWithValue("@Status", EDIActive.Encrypt(lactive));
                                cmd.Parameters.AddWithValue("@ActiveFlash", EDIActive.Encrypt(lactiveflash));
                                cmd.Parameters.AddWithValue("@ActiveSms", EDIActive.Encrypt(lactivesms));
                                cmd.Parameters.AddWithValue("@UActive", EDIActive.Encrypt(luactive));
                                cmd.Parameters.AddWithValue("@Machine_Name", mname);
                                cmd.Parameters.AddWithValue("@Location", comlocation);
                                cmd.Parameters.AddWithValue("@Firm", firm);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // There is no WHERE clause, so every organization row receives the
                                // new expiry.
                                string loUpdate = "update PCSNP_ORGANIZATION set Expiry_Date=@Expiry_Date ";
                                cmd = new SqlCommand(loUpdate, con);
                                cmd.Parameters.AddWithValue("@Expiry_Date", EDDate
                                    .Encrypt(Convert.ToDateTime(lexpirydate).ToString("dd/MM/yyyy")));
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // Every login of Type 'T' is set to Active.
                                string lUpdate = "update PCSNP_LOGIN set Status='Active' where Type='T'";
                                cmd = new SqlCommand(lUpdate, con);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // The log row is matched on the typed license number together with
                                // machine, location and firm.
                                string accUpdate = "update LICENSE_ACTIVE set LastRunningDate=@LastRunningDate, LastAccessTime=@LastAccessTime ,AccessForm=@AccessForm where SoftwareType=@SoftwareType and LicenseNo=@LicenseNo and MachineName=@MachineName and Location=@Location and Firm=@Firm";
                                gcmd = new SqlCommand(accUpdate, oconn);
                                // Formatting and re-parsing drops the time of day, so only the
                                // date is stored. The time goes separately as a 12-hour string
                                // such as "02:30:05 PM".
                                gcmd.Parameters.AddWithValue("@LastRunningDate", Convert.ToDateTime(DateTime.Now.ToString("dd MMMM yyyy")));
                                gcmd.Parameters.AddWithValue("@LastAccessTime", DateTime.Now.ToString("hh:mm:ss tt"));
                                gcmd.Parameters.AddWithValue("@AccessForm", "License Registration");
                                gcmd.Parameters.AddWithValue("@SoftwareType", "LMS");
                                gcmd.Parameters.AddWithValue("@LicenseNo", txtReg.Text.Trim());
                                gcmd.Parameters.AddWithValue("@MachineName", mname);
                                gcmd.Parameters.AddWithValue("@Location", comlocation);
                                gcmd.Parameters.AddWithValue("@Firm", firm);
                                oconn.Open();
                                gcmd.ExecuteNonQuery();
                                oconn.Close();
                                // Closing the owner also closes this owned dialog.
                                MessageBox.Show("Registered Successfully");
                                ((LOGIN)Owner).Enabled = true;
                                ((LOGIN)Owner).Close();
                            }
                            else
                            {
                                MessageBox.Show("Incorrect License No.");
                                // Failures 1 to 3 show only the first message. From the fourth
                                // failure (count 4) onward the extra notice also appears. Its
                                // result is not checked, and OK stays usable.
                                count++;
                                if (count > 3)
                                {
                                    MessageBox.Show("Your try has been Finished ...Please Contact to Administrator",
                                        "Incorrect License", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                                }
                            }
                        }
                        else
                        {
                            // No AUTOENROLL row exists for this machine, firm and location.
                            MessageBox.Show("License No. not Found or Not Correct");

                        }
                    }
                    else
                    {
                        // No LICENSE_ACTIVE row matched the firm, machine, location and fixed
                        // filters.
                        MessageBox.Show("License No. not Active..Please Contact Administrator");
                    }
                }
                else
                {
                    MessageBox.Show("Net Connection not Available");
                }

            }
            catch (SqlException ex)
            {
                // SqlException is caught before the general handler, but both only show the
                // message text.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Closes con if an exception struck between Open and Close; closing an already
                // closed connection has no effect.
                con.Close();
            }


        }

        /// <summary>
        /// Returns true only if a read stream to a fixed public web address opens. Any exception,
        /// such as a DNS failure or timeout, yields false. The stream is disposed at once without
        /// being read.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                using (client.OpenRead("http://www.google.com"))
                    return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// No license data is written; LOGIN is re-enabled and closed, which also closes this
        /// dialog.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            ((LOGIN)Owner).Enabled = true;
            ((LOGIN)Owner).Close();
        }
    }
}

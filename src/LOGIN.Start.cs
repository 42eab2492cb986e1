using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Speech.Synthesis;
using System.Windows.Forms;
using ElviRel.CLASS;
using Microsoft.Win32;

namespace ElviRel
{
    public partial class LOGIN : Form
    {
        DataLAccess dlac = new DataLAccess();
        SqlConnection con = new SqlConnection();
        SqlCommand cmd;
        SqlDataAdapter da, daOUID;
        DataSet ds, dsOUID;
        DataTable dtMENU;
        RegistryKey rkey1;
        string textuid = "", pwd, passuid, getpwd, getuname, getstatus, gettype, typlogg, exdate;
        string organization, mname, cdf, setdtformat, lexpdate;

        public LOGIN()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the company database named by the terminal file. Without that file only the login
        /// panel shows, so that the database can be configured. When the licence has expired and
        /// this machine's enrolment is not active, REGISTRATION opens over this window.
        /// </summary>
        private void LOGIN_Load(object sender, EventArgs e)
        {
            try
            {
                panel2.Visible = false;
                panel1.Visible = true;
                mname = Environment.MachineName;
                // OpenSubKey returns null when the key is missing, so it is created and rkey1 is
                // never null here.
                rkey1 = Registry.CurrentUser.OpenSubKey(@"Control Panel\International", true)
                    ?? Registry.CurrentUser.CreateSubKey(@"Control Panel\International");
                setdtformat = rkey1.GetValue("sShortDate", CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern).ToString();
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                if (string.IsNullOrEmpty(con.ConnectionString))
                    return;

                da = new SqlDataAdapter("select Session from TELRONO_SESSION", con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_SESSION");
                cmbSession.DataSource = ds.Tables["TELRONO_SESSION"];
                cmbSession.DisplayMember = "Session";

                da = new SqlDataAdapter("select Organization_Name,Expiry_Date from PCSNP_ORGANIZATION where User_Level='T'", con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    organization = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                    lexpdate = EDDate.Decrypt(ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Expiry_Date"].ToString());
                }
                // With no organisation row, or an empty expiry, the licence check is skipped
                // entirely.
                if (string.IsNullOrEmpty(lexpdate))
                    return;

                da = new SqlDataAdapter("select Status,BegDays from AUTOENROLL where Machine_Name=@Machine_Name and Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                ds = new DataSet();
                da.Fill(ds, "AUTOENROLL");
                string status = "";
                int begdays = 0;
                // Without an enrolment row, status stays "" and begdays stays 0, so an expired
                // licence always opens REGISTRATION.
                if (ds.Tables["AUTOENROLL"].Rows.Count > 0)
                {
                    status = EDIActive.Decrypt(ds.Tables["AUTOENROLL"].Rows[0]["Status"].ToString());
                    begdays = Convert.ToInt32(ds.Tables["AUTOENROLL"].Rows[0]["BegDays"]);
                }
                // Parsed with the current culture, so an expiry text in another format throws and
                // ends up in the general catch. Example: expiry ten days from today gives daysleft
                // 10; the reminder shows when begdays is 15, not when it is 5.
                double daysleft = (DateTime.Parse(lexpdate) - DateTime.Today).TotalDays;
                // An expired licence whose enrolment status is "True" falls to the reminder
                // branch, because a negative daysleft never exceeds a non-negative begdays.
                if (daysleft <= 0 && status != "True")
                {
                    REGISTRATION registration = new REGISTRATION();
                    registration.Owner = this;
                    registration.Show();
                }
                else if (daysleft <= begdays)
                {
                    txtContactInfo.Text = "Your licence expires on " + lexpdate + ". Please contact your administrator to renew it.";
                    pnlReminder.Visible = true;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Opens the work-order report's chooser, which nothing else starts, as the other openers
        /// do: only when none is open, owned by this window.
        /// </summary>
        private void wORKORDERREPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WORKORDERREPORT report = (WORKORDERREPORT)IsFormAlreadyOpen(typeof(WORKORDERREPORT)) ?? new WORKORDERREPORT();
            // A new form is not in OpenForms until it is shown, so null here means report is the
            // new instance.
            if (IsFormAlreadyOpen(typeof(WORKORDERREPORT)) == null)
            {
                report.Owner = this;
                report.Show();
            }
            else
            {
                report.BringToFront();
                report.Focus();
            }
        }

        /// <summary>Speaks the prompt.</summary>
        public void Play(string text)
        {
            using (SpeechSynthesizer synthesizer = new SpeechSynthesizer())
            {
                synthesizer.SetOutputToDefaultAudioDevice();
                // Speak blocks the calling thread until the text has been spoken.
                synthesizer.Speak(text);
            }
        }

        /// <summary>The open form of that type, or null.</summary>
        public static Form IsFormAlreadyOpen(Type formType)
        {
            // Matches the exact type only; subclasses of formType are not found.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType() == formType);
        }

        /// <summary>Closes every open form but this main window.</summary>
        public void closeAllActiveForm()
        {
            // The list is copied first because closing a form removes it from
            // Application.OpenForms, which would break an enumeration running over that
            // collection.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!(form is LOGIN))
                    form.Close();
            }
        }
    }
}

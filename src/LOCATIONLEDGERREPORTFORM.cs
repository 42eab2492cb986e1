using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviRel.CLASS;
using ElviRel.REPORT;

namespace ElviRel
{
    /// <summary>
    /// Collects the inputs of the location ledger outstanding report (dates, with or without
    /// date, the location) and opens LOCATIONLEDGEROUTSTANDINGFORM with them.
    /// </summary>
    public partial class LOCATIONLEDGERREPORTFORM : Form
    {
        /// <summary>
        /// One connection serves Load and BINDLOCATION. Fill opens it when it is closed, and each
        /// finally closes it again.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        string date, userlevel, organization, buid, mname, session;

        public LOCATIONLEDGERREPORTFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void LOCATIONLEDGERREPORTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with the LOGIN form as its Owner.
                LOGIN FrmLogin = (LOGIN)this.Owner;
                date = FrmLogin.label9.Text;
                userlevel = FrmLogin.lbluserlevel.Text;
                // Takes the title text after "->". For "A->B", IndexOf gives 1, so the substring
                // starts at 3 and yields "B". Without "->", IndexOf gives -1 and the text from
                // index 1 is taken.
                organization = FrmLogin.Text.Substring(FrmLogin.Text.IndexOf("->") + 2);
                session = FrmLogin.label13.Text;
                buid = FrmLogin.lbluid.Text;
                mname = Environment.MachineName;
                this.Text = "LOCATION LEDGER OUTSTANDING REPORT->" + organization;
                // BINDLOCATION catches its own errors, so a failed location query still lets the
                // session date bounds below apply.
                BINDLOCATION();
                // Element 0 is the session start and element 1 its end. Elements 2 and 3 say
                // whether each bound applies, and only "Y" narrows both pickers.
                string[] ssndate = SsnStartEndDate.SsnStartEndDateReturns(session, organization, "N", "N");
                if (ssndate[2].Equals("Y"))
                {
                    // Setting a MinDate later than the picker's current MaxDate throws. The catch
                    // then reports it, and the remaining bounds are not applied.
                    dateFROM.MinDate = Convert.ToDateTime(ssndate[0]);
                    dateTO.MinDate = Convert.ToDateTime(ssndate[0]);
                }
                if (ssndate[3].Equals("Y"))
                {
                    dateFROM.MaxDate = Convert.ToDateTime(ssndate[1]);
                    dateTO.MaxDate = Convert.ToDateTime(ssndate[1]);
                }
                this.ActiveControl = txtLOCATION;
            }
            catch (SqlException SQLERR)
            {
                MessageBox.Show(SQLERR.Message);
            }
            catch (Exception exce)
            {
                MessageBox.Show(exce.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void BINDLOCATION()
        {
            try
            {
                // Locations only feed the suggestions; the box still accepts any typed text.
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                string getloc = "select Location from PCSNP_LOCATION order by Location";
                da = new SqlDataAdapter(getloc, con);
                dt = new DataTable();
                da.Fill(dt);
                // Only the first column is read, and each row is added once, so a repeated
                // location name appears more than once.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    col.Add(dt.Rows[i][0].ToString());
                }
                this.txtLOCATION.AutoCompleteMode = AutoCompleteMode.Suggest;
                this.txtLOCATION.AutoCompleteSource = AutoCompleteSource.CustomSource;
                this.txtLOCATION.AutoCompleteCustomSource = col;
            }
            catch (SqlException sqlExc)
            {
                MessageBox.Show(sqlExc.Message);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // "WITH DATE" gives the range with the entries before it carried forward, anything
            // else the whole session. The dates go as the pickers' display text.
            LOCATIONLEDGEROUTSTANDINGFORM objllof = new LOCATIONLEDGEROUTSTANDINGFORM(this);
            objllof.POFDATA(dateFROM.Text, dateTO.Text, txtLOCATION.Text.Trim(), txtLOCATION, rbtnWD.Checked ? "WITH DATE" : "WITHOUT DATE", "", "LOCATION", session, organization);
            objllof.Show();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void LOCATIONLEDGERREPORTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // SuppressKeyPress keeps Return from reaching the focused control. Focus then
                // moves forward through tab stops, nested ones included, wrapping at the end.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
            }
        }
    }
}

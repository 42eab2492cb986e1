using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviRel.CLASS;
using ElviRel.REPORT;

namespace ElviRel
{
    /// <summary>
    /// Collects the inputs of the party ledger outstanding report (dates, with or without date,
    /// the ledger) and opens LEDGEROUTSTANDINGFORM with them.
    /// </summary>
    public partial class LEDGERREPORTFORM : Form
    {
        /// <summary>
        /// One connection serves every lookup on this form. Fill opens it when it is closed, and
        /// each handler's finally closes it again.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        string date, userlevel, organization, buid, mname, session;

        public LEDGERREPORTFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void LEDGERREPORTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with the LOGIN form as its Owner.
                LOGIN FrmLogin = (LOGIN)this.Owner;
                // These values come from public labels on LOGIN. If Owner is not a LOGIN, the cast
                // throws and the catch below shows the message, leaving session and organization
                // unset.
                date = FrmLogin.label9.Text;
                userlevel = FrmLogin.lbluserlevel.Text;
                // Takes the title text after "->". For "A->B", IndexOf gives 1, so the substring
                // starts at 3 and yields "B". Without "->", IndexOf gives -1 and the text from
                // index 1 is taken.
                organization = FrmLogin.Text.Substring(FrmLogin.Text.IndexOf("->") + 2);
                session = FrmLogin.label13.Text;
                buid = FrmLogin.lbluid.Text;
                mname = Environment.MachineName;
                this.Text = "LEDGER OUTSTANDING REPORT->" + organization;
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
                this.ActiveControl = txtLEDGERID;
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

        private void txtLEDGERID_Leave(object sender, EventArgs e)
        {
            try
            {
                // The name is looked up from the ledger id; an unknown id leaves it empty.
                txtLEDGERNAME.Text = "";
                string sql = "select PartyName from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtLEDGERID.Text.Trim());
                dt = new DataTable();
                da.Fill(dt);
                // If the id repeats, only the first matching row is read.
                if (dt.Rows.Count > 0)
                {
                    txtLEDGERNAME.Text = dt.Rows[0]["PartyName"].ToString();
                }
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

        private void btnOK_Click(object sender, EventArgs e)
        {
            // POFDATA with a report type lets the report choose by dw: "WITH DATE" gives the range
            // with the opening carried forward, anything else the whole session. The dates go as
            // the pickers' display text.
            LEDGEROUTSTANDINGFORM objlof = new LEDGEROUTSTANDINGFORM(this);
            objlof.POFDATA(dateFROM.Text, dateTO.Text, txtLEDGERNAME.Text.Trim(), txtLEDGERID, rbtnWD.Checked ? "WITH DATE" : "WITHOUT DATE", "", "LEDGER", session, organization);
            objlof.Show();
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

        private void LEDGERREPORTFORM_KeyDown(object sender, KeyEventArgs e)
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

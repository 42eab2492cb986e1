using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviRel.CLASS;
using ElviRel.REPORT;

namespace ElviRel
{
    /// <summary>
    /// Collects the inputs of the all-ledger outstanding summary (group, with or without date,
    /// dates, reconciliation) and opens ALLLEDGEROUTSTANDINGREPORTFORM with them.
    /// </summary>
    public partial class ALLLEDGEROUTSTANDINGFORM : Form
    {
        SqlConnection con;
        SqlDataAdapter da;
        DataSet dsGROUP;
        DataLAccess dlac = new DataLAccess();
        string date, userlevel, organization, buid, mname, session;

        public ALLLEDGEROUTSTANDINGFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void ALLLEDGEROUTSTANDINGFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with the LOGIN form as its Owner.
                LOGIN FrmLogin = (LOGIN)this.Owner;
                date = FrmLogin.label9.Text;
                userlevel = FrmLogin.lbluserlevel.Text;
                // Organization is the login caption's text after the first "->". With no "->",
                // IndexOf gives -1, so only the caption's first character is dropped.
                organization = FrmLogin.Text.Substring(FrmLogin.Text.IndexOf("->") + 2);
                session = FrmLogin.label13.Text;
                buid = FrmLogin.lbluid.Text;
                mname = Environment.MachineName;
                this.Text = "ALL LEDGER OUTSTANDING->" + organization;
                BINDGROUP();
                // Passing "N", "N" means each session limit applies whenever the session has that
                // date.
                string[] ssndate = SsnStartEndDate.SsnStartEndDateReturns(session, organization, "N", "N");
                if (ssndate[2].Equals("Y"))
                {
                    // Both pickers get the same range, so either date can fall anywhere in the
                    // session.
                    dateFROM.MinDate = Convert.ToDateTime(ssndate[0]);
                    dateTO.MinDate = Convert.ToDateTime(ssndate[0]);
                }
                if (ssndate[3].Equals("Y"))
                {
                    dateFROM.MaxDate = Convert.ToDateTime(ssndate[1]);
                    dateTO.MaxDate = Convert.ToDateTime(ssndate[1]);
                }
                this.ActiveControl = cmbGROUP;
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
                // Fill opens and closes con itself when it finds it closed. Close here does
                // nothing if con is already closed.
                con.Close();
            }
        }

        private void BINDGROUP()
        {
            try
            {
                string sql = "select GroupName from TELRONO_GROUPMASTER order by GroupName";
                da = new SqlDataAdapter(sql, con);
                dsGROUP = new DataSet();
                da.Fill(dsGROUP, "TELRONO_GROUPMASTER");
                if (dsGROUP.Tables["TELRONO_GROUPMASTER"].Rows.Count > 0)
                {
                    // Binding a DataSource selects the first row, hence the reset to -1 below.
                    // With no groups, the combo stays unbound and empty.
                    cmbGROUP.DataSource = dsGROUP.Tables["TELRONO_GROUPMASTER"];
                    cmbGROUP.DisplayMember = "GroupName";
                    // Left empty, the report takes every group.
                    cmbGROUP.SelectedIndex = -1;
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
            // "WD" limits the totals to the dates, anything else takes the whole session. The
            // dates go as the pickers' display text.
            ALLLEDGEROUTSTANDINGREPORTFORM objalrf = new ALLLEDGEROUTSTANDINGREPORTFORM();
            objalrf.DATA(cmbGROUP, rbtnWD.Checked ? "WD" : "WOD", dateFROM.Text, dateTO.Text, cmbRECON, organization, session);
            // Show is not modal, so each OK opens one more report form.
            objalrf.Show();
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

        private void ALLLEDGEROUTSTANDINGFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // KeyPreview is set, so the form sees Enter first. Suppressing it keeps the key
                // from reaching the control.
                e.SuppressKeyPress = true;
                // Enter acts like Tab: forward, tab stops only, into containers, wrapping after
                // the last control.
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

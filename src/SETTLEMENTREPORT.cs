using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviRel.CLASS;
using ElviRel.REPORT;

namespace ElviRel
{
    /// <summary>
    /// Collects the inputs of the settlement report (dates, settlement type, status; "ALL" for
    /// either drops that filter) and opens SETTLEMENTREPORTFORM with them.
    /// </summary>
    public partial class SETTLEMENTREPORT : Form
    {
        SqlConnection con;
        SqlDataAdapter da;
        DataTable dt;
        DataLAccess dlac = new DataLAccess();
        string date, userlevel, organization, buid, mname, session;

        public SETTLEMENTREPORT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void SETTLEMENTREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with the LOGIN form as its Owner.
                LOGIN FrmLogin = (LOGIN)this.Owner;
                date = FrmLogin.label9.Text;
                userlevel = FrmLogin.lbluserlevel.Text;
                // Keeps the text after the first "->" in the login form's title, so "MAIN->FIRM1"
                // gives "FIRM1". Without "->", IndexOf is -1, and the result is the title minus
                // its first character.
                organization = FrmLogin.Text.Substring(FrmLogin.Text.IndexOf("->") + 2);
                session = FrmLogin.label13.Text;
                buid = FrmLogin.lbluid.Text;
                mname = Environment.MachineName;
                this.Text = "SETTLEMENT REPORT->" + organization;
                // The combos must be filled after session and organization are read, because both
                // are query parameters.
                BINDCOMBO(cmbSETTTYPE, "SETTDBTYPE");
                BINDCOMBO(cmbSTATUS, "SETTBILLSTATUS");
                // Judging by its use, [0] and [1] are the session start and end dates, and [2] and
                // [3] say with "Y" whether each bound applies.
                string[] ssndate = SsnStartEndDate.SsnStartEndDateReturns(session, organization, "N", "N");
                if (ssndate[2].Equals("Y"))
                {
                    // Both pickers get the same bounds, so neither the from-date nor the to-date
                    // can leave the session.
                    dateFROM.MinDate = Convert.ToDateTime(ssndate[0]);
                    dateTO.MinDate = Convert.ToDateTime(ssndate[0]);
                }
                if (ssndate[3].Equals("Y"))
                {
                    dateFROM.MaxDate = Convert.ToDateTime(ssndate[1]);
                    dateTO.MaxDate = Convert.ToDateTime(ssndate[1]);
                }
                this.ActiveControl = dateFROM;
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

        /// <summary>
        /// "ALL" first, then each value of the column among this session's and firm's
        /// settlements. The column name is one of the two fixed names above, never user text.
        /// </summary>
        private void BINDCOMBO(ComboBox cmb, string column)
        {
            try
            {
                cmb.Items.Clear();
                cmb.Items.Add("ALL");
                // NULLIF drops both NULL and empty values, so no blank entry appears beside "ALL".
                string sql = "select distinct " + column + " from TELRONO_SETTBILLMASTER where NULLIF(" + column + ", '') IS NOT NULL and SESSION=@SESSION and FIRM=@FIRM order by " + column;
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                da.SelectCommand.Parameters.AddWithValue("@FIRM", organization);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cmb.Items.Add(dt.Rows[i][0].ToString());
                }
                // "ALL" is always at index 0, so this holds even when the query returns no rows or
                // the catch is reached after Add.
                cmb.SelectedIndex = 0;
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
            // The dates go as the pickers' display text; the combos are read by DATA.
            SETTLEMENTREPORTFORM objsrf = new SETTLEMENTREPORTFORM();
            objsrf.DATA(dateFROM.Text, dateTO.Text, cmbSETTTYPE, cmbSTATUS, session, organization);
            objsrf.Show();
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

        private void SETTLEMENTREPORT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key stops Enter from reaching the focused control. Enter then
                // moves focus forward like Tab and wraps at the end.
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

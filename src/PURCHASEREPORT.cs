/*
 * Collects filters for a purchase or sale report and hands them to a report form. On load it reads
 * the date, user level, organization, session and user id from the owning login form. It then
 * fills the firm list, picks a default firm, loads particulars for the current type, builds
 * location suggestions and limits both date pickers to the session's bounds. Party and vehicle
 * fields are disabled in the designer, so they are filled only through the public Pass methods or
 * cleared by the reset actions. The query helpers share one connection and one adapter field, and
 * each closes the connection in finally.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using ElviRel.CLASS;
namespace ElviRel
{
    public partial class PURCHASEREPORT : Form
    {
        /// <summary>
        /// Built only from DataLAccess's connection string, so this form owns a separate connection
        /// object. Every query here reuses it.
        /// </summary>
        SqlConnection con;
        SqlDataAdapter da;
        DataSet ds, dsCMPINFO,dsPARTICULAR;
        DataTable dt;
        /// <summary>
        /// Session label taken from the login form. It is passed to the session date lookup, to
        /// each search form and to the report.
        /// </summary>
        string session;
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Caption that tells SEARCHFORM which lookup to run. It is overwritten just before each
        /// search form is opened.
        /// </summary>
        string helptext = "";
        /// <summary>
        /// fromdate and todate keep the pickers' Text, so they hold strings in the designer's
        /// custom "dd MMMM yyyy" format, not DateTime values.
        /// </summary>
        string fromdate, todate,date,userlevel,organization,buid,mname;
       
        public PURCHASEREPORT()
        {
            // CreateConnection must run before SqlCon is read here.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Sets the start of the party range. If the end is blank or whitespace it gets the same
        /// value, so one pick gives a single-party range. For example, with the end empty, p "X"
        /// sets both fields to "X"; with the end already "Y", only the start changes.
        /// </summary>
        public void PassFromVP(string p)
        {
            txtFVP.Text = p;
            if (string.IsNullOrEmpty(txtTVP.Text.Trim()))
            {
                txtTVP.Text = p;
            }
         }

        public void PassToVP(string p)
        {
            txtTVP.Text = p;
        }
        /// <summary>
        /// Same rule as PassFromVP, applied to the vehicle number range.
        /// </summary>
        public void PassFromVNo(string p)
        {
            txtFVNO.Text = p;
            if (string.IsNullOrEmpty(txtTVNO.Text.Trim()))
            {
                txtTVNO.Text = p;
            }
        }

        public void PassToVNo(string p)
        {
            txtTVNO.Text = p;
        }
        private void PURCHASEREPORT_Load(object sender, EventArgs e)
        {
           try
            {
                // The owner must be a LOGIN form. A different owner throws InvalidCastException
                // and a null owner throws NullReferenceException on the next line. Either way the
                // catch shows the message and the rest of loading is skipped.
                LOGIN FrmLogin = (LOGIN)this.Owner;
                date = FrmLogin.label9.Text;
                userlevel = FrmLogin.lbluserlevel.Text;
                // Takes the text after the first "->". If the caption has no "->", IndexOf gives
                // -1 and adding 2 gives 1, so everything from the second character is used.
                organization = FrmLogin.Text.Substring(FrmLogin.Text.IndexOf("->") + 2);
                session = FrmLogin.label13.Text;
                buid = FrmLogin.lbluid.Text;
                mname = Environment.MachineName;
                // Binding happens before the default firm is written, because BINDCOMPANY sets
                // SelectedIndex to -1, which would otherwise clear that text.
                BINDCOMPANY();
                // The first organization row with User_Level 'T' becomes the shown firm. With no
                // such row the firm stays blank.
                string sql = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(sql, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                // This is the first particular fill, since the designer sets the type's text
                // before attaching TextChanged.
                BINDPARTICULAR();
                BINDLOCATION();
                //ssn Start Date and End Date Check
                string[] ssndate = ElviRel.CLASS.SsnStartEndDate.SsnStartEndDateReturns(session, organization, "N", "N");
                if (ssndate[2].Equals("Y"))
                {
                    dateFROM.MinDate = Convert.ToDateTime(ssndate[0]);
                    dateTO.MinDate = Convert.ToDateTime(ssndate[0]);
                }
                if (ssndate[3].Equals("Y"))
                {
                    dateFROM.MaxDate = Convert.ToDateTime(ssndate[1]);
                    dateTO.MaxDate = Convert.ToDateTime(ssndate[1]);
                }
                cmbFIRM.Focus();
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
        /// Binds every firm name to cmbFIRM and replaces the designer's DisplayMember. With zero
        /// rows the list is left as it was. SelectedIndex -1 means no firm is shown until Load sets
        /// the text.
        /// </summary>
        private void BINDCOMPANY()
        {
            try
            {
                string cmpsql = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(cmpsql, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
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

        /// <summary>
        /// Rebuilds the location suggestions from scratch on each call, sorted by name. It runs on
        /// load, on F3 and on the clear-location icon, so newly added locations appear without
        /// reopening the form.
        /// </summary>
        private void BINDLOCATION()
        {
            try
            {
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                string getloc = "select Location from PCSNP_LOCATION order by Location";
                da = new SqlDataAdapter(getloc,con);
                dt = new DataTable();
                da.Fill(dt);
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
        /// <summary>
        /// Passes the controls themselves rather than their values, so the report form reads their
        /// state when it runs. cmbETYPE and cmbENTRYTYPE are hidden and carry their designer
        /// defaults. Every click opens a new report form.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            fromdate = dateFROM.Text;
            todate = dateTO.Text;
            ElviRel.REPORT.PURCHASEFORM objpf = new ElviRel.REPORT.PURCHASEFORM();
            delPASSTHD issuepurchaseinfo = new delPASSTHD(objpf.ISSUEPURCHASEDATA);
            issuepurchaseinfo(cmbETYPE, cmbINVOICETYPE, cmbPARTICULARTYPE, cmbPARTICULAR,txtLOCATION,txtFVP, txtTVP, txtFVNO, txtTVNO, fromdate, todate, cmbENTRYTYPE, cmbREPORTTYPE, session, cmbFIRM, organization);
            objpf.Show();
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so this sees keys before the focused control does.
        /// </summary>
        private void ISSUEPURCHASEREPORT_KeyDown(object sender, KeyEventArgs e)
        {
            //Enter
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                // Suppressing the key stops Enter from reaching the control. Focus moves to the
                // next tab stop and wraps at the end.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
        }

            //Escape
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dlrslt = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dlrslt == DialogResult.OK)
                {
                    Close();
                }
                if (dlrslt == DialogResult.Cancel)
                {
                    return;
                }
            }
            // F1 and F2 look for parties only when cmbETYPE reads "PARTY". That combo is hidden
            // and blocks typing, so it keeps that designer value.
            if(e.KeyCode==Keys.F1 && cmbETYPE.Text.Trim().Equals("PARTY"))
            {
                helptext = "Issue Purchase From Party";
                SEARCHFORM objpb = new SEARCHFORM(this);
                delPassPGB delObj = new delPassPGB(objpb.TXTPSDATA);
                delObj(helptext,session,organization);
                objpb.Owner = this;
                objpb.Show();
            }
            if (e.KeyCode == Keys.F2 && cmbETYPE.Text.Trim().Equals("PARTY"))
            {
                helptext = "Issue Purchase To Party";
                SEARCHFORM objpb = new SEARCHFORM(this);
                delPassPGB delObj = new delPassPGB(objpb.TXTPSDATA);
                delObj(helptext, session, organization);
                objpb.Owner = this;
                objpb.Show();
            }
            // Refreshes the location suggestions, empties the location field and puts focus there.
            if (e.KeyCode == Keys.F3)
            {
                BINDLOCATION();
                txtLOCATION.Text = "";
                txtLOCATION.Focus();
            }

            // Resets the location and both range pairs. Because the party and vehicle ends are now
            // empty, the next start pick fills the end too.
            if (e.KeyCode == Keys.F5)
            {
                txtLOCATION.Text = "";
                txtFVP.Text = "";
                txtTVP.Text = "";
                txtFVNO.Text = "";
                txtTVNO.Text = "";
            }
        }
        
        private void pbTHSFROMVP_Click(object sender, EventArgs e)
        {

            if (cmbETYPE.Text.Trim().Equals("PARTY"))
            {
                helptext = "Issue Purchase From Party";
                SEARCHFORM objpb = new SEARCHFORM(this);
                delPassPGB delObj = new delPassPGB(objpb.TXTPSDATA);
                delObj(helptext, session, organization);
                objpb.Owner = this;
                objpb.Show();
            }
        }

        private void pbTHSTOVP_Click(object sender, EventArgs e)
        {
            if (cmbETYPE.Text.Trim().Equals("PARTY"))
            {
                helptext = "Issue Purchase To Party";
                SEARCHFORM objpb = new SEARCHFORM(this);
                delPassPGB delObj = new delPassPGB(objpb.TXTPSDATA);
                delObj(helptext, session, organization);
                objpb.Owner = this;
                objpb.Show();
            }
        }

        /// <summary>
        /// Unlike the party lookups, the vehicle lookups have no type check.
        /// </summary>
        private void pbTHSFROMVNO_Click(object sender, EventArgs e)
        {
            helptext = "Issue Purchase From Profile Vehicle";
            SEARCHFORM objpb = new SEARCHFORM(this);
            delPassPGB delObj = new delPassPGB(objpb.TXTPSDATA);
            delObj(helptext, session, organization);
            objpb.Owner = this;
            objpb.Show();
        }

        private void pbTHSTOVNO_Click(object sender, EventArgs e)
        {
            helptext = "Issue Purchase To Profile Vehicle";
            SEARCHFORM objpb = new SEARCHFORM(this);
            delPassPGB delObj = new delPassPGB(objpb.TXTPSDATA);
            delObj(helptext, session, organization);
            objpb.Owner = this;
            objpb.Show();
        }

        /// <summary>
        /// Clearing both ends lets the next PassFromVP copy its value into the end field again.
        /// </summary>
        private void pbCLEARVP_Click(object sender, EventArgs e)
        {
            txtFVP.Text = "";
            txtTVP.Text = "";
        }

        private void pbCLEARVNO_Click(object sender, EventArgs e)
        {
            txtFVNO.Text = "";
            txtTVNO.Text = "";
        }

        /// <summary>
        /// Delete is marked handled here, and every character in KeyPress. This blocks keyboard
        /// edits of the text while a list pick is still possible; the firm and report-type combos
        /// use the same pair.
        /// </summary>
        private void cmbETYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbETYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The type combo does not block typing, so every keystroke reruns the query. Partial text
        /// such as "FU" matches no TYPE and leaves the particular list empty.
        /// </summary>
        private void cmbPARTICULARTYPE_TextChanged(object sender, EventArgs e)
        {
            BINDPARTICULAR();
        }
        /// <summary>
        /// Clears the text and unbinds first, so a type with no products shows an empty list
        /// instead of the previous type's items. The type is sent as a parameter, not joined into
        /// the SQL.
        /// </summary>
        private void BINDPARTICULAR()
        {
            try
            {
                cmbPARTICULAR.Text = "";
                cmbPARTICULAR.DataSource = null;
                string sql = "select PRODUCTNAME from PCSNP_PRODUCTMASTER where TYPE=@TYPE";
                da = new SqlDataAdapter(sql, con);
                da.SelectCommand.Parameters.AddWithValue("@TYPE", cmbPARTICULARTYPE.Text.Trim());
                dsPARTICULAR = new DataSet();
                da.Fill(dsPARTICULAR, "PCSNP_PRODUCTMASTER");
                if (dsPARTICULAR.Tables["PCSNP_PRODUCTMASTER"].Rows.Count > 0)
                {
                    cmbPARTICULAR.DataSource = dsPARTICULAR.Tables["PCSNP_PRODUCTMASTER"];
                    cmbPARTICULAR.DisplayMember = "PRODUCTNAME";
                    cmbPARTICULAR.SelectedIndex = -1;
                }
            }
            catch (SqlException SQLERR)
            {

                MessageBox.Show(SQLERR.Message);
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
      
        private void cmbREPORTTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbREPORTTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same reset as F3, but the field is emptied before the suggestions are rebuilt.
        /// </summary>
        private void pbCLEARLOC_Click(object sender, EventArgs e)
        {
            txtLOCATION.Text = "";
            BINDLOCATION();
            txtLOCATION.Focus();
        }

        /// <summary>
        /// Its signature has to match PURCHASEFORM.ISSUEPURCHASEDATA. Arguments bind by position,
        /// so cmbETYPE arrives as reportetype and cmbFIRM as sbfm.
        /// </summary>
        public delegate void delPASSTHD(ComboBox reportetype, ComboBox invtype, ComboBox ptype, ComboBox particular, TextBox purloc, TextBox frmvp, TextBox tovp, TextBox frmvno, TextBox tovno, string frmdt, string todt, ComboBox cmbENTTYPE, ComboBox cmbRPTTYPE, string ssn, ComboBox sbfm, string fm);
        /// <summary>
        /// Matches SEARCHFORM.TXTPSDATA, which receives the help caption, the session and the
        /// organization.
        /// </summary>
        public delegate void delPassPGB(string strhelp, string ssn, string fm);
    }
}

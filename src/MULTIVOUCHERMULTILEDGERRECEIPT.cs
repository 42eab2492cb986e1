/*
 * Receipt entry form that gathers several credit lines against one receipt ledger and saves each
 * line as its own row in PCSNP_MISCELLANEOUSENTRY. The header ledger is found through
 * txtDRLEDGERID and one popup grid, and each line ledger through txtCRLEDGERID and a second popup.
 * Both popups are filled by SP_LEDGERKEYUP on every key release and checked with SP_LEDGER_EXIST.
 * ADD copies the line boxes into dgvLEDGERINFO and refreshes the bracketed total, the REMOVE
 * column deletes a row, and SAVE writes every grid row in one transaction with a series number per
 * row. All methods share one SqlConnection field and the adapter, command and table fields, and
 * each closes the connection when it is done, so a method that calls Open expects to find it
 * closed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace ElviRel
{
    public partial class MULTIVOUCHERMULTILEDGERRECEIPT : Form
    {        
        /// <summary>
        /// One SqlConnection serves every query on the form. Fill opens and closes it by itself
        /// when it is closed, but CRLEDGEREXIST, DRLEDGEREXIST and the save call Open directly, so
        /// each method ends with Close in finally to leave it closed for the next caller. The
        /// adapter, command, DataSet and DataTable fields are overwritten by each method and carry
        /// nothing from one call to the next.
        /// </summary>
        SqlConnection con;SqlDataAdapter da; SqlDataAdapter daSETTBILL; SqlCommand cmd; DataSet ds; DataSet dsCMPINFO; DataSet dsOPNBAL; DataSet dsDRAMT; DataSet dsCRAMT; DataTable dt;
        /// <summary>
        /// The setting strings start with defaults that Load replaces with values read from the INI
        /// file. buid, session and organization are copied from the owning login form; they are
        /// stamped on every saved row and filter every balance query. toolTip is the single tooltip
        /// used for all validation messages.
        /// </summary>
        DataLAccess dlac = new DataLAccess();             ToolTip toolTip = new ToolTip();             string helptext = "";             string paymentdate = "";             string arreceiptdatenb = "N";         string arreceiptdatetop = "N";         bool printimage;         string buid = "";         string obuid = "";         string userlevel;         string mname;         string doctorname = "";         string session;         string organization;         string date;         string getcdr;         string getccr;         string frmdt;         string todt;         string partyname;         string partycode;         string pvtype = "Creditor";         string imagepath;         string checkaronesettmode = "Y";         string cmparsettamt = "Y";         string sdw = "N";         string arreceiptformat = "GA5-AR1";         string sno = "";          string bheader = "";string bfooter = "";         string chequeinfo = "False";         string bankinfo = "False";string receiptno = "";
        /// <summary>
        /// opndramt, opncramt, tdramt and tcramt hold amounts as text. GETDRADVBAL and GETCRADVBAL
        /// both write them, so they always describe whichever ledger was looked up last.
        /// ledgerrowindex is -1 until ADD finds a matching grid row. creditamount is rebuilt from
        /// zero by each CALCULATEDEBITCREDITAMOUNT call.
        /// </summary>
        string opndramt = "0.00";         string opncramt = "0.00";         string tdramt = "0.00";         string tcramt = "0.00";          int rowLEDGER;         int rowSETT;         int settrowindex = -1;         int ledgerrowindex = -1;         double settamount;         double debitamount;         double creditamount;         public MULTIVOUCHERMULTILEDGERRECEIPT()
        {
            // CreateConnection has to run first so that dlac.SqlCon exists. The form then builds
            // its own SqlConnection from that connection string, so opening or closing con is
            // separate from dlac's connection object.
            dlac.CreateConnection();            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        private void MULTIVOUCHERMULTILEDGER_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a LOGIN form as Owner. Any other owner type makes
                // the cast throw, and a null Owner makes the next line throw. Either way the
                // generic catch shows the message and the rest of the setup is skipped.
                LOGIN main = (LOGIN)this.Owner;
                date = main.label9.Text;
                userlevel = main.lbluserlevel.Text;
                // organization is the owner's title after the first "->". For example, a title of
                // "X->Y" gives "Y". If the title has no "->", IndexOf returns -1, so Substring(1)
                // drops only the first character.
                organization = main.Text.Substring(main.Text.IndexOf("->") + 2);
                session = main.label13.Text;                 buid = main.lbluid.Text;
                mname = Environment.MachineName;

                this.Text = "MULTIPLE VOUCHER - MULTI LEDGER RECEIPT->" + organization;

                // Each value is read from section SP of the INI file at this fixed path and stored
                // in the field of the same meaning.
                ElviRel.CLASS.IniFile classini = new ElviRel.CLASS.IniFile(@"C:\LMSREPORTS\SETTING.ini");                
                arreceiptformat = classini.IniReadValue("SP", "ARFORMAT");            
                arreceiptdatenb = classini.IniReadValue("SP", "ARRECEIPTDATENB");
                arreceiptdatetop = classini.IniReadValue("SP", "ARRECEIPTDATETOP");
                checkaronesettmode = classini.IniReadValue("SP", "CHECKARONESETTMODE");
                cmparsettamt = classini.IniReadValue("SP", "CMPARSETTAMT");

                // BINDCOMPANY binds the list and sets SelectedIndex to -1 before the default firm
                // name is written to Text below, so the default name is what shows.
                BINDCOMPANY();

                string SQL = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(SQL, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                // The first organization row with User_Level 'T' becomes the firm text. With no
                // such row, the box stays blank.
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                // Both location boxes get their own suggestion list built from the same table.
                BINDCRLOCATION();                 BINDDRLOCATION();

                // The total starts as plain "0.00". After any add, remove or reset it takes the
                // bracketed form written by CALCULATEDEBITCREDITAMOUNT.
                txtTOTALCREDIT.Text = "0.00";
                // Index 6 is the AMOUNT column, whose cells the designer right-aligns; this aligns
                // its header to match.
                dgvLEDGERINFO.Columns[6].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                // The designer leaves both popup grids hidden and only a few pixels tall. Here
                // they get their working size and are placed just under their ID boxes, so a
                // result list overlays the fields below it.
                dgvDrLedgerList.Size = new System.Drawing.Size(984, 327);                 dgvDrLedgerList.Location = new System.Drawing.Point(129, 84);
                dgvCrLedgerList.Size = new System.Drawing.Size(984, 301);                 dgvCrLedgerList.Location = new System.Drawing.Point(129, 201);

                // ssnarr carries the start date in [0], the end date in [1], and flags in [2] and
                // [3]. A "Y" flag turns the matching date into the picker's MinDate or MaxDate,
                // which limits the dates a receipt line can take.
                string[] ssnarr = ElviRel.CLASS.SsnStartEndDate.SsnStartEndDateReturns(session, organization, "N", "N");

                if (ssnarr[2].Equals("Y"))
                {
                    this.dateRECEIPT.MinDate = Convert.ToDateTime(ssnarr[0]);
                }
                if (ssnarr[3].Equals("Y"))
                {
                    this.dateRECEIPT.MaxDate = Convert.ToDateTime(ssnarr[1]);
                }

                this.ActiveControl = cmbFIRM;
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Load's queries run through Fill, which closes the connection after itself, so
                // this Close guards the failure paths.
                con.Close();
            }
        }

        private void BINDCOMPANY()
        {
            try
            {
                string SQL = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(SQL, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                // When PCSNP_FIRM is empty, the combo is left unbound. Otherwise SelectedIndex -1
                // makes it start with no firm chosen until Load sets the default text.
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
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
        /// Loads all locations, sorted, into a fresh suggestion list for txtCRLOCATION. Suggest
        /// mode lists matches under the box without completing the text in place.
        /// </summary>
        private void BINDCRLOCATION()
        {
            try
            {
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                string SQL = "select Location from PCSNP_LOCATION order by Location";
                da = new SqlDataAdapter(SQL, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Column 0 is Location, the only column selected.
                    col.Add(dt.Rows[i][0].ToString());
                }
                txtCRLOCATION.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtCRLOCATION.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtCRLOCATION.AutoCompleteCustomSource = col;
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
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
        /// Runs the same query as BINDCRLOCATION and builds a separate collection for the debit
        /// location box.
        /// </summary>
        private void BINDDRLOCATION()
        {
            try
            {
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                string SQL = "select Location from PCSNP_LOCATION order by Location";
                da = new SqlDataAdapter(SQL, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    col.Add(dt.Rows[i][0].ToString());
                }
                txtDRLOCATION.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtDRLOCATION.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtDRLOCATION.AutoCompleteCustomSource = col;
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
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

        private string CRLEDGEREXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtCRLEDGERID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException)
            {
                return "Does Not Exist";
            }
            catch (Exception)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Checks the line in a fixed order: a ledger ID is present, SP_LEDGER_EXIST knows the
        /// ledger, and the amount is present and not a bare dot. Each failure shows the tooltip on
        /// the box at fault, focuses it and returns without touching the grid.
        /// </summary>
        private void btnADDLEDGER_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCRLEDGERID.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("LEDGER NAME SHOULDN'T EMPTY", this.txtCRLEDGERID);
                txtCRLEDGERID.Focus();
                return;
            }
            else if (CRLEDGEREXIST().Equals("Does Not Exist"))
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("LEDGER DOESN'T EXIST", this.txtCRLEDGERID);
                // Unbinding and hiding the popup after a failed lookup lets the form-level Enter
                // and Escape handling work again, because that handling is skipped while either
                // list is visible.
                dgvCrLedgerList.DataSource = null;
                dgvCrLedgerList.Visible = false;
                txtCRLEDGERID.Focus();
                // Selecting the whole ID lets the next keystroke replace the unknown ledger
                // instead of adding to it.
                txtCRLEDGERID.Select(0, txtCRLEDGERID.Text.Trim().ToString().Length);
                return;
            }
            else if (string.IsNullOrEmpty(txtCREDITAMOUNT.Text.Trim()) || txtCREDITAMOUNT.Text.Trim().Equals("."))
            {
                // The amount is checked after the ledger lookup, so an unknown ledger is reported
                // first even when the amount is also missing.
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("AMOUNT SHOULDN'T EMPTY", this.txtCREDITAMOUNT);
                txtCREDITAMOUNT.Focus();
                return;
            }

            // A grid row counts as the same line when its date, ledger ID, location and remark
            // text all exactly equal the current boxes; if several match, the loop keeps the last.
            // On a match the row's amount is replaced, not added to. Example: a row for ledger L1
            // holding 500, then an ADD of 200 with the same date, location and remark, leaves 200
            // in that row, and the total falls by 300. With no match a new row is appended. Both
            // branches recompute the total, clear the line boxes, reset label12 and return focus
            // to the date.
            ledgerrowindex = -1;            foreach (DataGridViewRow row in dgvLEDGERINFO.Rows)             {                 if (row.Cells[2].FormattedValue.ToString().Equals(dateRECEIPT.Text.Trim()) && row.Cells[3].FormattedValue.ToString().Equals(txtCRLEDGERID.Text.Trim()) && row.Cells[5].FormattedValue.ToString().Equals(txtCRLOCATION.Text.Trim()) && row.Cells[7].FormattedValue.ToString().Equals(txtREMARK.Text.Trim()))
                {                     ledgerrowindex = row.Index;                 }             }              if (ledgerrowindex != -1) {                 dgvLEDGERINFO[2, ledgerrowindex].Value = dateRECEIPT.Text;                 dgvLEDGERINFO[3, ledgerrowindex].Value = txtCRLEDGERID.Text.Trim();                 dgvLEDGERINFO[4, ledgerrowindex].Value = txtCRLEDGERNAME.Text.Trim();                 dgvLEDGERINFO[5, ledgerrowindex].Value = txtCRLOCATION.Text.Trim();                 dgvLEDGERINFO[6, ledgerrowindex].Value = !string.IsNullOrEmpty(txtCREDITAMOUNT.Text.Trim()) ? Convert.ToDecimal(txtCREDITAMOUNT.Text.Trim()) : Decimal.Zero;                 dgvLEDGERINFO[7, ledgerrowindex].Value = txtREMARK.Text.Trim();                  CALCULATEDEBITCREDITAMOUNT();                  txtCRLEDGERID.Text = "";                 txtCRLEDGERNAME.Text = "";                 txtCRLOCATION.Text = "";                 txtCREDITAMOUNT.Text = "";                 txtREMARK.Text = "";                 label12.Text = "0.00 Cr.";                  dateRECEIPT.Focus();                 return;             }else {                 dgvLEDGERINFO.Rows.Add();                 rowLEDGER = dgvLEDGERINFO.Rows.Count - 1;                  dgvLEDGERINFO[2, rowLEDGER].Value = dateRECEIPT.Text;                 dgvLEDGERINFO[3, rowLEDGER].Value = txtCRLEDGERID.Text.Trim();                 dgvLEDGERINFO[4, rowLEDGER].Value = txtCRLEDGERNAME.Text.Trim();                 dgvLEDGERINFO[5, rowLEDGER].Value = txtCRLOCATION.Text.Trim();                 dgvLEDGERINFO[6, rowLEDGER].Value = !string.IsNullOrEmpty(txtCREDITAMOUNT.Text.Trim()) ? Convert.ToDecimal(txtCREDITAMOUNT.Text.Trim()) : Decimal.Zero;                 dgvLEDGERINFO[7, rowLEDGER].Value = txtREMARK.Text.Trim();                  CALCULATEDEBITCREDITAMOUNT();                  txtCRLEDGERID.Text = "";                 txtCRLEDGERNAME.Text = "";                 txtCRLOCATION.Text = "";                 txtCREDITAMOUNT.Text = "";                 txtREMARK.Text = "";                 label12.Text = "0.00 Cr.";                  dateRECEIPT.Focus();             }
        }

        /// <summary>
        /// Rebuilds the credit total from column 6 of every grid row and shows it in brackets with
        /// two decimals. Example: rows of 500 and 250.5 give "(750.50)", and an empty grid gives
        /// "(0.00)". If a cell cannot be parsed, the exception is swallowed and the box keeps its
        /// previous text.
        /// </summary>
        private void CALCULATEDEBITCREDITAMOUNT()
        {
            try
            {
                creditamount = 0.0;
                for (int i = 0; i < dgvLEDGERINFO.Rows.Count; i++)
                {
                    creditamount = creditamount + (!string.IsNullOrEmpty(dgvLEDGERINFO.Rows[i].Cells[6].FormattedValue.ToString()) ? Convert.ToDouble(dgvLEDGERINFO.Rows[i].Cells[6].FormattedValue.ToString()) : 0.0);
                }
                txtTOTALCREDIT.Text = "(" + creditamount.ToString("0.00") + ")";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the number returned by GETCURRRECEIPTSERIES into receiptno, inside the save's
        /// transaction on the open connection, so a save that fails also gives its numbers back.
        /// On an error it shows a message and leaves receiptno empty.
        /// </summary>
        private void GETCURRRECEIPTSERIESBIND(SqlTransaction tran)
        {
            try
            {
                receiptno = "";
                // The command carries tran because, while a local transaction is open on the
                // connection, a SqlCommand must be enlisted in it to run. The caller opens the
                // connection; this method never opens it.
                cmd = new SqlCommand("GETCURRRECEIPTSERIES", con, tran);
                cmd.CommandType = CommandType.StoredProcedure;
                // The series is chosen by the description "Receipt", the session, the sub-firm
                // picked in the combo and the owner's organization, so changing the firm choice
                // changes which series the number comes from.
                cmd.Parameters.AddWithValue("@Transaction_Description", "Receipt");                 cmd.Parameters.AddWithValue("@Session", session);                 cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();
                // The output is read as text. @CurrNo is declared with room for 30 characters.
                receiptno = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks the receipt ledger typed in txtDRLEDGERID. Errors map to "Does Not Exist" in the
        /// same way as in CRLEDGEREXIST.
        /// </summary>
        private string DRLEDGEREXIST()
        {
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtDRLEDGERID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                // Open here needs con to be closed. btnSAVE_Click calls this check before it opens
                // the connection for its transaction; an already open connection would throw and
                // be reported as an unknown ledger.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                return cmd.Parameters["@result"].Value.ToString();
            }
            catch (SqlException)
            {
                return "Does Not Exist";
            }
            catch (Exception)
            {
                return "Does Not Exist";
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// The checks run in order: a receipt ledger ID is present, the ledger is known, and the
        /// grid has at least one line. Only after all three pass is the connection opened for
        /// writing.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtDRLEDGERID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("RECEIPT LEDGER SHOULDN'T EMPTY", this.txtDRLEDGERID);
                    txtDRLEDGERID.Focus();
                    return;
                }
                else if (DRLEDGEREXIST().Equals("Does Not Exist"))
                {
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("LEDGER DOESN'T EXIST", this.txtDRLEDGERID);
                    dgvDrLedgerList.DataSource = null;
                    dgvDrLedgerList.Visible = false;
                    txtDRLEDGERID.Focus();
                    txtDRLEDGERID.Select(0, txtDRLEDGERID.Text.Trim().ToString().Length);
                    return;
                }

                // Rows.Count is the number of entered lines. The grid has no blank new-row line
                // because the designer sets AllowUserToAddRows to false.
                if (dgvLEDGERINFO.Rows.Count <= 0)
                {
                    // With no lines, focus goes to the line ID box so that entry can begin.
                    MessageBox.Show("LEDGER INFO SHOULDN'T EMPTY");
                    txtCRLEDGERID.Focus();
                    return;
                }

                // Each grid row becomes its own insert with a series number fetched just before
                // it, all in one transaction. If the series comes back empty or a row fails, the
                // save stops: closing the connection in finally rolls back the rows already
                // inserted, and the grid is not reset.
                con.Open();
                SqlTransaction tran = con.BeginTransaction();
                // All inserted rows share the debit ledger ID, name and location from the header
                // boxes, plus the user, session and firms. The credit ledger, its location, the
                // date, the amount and the remark come from the grid row being written. Example:
                // three grid lines with one header ledger give three inserts, each with its own
                // entry number and the same DrLedgerId.
                for (int i = 0; i < dgvLEDGERINFO.Rows.Count; i++)                 {                     GETCURRRECEIPTSERIESBIND(tran);                      if (!string.IsNullOrEmpty(receiptno))                     {                         string SQL = "insert into PCSNP_MISCELLANEOUSENTRY(LedgerEntryNo,LedgerType,DrLedgerId,DrLedgerName,DrLocation,LedgerEntryDate,CrLedgerId,CrLedgerName,CrLocation,LedgerAmount,LedgerDebitAmount,LedgerCreditAmount,LedgerRemark,LedgerEntryType,Status,Uid,Session,SubFirm,Firm)values(@LedgerEntryNo,@LedgerType,@DrLedgerId,@DrLedgerName,@DrLocation,@LedgerEntryDate,@CrLedgerId,@CrLedgerName,@CrLocation,@LedgerAmount,@LedgerDebitAmount,@LedgerCreditAmount,@LedgerRemark,@LedgerEntryType,@Status,@Uid,@Session,@SubFirm,@Firm)";                         cmd = new SqlCommand(SQL, con, tran);                         cmd.Parameters.AddWithValue("@LedgerEntryNo", receiptno);
                        cmd.Parameters.AddWithValue("@LedgerType", "");
                        cmd.Parameters.AddWithValue("@DrLedgerId", txtDRLEDGERID.Text.Trim());
                        cmd.Parameters.AddWithValue("@DrLedgerName", txtDRLEDGERNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@DrLocation", txtDRLOCATION.Text.Trim());
                        // Column 2 holds dateRECEIPT.Text as ADD wrote it, so ParseExact expects
                        // "dd-MM-yyyy", the picker's CustomFormat. A different format in the
                        // designer would make this parse throw and stop the save. Columns 3, 4, 5,
                        // 6 and 7 hold the ledger ID, name, location, amount and remark.
                        cmd.Parameters.AddWithValue("@LedgerEntryDate",DateTime.ParseExact(dgvLEDGERINFO.Rows[i].Cells[2].FormattedValue.ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture));
                        cmd.Parameters.AddWithValue("@CrLedgerId", dgvLEDGERINFO.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@CrLedgerName", dgvLEDGERINFO.Rows[i].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@CrLocation", dgvLEDGERINFO.Rows[i].Cells[5].FormattedValue.ToString());
                        // The row amount goes into both LedgerAmount and LedgerDebitAmount, and
                        // LedgerCreditAmount is fixed at 0. The balance queries in GETDRADVBAL and
                        // GETCRADVBAL sum LedgerAmount only.
                        cmd.Parameters.AddWithValue("@LedgerAmount", !string.IsNullOrEmpty(dgvLEDGERINFO.Rows[i].Cells[6].FormattedValue.ToString()) ? Convert.ToDecimal(dgvLEDGERINFO.Rows[i].Cells[6].FormattedValue.ToString()) : Decimal.Zero);
                        cmd.Parameters.AddWithValue("@LedgerDebitAmount", !string.IsNullOrEmpty(dgvLEDGERINFO.Rows[i].Cells[6].FormattedValue.ToString()) ? Convert.ToDecimal(dgvLEDGERINFO.Rows[i].Cells[6].FormattedValue.ToString()) : Decimal.Zero);
                        cmd.Parameters.AddWithValue("@LedgerCreditAmount", 0);
                        cmd.Parameters.AddWithValue("@LedgerRemark", dgvLEDGERINFO.Rows[i].Cells[7].FormattedValue.ToString());
                        // Entry type "RECEIPT" and status "C" mark each row. The balance queries
                        // skip only status "D", so these rows count toward both ledgers' balances
                        // once committed.
                        cmd.Parameters.AddWithValue("@LedgerEntryType", "RECEIPT");
                        cmd.Parameters.AddWithValue("@Status", "C");
                        cmd.Parameters.AddWithValue("@Uid", buid);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        // This message comes after any error box that GETCURRRECEIPTSERIESBIND has
                        // already shown. The return skips Commit.
                        MessageBox.Show("OOPS!! RECEIPT SERIES NOT FOUND");
                        return;
                    } }
                // Commit runs only after every row has been inserted, so one save stores either
                // all of its lines or none of them.
                tran.Commit();
                con.Close();

                MessageBox.Show("MULTIPLE RECEIPT VOUCHER SAVED SUCCESSFULLY");
                // A successful save clears the form through GETRESET, ready for the next receipt.
                GETRESET();
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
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

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Puts the form back to empty: grid rows removed, both popups unbound and hidden, all
        /// header and line boxes cleared, and focus back on the firm. The firm choice and the
        /// receipt date are kept.
        /// </summary>
        private void GETRESET()
        {
            // DataSource is set to null before Rows.Clear because Rows.Clear throws on a
            // data-bound grid.
            dgvLEDGERINFO.DataSource = null;
            dgvLEDGERINFO.Rows.Clear();
            dgvCrLedgerList.DataSource = null;
            dgvCrLedgerList.Visible = false;
            dgvDrLedgerList.DataSource = null;
            dgvDrLedgerList.Visible = false;

            txtDRLEDGERID.Text = "";
            txtDRLEDGERNAME.Text = "";
            txtDRLOCATION.Text = "";
            txtCRLEDGERID.Text = "";
            txtCRLEDGERNAME.Text = "";
            txtCRLOCATION.Text = "";
            txtCREDITAMOUNT.Text = "";
            txtREMARK.Text = "";
            txtTOTALCREDIT.Text = "";

            label7.Text = "0.00 Dr.";
            label12.Text = "0.00 Cr.";
            // Both ID boxes are now empty, so the two balance routines query for an empty ledger
            // code. Their results overwrite the label texts set just above.
            GETCRADVBAL();
            GETDRADVBAL();
            obuid = "";
            // With no rows left, this writes "(0.00)" over the empty total text set above.
            CALCULATEDEBITCREDITAMOUNT();

            cmbFIRM.Focus();
        }
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.OK)
            {
                this.Close();
            }
        }
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so this handler sees keys before the focused control. While either
        /// popup list is visible it does nothing, which leaves Enter and Escape to the list and
        /// ID-box handlers. Otherwise Enter acts like Tab through the tab order. The exception is
        /// Enter in an empty line ID box, which jumps to SAVE so a finished receipt can be saved
        /// from the keyboard. Escape asks whether to close.
        /// </summary>
        private void MULTIVOUCHERMULTILEDGER_KeyDown(object sender, KeyEventArgs e)
        {
            if (!dgvDrLedgerList.Visible && !dgvCrLedgerList.Visible)
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (txtCRLEDGERID.Focused)
                    {
                        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                        {
                            if (string.IsNullOrEmpty(txtCRLEDGERID.Text.Trim()))
                            {
                                this.btnSAVE.Focus();
                            }
                            else
                            {
                                // SuppressKeyPress stops the Enter from also reaching the control
                                // as a typed character.
                                e.SuppressKeyPress = true;                                 this.SelectNextControl(this.ActiveControl, true, true, true, true);                             }
                        }
                    }
                    else
                    {
                        e.SuppressKeyPress = true;                         this.SelectNextControl(this.ActiveControl, true, true, true, true);                     }
                }
                if (e.KeyCode == Keys.Escape)
                {
                    if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.OK)
                    {
                        this.Close();
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Together with the KeyPress handler below, this blocks Delete and typed characters in the
        /// firm box, so the firm can only be changed by picking from its list.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The designer attaches this handler and the other txtCRLEDGERID_ handlers to
        /// txtDRLEDGERID, the receipt ledger box. So they read and fill the DR text boxes and drive
        /// dgvDrLedgerList.
        /// </summary>
        private void txtDRLEDGERID_KeyUp(object sender, KeyEventArgs e)
        {
            // Every key release reruns the ledger search, so the popup follows the typed text.
            // Binding raises DataBindingComplete, which clears the selection; the first row is
            // then selected again and made current so Down and Enter start from it. Emptying the
            // box unbinds and hides the list.
            if (!string.IsNullOrEmpty(txtDRLEDGERID.Text.Trim()))
            {
                dgvDrLedgerList.Visible = true;
                dgvDrLedgerList.DataSource = PopulateDrLedgerDataGridView();
                if (dgvDrLedgerList.Rows.Count > 0)
                {
                    dgvDrLedgerList.Rows[0].Selected = true;
                    dgvDrLedgerList.CurrentCell = dgvDrLedgerList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvDrLedgerList.DataSource = null;
                dgvDrLedgerList.Visible = false;
            }
        }
        /// <summary>
        /// Returns the SP_LEDGERKEYUP matches for the typed text. It returns null for an empty box
        /// or a SqlException, and a null DataSource leaves the list with no rows. Other exceptions
        /// are not caught here and go back to KeyUp.
        /// </summary>
        private DataTable PopulateDrLedgerDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtDRLEDGERID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtDRLEDGERID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }
        private void txtDRLEDGERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any keystroke hides a validation tooltip still shown on this box.
            toolTip.Hide(this.txtDRLEDGERID);
        }
        /// <summary>
        /// Down moves focus into the popup and the highlight one row further. Because KeyUp left
        /// row 0 selected, the first Down lands on row 1. Enter while focus is still in the box
        /// takes row 0, not the highlighted row. It fills the ID, name and location from columns 0,
        /// 1 and 4, hides the list and moves on to the location box.
        /// </summary>
        private void txtDRLEDGERID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvDrLedgerList;
                if (dgvDrLedgerList.RowCount > 0 && dgvDrLedgerList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvDrLedgerList.Rows.Count;
                    int current = dgvDrLedgerList.SelectedCells[0].OwningRow.Index;
                    // At the last row the highlight stays where it is, although focus has already
                    // moved into the list.
                    if (current == rowcount - 1)
                    {
                        return;
                    }
                    // clear selection
                    dgvDrLedgerList.ClearSelection();
                    // in this case move selection to next row
                    dgvDrLedgerList.Rows[current + 1].Selected = true;
                    dgvDrLedgerList.CurrentCell = dgvDrLedgerList.Rows[current + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return && dgvDrLedgerList.Visible && dgvDrLedgerList.Rows.Count > 0)
            {
                txtDRLEDGERID.Text = dgvDrLedgerList.Rows[0].Cells[0].FormattedValue.ToString();
                txtDRLEDGERNAME.Text = dgvDrLedgerList.Rows[0].Cells[1].FormattedValue.ToString();
                txtDRLOCATION.Text = dgvDrLedgerList.Rows[0].Cells[4].FormattedValue.ToString();
                this.dgvDrLedgerList.Focus();
                dgvDrLedgerList.Visible = false;
                txtDRLOCATION.Focus();
            }
        }
        private void txtDRLEDGERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // PreviewKeyDown sees Shift+Tab before focus moves back, so the popup is hidden as the
            // user returns to the previous field.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                this.dgvDrLedgerList.Visible = false;
            }
        }
        private void txtDRLEDGERID_Leave(object sender, EventArgs e)
        {
            // A blank ID also blanks the name. A typed ID that was never picked from the list
            // still gets its balance, and the name box keeps whatever it held.
            if (string.IsNullOrEmpty(txtDRLEDGERID.Text.Trim()))
            {
                txtDRLEDGERNAME.Text = "";
            }
            GETDRADVBAL();
        }

        /// <summary>
        /// Works out the balance of the ledger in txtDRLEDGERID and shows it in label7. It combines
        /// the active opening debit and credit for this session and firm with the sums of
        /// LedgerAmount where the ledger is the debit side and where it is the credit side,
        /// skipping rows with status "D".
        /// </summary>
        private void GETDRADVBAL()
        {
            try
            {
                tdramt = "0.00";
                tcramt = "0.00";
                string SQL = "select OpnType,OpnDebit,OpnCredit from PCSNP_POPNBAL where OpnPCode=@OpnPCode and OpnActive=@OpnActive and OpnSession=@OpnSession and OpnFirm=@OpnFirm";
                da = new SqlDataAdapter(SQL, con);
                da.SelectCommand.Parameters.AddWithValue("@OpnPCode", txtDRLEDGERID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@OpnActive", "Active");
                da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                da.SelectCommand.Parameters.AddWithValue("@OpnFirm", organization);
                dsOPNBAL = new DataSet();
                da.Fill(dsOPNBAL, "PCSNP_POPNBAL");
                // Without an opening row, both opening amounts are zero and pvtype falls back to
                // "Creditor". A DBNull column reads as an empty string and also counts as zero.
                if (dsOPNBAL.Tables["PCSNP_POPNBAL"].Rows.Count > 0)
                {
                    pvtype = dsOPNBAL.Tables["PCSNP_POPNBAL"].Rows[0]["OpnType"].ToString();
                    if (string.IsNullOrEmpty(dsOPNBAL.Tables["PCSNP_POPNBAL"].Rows[0]["OpnDebit"].ToString()))
                    {
                        opndramt = "0.00";
                    }
                    else
                    {
                        opndramt = dsOPNBAL.Tables["PCSNP_POPNBAL"].Rows[0]["OpnDebit"].ToString();
                    }
                    if (string.IsNullOrEmpty(dsOPNBAL.Tables["PCSNP_POPNBAL"].Rows[0]["OpnCredit"].ToString()))
                    {
                        opncramt = "0.00";
                    }
                    else
                    {
                        opncramt = dsOPNBAL.Tables["PCSNP_POPNBAL"].Rows[0]["OpnCredit"].ToString();
                    }
                }
                else
                {
                    opndramt = "0.00";
                    opncramt = "0.00";
                    pvtype = "Creditor";
                }

                // ISNULL around SUM makes the query return a single row holding 0 when nothing
                // matches, so the else branch below runs only if no row comes back at all.
                string SQL1 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as DRAMT from PCSNP_MISCELLANEOUSENTRY where DrLedgerId=@DrLedgerId and Status<>@Status and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(SQL1, con);
                da.SelectCommand.Parameters.AddWithValue("@DrLedgerId", txtDRLEDGERID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsDRAMT = new DataSet();
                da.Fill(dsDRAMT, "PCSNP_MISCELLANEOUSENTRY");
                if (dsDRAMT.Tables["PCSNP_MISCELLANEOUSENTRY"].Rows.Count > 0)
                {
                    tdramt = Convert.ToDouble(dsDRAMT.Tables["PCSNP_MISCELLANEOUSENTRY"].Rows[0]["DRAMT"]).ToString("0.00");
                }
                else
                {
                    tdramt = "0.00";
                }

                string SQL2 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as CRAMT from PCSNP_MISCELLANEOUSENTRY where CrLedgerId=@CrLedgerId and Status<>@Status and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(SQL2, con);
                da.SelectCommand.Parameters.AddWithValue("@CrLedgerId", txtDRLEDGERID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsCRAMT = new DataSet();
                da.Fill(dsCRAMT, "PCSNP_MISCELLANEOUSENTRY");
                if (dsCRAMT.Tables["PCSNP_MISCELLANEOUSENTRY"].Rows.Count > 0)
                {
                    tcramt = Convert.ToDouble(dsCRAMT.Tables["PCSNP_MISCELLANEOUSENTRY"].Rows[0]["CRAMT"]).ToString("0.00");
                }
                else
                {
                    tcramt = "0.00";
                }

                // Total credit is compared with total debit, and the difference is shown on the
                // larger side. Example: an opening credit of 1000, credits of 500, debits of 300
                // and no opening debit give 1500 against 300, shown as "1200.00 Cr.". With debits
                // of 2000 instead, it shows "500.00 Dr.".
                if (Convert.ToDouble(tcramt) + Convert.ToDouble(opncramt) >= Convert.ToDouble(tdramt) + Convert.ToDouble(opndramt))
                {
                    label7.Text = (Convert.ToDouble(tcramt) + Convert.ToDouble(opncramt) - Convert.ToDouble(tdramt) - Convert.ToDouble(opndramt)).ToString("0.00") + " Cr.";
                }
                else
                {
                    label7.Text = (Convert.ToDouble(tdramt) + Convert.ToDouble(opndramt) - Convert.ToDouble(tcramt) - Convert.ToDouble(opncramt)).ToString("0.00") + " Dr.";
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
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
        /// Enter takes the current row, unlike Enter in the ID box, which always takes row 0. It
        /// fills the three debit boxes, hides the list, refreshes label7 and moves to the location
        /// box. Escape returns to the ID box with its text selected for retyping and leaves the
        /// list as it is.
        /// </summary>
        private void dgvDrLedgerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveDrLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveDrLedgerDown();
            }
            if (e.KeyCode == Keys.Return && dgvDrLedgerList.Rows.Count > 0)
            {
                txtDRLEDGERID.Text = dgvDrLedgerList.Rows[dgvDrLedgerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtDRLEDGERNAME.Text = dgvDrLedgerList.Rows[dgvDrLedgerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                txtDRLOCATION.Text = dgvDrLedgerList.Rows[dgvDrLedgerList.CurrentCell.RowIndex].Cells[4].FormattedValue.ToString();
                dgvDrLedgerList.Visible = false;
                GETDRADVBAL();
                txtDRLOCATION.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtDRLEDGERID.Select(0, txtDRLEDGERID.Text.Trim().Length);
                txtDRLEDGERID.Focus();
            }
        }
        /// <summary>
        /// Moves the highlight one row up and stops at row 0. It needs a selected row to start
        /// from, and it changes Selected only, not CurrentCell.
        /// </summary>
        private void moveDrLedgerUp()
        {
            try
            {
                if (dgvDrLedgerList.RowCount > 0 && dgvDrLedgerList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvDrLedgerList.Rows.Count;
                    int current = dgvDrLedgerList.SelectedCells[0].OwningRow.Index;
                    if (current == 0)
                    {
                        return;
                    }
                    // clear selection
                    dgvDrLedgerList.ClearSelection();
                    // in this case move selection to previous row
                    dgvDrLedgerList.Rows[current - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the highlight one row down and stops at the last row. Like moveDrLedgerUp, it sets
        /// Selected only.
        /// </summary>
        private void moveDrLedgerDown()
        {
            try
            {
                if (dgvDrLedgerList.RowCount > 0 && dgvDrLedgerList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvDrLedgerList.Rows.Count;
                    int current = dgvDrLedgerList.SelectedCells[0].OwningRow.Index;
                    if (current == rowcount - 1)
                    {
                        return;
                    }
                    // clear selection
                    dgvDrLedgerList.ClearSelection();
                    // in this case move selection to next row
                    dgvDrLedgerList.Rows[current + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// KeyUp counts on this clearing to run during binding, before it selects row 0 itself.
        /// </summary>
        private void dgvDrLedgerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // This deselects default row (first row) on binding
            dgvDrLedgerList.ClearSelection();
        }

        /// <summary>
        /// The designer attaches this handler and the other txtDRLEDGERID_ handlers to
        /// txtCRLEDGERID, the line ledger box inside CREDIT INFO. So they read and fill the CR text
        /// boxes and drive dgvCrLedgerList.
        /// </summary>
        private void txtCRLEDGERID_KeyUp(object sender, KeyEventArgs e)
        {
            // Search-as-you-type for the line ledger box, the same as txtDRLEDGERID_KeyUp but
            // filling dgvCrLedgerList from the text in txtCRLEDGERID.
            if (!string.IsNullOrEmpty(txtCRLEDGERID.Text.Trim()))
            {
                dgvCrLedgerList.Visible = true;
                dgvCrLedgerList.DataSource = PopulateCrLedgerDataGridView();
                if (dgvCrLedgerList.Rows.Count > 0)
                {
                    dgvCrLedgerList.Rows[0].Selected = true;
                    dgvCrLedgerList.CurrentCell = dgvCrLedgerList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvCrLedgerList.DataSource = null;
                dgvCrLedgerList.Visible = false;
            }
        }
        /// <summary>
        /// Same lookup as PopulateDrLedgerDataGridView, keyed on txtCRLEDGERID. It returns null for
        /// an empty box or a SqlException.
        /// </summary>
        private DataTable PopulateCrLedgerDataGridView()
        {
            try
            {
                if (!string.IsNullOrEmpty(txtCRLEDGERID.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtCRLEDGERID.Text.Trim());
                    dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException)
            {
                return null;
            }
            finally
            {
                con.Close();
            }
        }
        private void txtCRLEDGERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(this.txtCRLEDGERID);
        }
        /// <summary>
        /// Same keys as txtDRLEDGERID_KeyDown. Here Enter fills the line ID, name and location from
        /// row 0 of the line popup and moves on to the line location box.
        /// </summary>
        private void txtCRLEDGERID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvCrLedgerList;
                if (dgvCrLedgerList.RowCount > 0 && dgvCrLedgerList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvCrLedgerList.Rows.Count;
                    int current = dgvCrLedgerList.SelectedCells[0].OwningRow.Index;
                    if (current == rowcount - 1)
                    {
                        return;
                    }
                    // clear selection
                    dgvCrLedgerList.ClearSelection();
                    // in this case move selection to next row
                    dgvCrLedgerList.Rows[current + 1].Selected = true;
                    dgvCrLedgerList.CurrentCell = dgvCrLedgerList.Rows[current + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return && dgvCrLedgerList.Visible && dgvCrLedgerList.Rows.Count > 0)
            {
                txtCRLEDGERID.Text = dgvCrLedgerList.Rows[0].Cells[0].FormattedValue.ToString();
                txtCRLEDGERNAME.Text = dgvCrLedgerList.Rows[0].Cells[1].FormattedValue.ToString();
                txtCRLOCATION.Text = dgvCrLedgerList.Rows[0].Cells[4].FormattedValue.ToString();
                this.dgvCrLedgerList.Focus();
                dgvCrLedgerList.Visible = false;
                txtCRLOCATION.Focus();
            }
        }
        private void txtCRLEDGERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab hides the line popup before focus moves back to the date.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                this.dgvCrLedgerList.Visible = false;
            }
        }
        private void txtCRLEDGERID_Leave(object sender, EventArgs e)
        {
            // Leaving the line ID box refreshes label12. An empty ID also clears the line name.
            if (string.IsNullOrEmpty(txtCRLEDGERID.Text.Trim()))
            {
                txtCRLEDGERNAME.Text = "";
            }
            GETCRADVBAL();
        }

        /// <summary>
        /// Works out the running balance of the ledger in txtCRLEDGERID and shows it in label12. It
        /// uses the same three queries as GETDRADVBAL.
        /// </summary>
        private void GETCRADVBAL()
        {
            try
            {
                tdramt = "0.00";
                tcramt = "0.00";
                string SQL = "select OpnType,OpnDebit,OpnCredit from PCSNP_POPNBAL where OpnPCode=@OpnPCode and OpnActive=@OpnActive and OpnSession=@OpnSession and OpnFirm=@OpnFirm";
                da = new SqlDataAdapter(SQL, con);
                // Every lookup here uses txtCRLEDGERID, both as the debit side and as the credit
                // side, so label12 shows the line ledger's own net position.
                da.SelectCommand.Parameters.AddWithValue("@OpnPCode", txtCRLEDGERID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@OpnActive", "Active");
                da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                da.SelectCommand.Parameters.AddWithValue("@OpnFirm", organization);
                dsOPNBAL = new DataSet();
                da.Fill(dsOPNBAL, "PCSNP_POPNBAL");
                if (dsOPNBAL.Tables["PCSNP_POPNBAL"].Rows.Count > 0)
                {
                    pvtype = dsOPNBAL.Tables["PCSNP_POPNBAL"].Rows[0]["OpnType"].ToString();
                    if (string.IsNullOrEmpty(dsOPNBAL.Tables["PCSNP_POPNBAL"].Rows[0]["OpnDebit"].ToString()))
                    {
                        opndramt = "0.00";
                    }
                    else
                    {
                        opndramt = dsOPNBAL.Tables["PCSNP_POPNBAL"].Rows[0]["OpnDebit"].ToString();
                    }
                    if (string.IsNullOrEmpty(dsOPNBAL.Tables["PCSNP_POPNBAL"].Rows[0]["OpnCredit"].ToString()))
                    {
                        opncramt = "0.00";
                    }
                    else
                    {
                        opncramt = dsOPNBAL.Tables["PCSNP_POPNBAL"].Rows[0]["OpnCredit"].ToString();
                    }
                }
                else
                {
                    opndramt = "0.00";
                    opncramt = "0.00";
                    pvtype = "Creditor";
                }

                string SQL1 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as DRAMT from PCSNP_MISCELLANEOUSENTRY where DrLedgerId=@DrLedgerId and Status<>@Status and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(SQL1, con);
                da.SelectCommand.Parameters.AddWithValue("@DrLedgerId", txtCRLEDGERID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsDRAMT = new DataSet();
                da.Fill(dsDRAMT, "PCSNP_MISCELLANEOUSENTRY");
                if (dsDRAMT.Tables["PCSNP_MISCELLANEOUSENTRY"].Rows.Count > 0)
                {
                    tdramt = Convert.ToDouble(dsDRAMT.Tables["PCSNP_MISCELLANEOUSENTRY"].Rows[0]["DRAMT"]).ToString("0.00");
                }
                else
                {
                    tdramt = "0.00";
                }

                string SQL2 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as CRAMT from PCSNP_MISCELLANEOUSENTRY where CrLedgerId=@CrLedgerId and Status<>@Status and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(SQL2, con);
                da.SelectCommand.Parameters.AddWithValue("@CrLedgerId", txtCRLEDGERID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsCRAMT = new DataSet();
                da.Fill(dsCRAMT, "PCSNP_MISCELLANEOUSENTRY");
                if (dsCRAMT.Tables["PCSNP_MISCELLANEOUSENTRY"].Rows.Count > 0)
                {
                    tcramt = Convert.ToDouble(dsCRAMT.Tables["PCSNP_MISCELLANEOUSENTRY"].Rows[0]["CRAMT"]).ToString("0.00");
                }
                else
                {
                    tcramt = "0.00";
                }

                // Same rule as in GETDRADVBAL. The larger side wins, and a tie shows "0.00 Cr.".
                if (Convert.ToDouble(tcramt) + Convert.ToDouble(opncramt) >= Convert.ToDouble(tdramt) + Convert.ToDouble(opndramt))
                {
                    label12.Text = (Convert.ToDouble(tcramt) + Convert.ToDouble(opncramt) - Convert.ToDouble(tdramt) - Convert.ToDouble(opndramt)).ToString("0.00") + " Cr.";
                }
                else
                {
                    label12.Text = (Convert.ToDouble(tdramt) + Convert.ToDouble(opndramt) - Convert.ToDouble(tcramt) - Convert.ToDouble(opncramt)).ToString("0.00") + " Dr.";
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message);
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
        private void dgvCrLedgerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // This deselects default row (first row) on binding
            dgvCrLedgerList.ClearSelection();
        }
        /// <summary>
        /// Enter copies columns 0, 1 and 4 of the current row into the line boxes, hides the list
        /// and refreshes label12. Escape sends the user back to the ID box with its text selected.
        /// </summary>
        private void dgvCrLedgerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                moveCrLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveCrLedgerDown();
            }
            if (e.KeyCode == Keys.Return && dgvCrLedgerList.Rows.Count > 0)
            {
                txtCRLEDGERID.Text = dgvCrLedgerList.Rows[dgvCrLedgerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                txtCRLEDGERNAME.Text = dgvCrLedgerList.Rows[dgvCrLedgerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                txtCRLOCATION.Text = dgvCrLedgerList.Rows[dgvCrLedgerList.CurrentCell.RowIndex].Cells[4].FormattedValue.ToString();
                dgvCrLedgerList.Visible = false;
                GETCRADVBAL();
                txtCRLOCATION.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtCRLEDGERID.Select(0, txtCRLEDGERID.Text.Trim().Length);
                txtCRLEDGERID.Focus();
            }
        }
        /// <summary>
        /// Moves the line popup highlight up one row and stops at row 0. Only Selected changes.
        /// </summary>
        private void moveCrLedgerUp()
        {
            try
            {
                if (dgvCrLedgerList.RowCount > 0 && dgvCrLedgerList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvCrLedgerList.Rows.Count;
                    int current = dgvCrLedgerList.SelectedCells[0].OwningRow.Index;
                    if (current == 0)
                    {
                        return;
                    }
                    // clear selection
                    dgvCrLedgerList.ClearSelection();
                    // in this case move selection to previous row
                    dgvCrLedgerList.Rows[current - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// Moves the line popup highlight down one row and stops at the last row.
        /// </summary>
        private void moveCrLedgerDown()
        {
            try
            {
                if (dgvCrLedgerList.RowCount > 0 && dgvCrLedgerList.SelectedRows.Count > 0)
                {
                    int rowcount = dgvCrLedgerList.Rows.Count;
                    int current = dgvCrLedgerList.SelectedCells[0].OwningRow.Index;
                    if (current == rowcount - 1)
                    {
                        return;
                    }
                    // clear selection
                    dgvCrLedgerList.ClearSelection();
                    // in this case move selection to next row
                    dgvCrLedgerList.Rows[current + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Lets through digits, control keys such as Backspace, and one decimal point. Example:
        /// with "12.5" in the box a second "." is dropped, while "12" accepts it and gives "12.".
        /// The dot check looks at the whole text, so a selection containing the dot cannot be
        /// replaced by typing a dot. A leading "." is allowed here.
        /// </summary>
        private void txtCREDITAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(this.txtCREDITAMOUNT);
            if (e.KeyChar == '.')
            {
                if (txtCREDITAMOUNT.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// With the KeyPress handler below, this blocks Delete and all typed characters, so the
        /// computed total cannot be edited by hand.
        /// </summary>
        private void txtTOTALCREDIT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void txtTOTALCREDIT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Column 0 is the REMOVE image column. Clicking its image removes that row at once, with
        /// no confirmation, and the total is recomputed. RowIndex -1 is the header row and is
        /// ignored.
        /// </summary>
        private void dgvLEDGERINFO_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                dgvLEDGERINFO.Rows.RemoveAt(e.RowIndex);
                CALCULATEDEBITCREDITAMOUNT();
            }
        }
    }
}

/*
 * Enters one payment voucher that credits a single paying ledger and debits many. The user picks
 * the paying ledger at the top, then adds debit rows (date, ledger, location, amount, remark) to
 * dgvLEDGERINFO. Save writes one PCSNP_MISCELLANEOUSENTRY row per grid row, each with its own
 * number from GETCURRPAYMENTSERIES, inside one transaction. Each ledger ID box runs a live
 * SP_LEDGERKEYUP search into a pop-up grid driven by arrow keys, Enter and Escape, and a pick or
 * leaving the box recomputes that ledger's running balance into a label. Load must run first,
 * because it takes the session, firm and user that every query and insert filters on from the
 * owning LOGIN form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ElviRel.CLASS;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Linq.Expressions;

namespace ElviRel
{
    public partial class MULTIVOUCHERMULTILEDGERPAYMENT : Form
    {
        /// <summary>
        /// Every query shares one connection and the cmd and da fields. Each method but
        /// GETCURRPAYMENTSERIESBIND, which runs inside the save's transaction, closes the
        /// connection in finally, so these methods must not be nested while the connection is open.
        /// </summary>
        private DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Built in the constructor from the connection string dlac prepares. Adapter Fill calls
        /// open and close it themselves, while the existence checks and Save open it explicitly.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// da is reassigned by every query in the form, so its last value only reflects the most
        /// recent lookup.
        /// </summary>
        SqlDataAdapter da, daSETTBILL;
        SqlCommand cmd;
        /// <summary>
        /// Each dataset is replaced with a new one on every call, so no results carry over between
        /// lookups.
        /// </summary>
        DataSet ds, dsCMPINFO, dsOPNBAL, dsDRAMT, dsCRAMT;
        DataTable dt;
        /// <summary>
        /// One tooltip serves every validation message. Its title is set before each Show, and each
        /// box's KeyPress handler hides it once the user types there.
        /// </summary>
        ToolTip toolTip = new ToolTip();
        private string helptext = "", paymentdate = "";
        private string arreceiptdatenb = "N", arreceiptdatetop = "N";
        private bool printimage;
        string userlevel, mname, buid = "", obuid = "", session, organization, date, getcdr, getccr, doctorname = "";
        string frmdt, todt, partyname, partycode, pvtype = "Creditor", checkaronesettmode = "Y", cmparsettamt = "Y";
        string imagepath, sdw = "N", arreceiptformat = "GA5-AR1", sno = "", bheader = "", bfooter = "";
        string chequeinfo = "False", bankinfo = "False", paymentno = "";
        /// <summary>
        /// Parts of the last balance lookup, held as two-decimal strings. GETCRADVBAL and
        /// GETDRADVBAL both write them, so they always describe whichever ledger was looked up
        /// last.
        /// </summary>
        string opndramt = "0.00", opncramt = "0.00", tdramt = "0.00", tcramt = "0.00";
        /// <summary>
        /// ledgerrowindex stays -1 until Add finds a matching grid row. rowLEDGER is the index of
        /// the row Add has just appended.
        /// </summary>
        int rowLEDGER, rowSETT, settrowindex = -1, ledgerrowindex = -1;
        /// <summary>
        /// creditamount holds the last grid total computed by CALCULATEDEBITCREDITAMOUNT. It is a
        /// double, while the grid's amount cells hold decimals.
        /// </summary>
        private double settamount, debitamount, creditamount;

        /// <summary>
        /// dlac is set up first so its connection string exists when con is built. The controls are
        /// created after that, and no query runs until Load.
        /// </summary>
        public MULTIVOUCHERMULTILEDGERPAYMENT()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Runs once the form is shown with its owner set. It reads the session context from the
        /// owner, loads settings, fills the firm combo and both location suggestion lists, sizes
        /// the lookup grids and bounds the date picker. Any failure shows its message and leaves
        /// the later steps undone.
        /// </summary>
        private void MULTIVOUCHERMULTILEDGER_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner must be the LOGIN form. If it is not, the cast throws and the catch
                // below shows the error, so session, organization and buid stay unset for every
                // later query and insert.
                LOGIN professional = (LOGIN)this.Owner;
                date = professional.label9.Text;
                userlevel = professional.lbluserlevel.Text;
                // organization is the owner's title after the first "->": a title of "MAIN->ACME"
                // gives "ACME". With no "->", IndexOf returns -1, so Substring(1) keeps all but
                // the first character.
                organization = professional.Text.Substring(professional.Text.IndexOf("->") + 2);
                session = professional.label13.Text;
                buid = professional.lbluid.Text;
                mname = Environment.MachineName;
                this.Text = "MULTIPLE VOUCHER - MULTI LEDGER PAYMENT" + "->" + organization;
                //==============READING SETTING FROM INI FILE==============
                IniFile ini = new IniFile("C:\\LMSREPORTS\\SETTING.ini");
                // The five SP settings replace the defaults the fields were declared with.
                arreceiptformat = ini.IniReadValue("SP", "ARFORMAT");
                arreceiptdatenb = ini.IniReadValue("SP", "ARRECEIPTDATENB");
                arreceiptdatetop = ini.IniReadValue("SP", "ARRECEIPTDATETOP");
                checkaronesettmode = ini.IniReadValue("SP", "CHECKARONESETTMODE");
                cmparsettamt = ini.IniReadValue("SP", "CMPARSETTAMT");
                // The combo is bound and its selection cleared before the default firm is written
                // into its text below. Run in the other order, the SelectedIndex = -1 inside
                // BINDCOMPANY would blank the chosen firm.
                BINDCOMPANY();
                //select FIRST COMP NAME==============
                string sqlstr0 = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(sqlstr0, con);
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ORGANIZATION");
                // Only the first organization row with User_Level 'T' is used. With none, the
                // combo stays blank until the user picks a firm.
                if (ds.Tables["PCSNP_ORGANIZATION"].Rows.Count > 0)
                {
                    cmbFIRM.Text = ds.Tables["PCSNP_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                //=====================
                BINDDRLOCATION();
                BINDCRLOCATION();
                txtTOTALCREDIT.Text = "0.00";
                // Column 6 is AMOUNT. Its cells are right-aligned in the designer, and this aligns
                // its header to match.
                dgvLEDGERINFO.Columns[6].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                //=====================
                dgvCrLedgerList.Size = new Size(984, 327);
                dgvCrLedgerList.Location = new Point(129, 84);
                dgvDrLedgerList.Size = new Size(984, 301);
                dgvDrLedgerList.Location = new Point(129, 201);
                //==================SSN START END DATE==================
                string[] dttt = SsnStartEndDate.SsnStartEndDateReturns(session, organization, "N", "N");
                // Elements 0 and 1 are the session start and end, and elements 2 and 3 say whether
                // each one should bound the picker. Only "Y" applies a bound.
                if (dttt[2].Equals("Y"))
                {
                    datePAYMENT.MinDate = Convert.ToDateTime(dttt[0]);
                }
                if (dttt[3].Equals("Y"))
                {
                    datePAYMENT.MaxDate = Convert.ToDateTime(dttt[1]);
                }
                //=====================
                this.ActiveControl = cmbFIRM;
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
                // Adapter Fill closes the connection again after opening it, so this Close only
                // matters when an earlier step opened con itself. Calling Close on a closed
                // connection does nothing.
                con.Close();
            }
        }

        //COMPANY
        private void BINDCOMPANY()
        {
            // Binds the combo to every name in PCSNP_FIRM, then clears the selection so no firm is
            // chosen until Load or the user sets one. With no rows, the combo gets no data source
            // and stays empty.
            try
            {
                string sqlstr = "select Organization_Name from PCSNP_FIRM";
                da = new SqlDataAdapter(sqlstr, con);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "PCSNP_FIRM");
                if (dsCMPINFO.Tables["PCSNP_FIRM"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsCMPINFO.Tables["PCSNP_FIRM"];
                    cmbFIRM.DisplayMember = "Organization_Name";
                    cmbFIRM.SelectedIndex = -1;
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

        //DR LOCATION
        private void BINDDRLOCATION()
        {
            try
            {
                // A new collection is built on each call, so reloading replaces the suggestions
                // instead of appending to them.
                AutoCompleteStringCollection coll = new AutoCompleteStringCollection();
                string sqlstr = "select Location from PCSNP_LOCATION order by Location";
                da = new SqlDataAdapter(sqlstr, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    coll.Add(dt.Rows[i][0].ToString());
                }
                // Suggest with a custom source offers matching names while the user types but
                // still accepts any text, so a location need not exist in PCSNP_LOCATION.
                txtDRLOCATION.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtDRLOCATION.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtDRLOCATION.AutoCompleteCustomSource = coll;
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

        //CR LOCATION
        private void BINDCRLOCATION()
        {
            try
            {
                // Same query and suggestion setup as the debit location box, applied to the credit
                // location box. The two boxes get separate collections filled from the same table.
                AutoCompleteStringCollection coll = new AutoCompleteStringCollection();
                string sqlstr = "select Location from PCSNP_LOCATION order by Location";
                da = new SqlDataAdapter(sqlstr, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    coll.Add(dt.Rows[i][0].ToString());
                }
                txtCRLOCATION.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtCRLOCATION.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtCRLOCATION.AutoCompleteCustomSource = coll;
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

        private string DRLEDGEREXIST()
        {
            // Asks SP_LEDGER_EXIST whether the debit ledger ID exists and returns its @result
            // text. Callers treat only the exact text "Does Not Exist" as missing, so any other
            // output counts as a known ledger. Both catches return that same text, so a database
            // error also shows up as an unknown ledger.
            try
            {
                cmd = new SqlCommand("SP_LEDGER_EXIST", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "1");
                cmd.Parameters.AddWithValue("@LedgerId", txtDRLEDGERID.Text.Trim());
                cmd.Parameters.Add("@result", SqlDbType.VarChar, 50);
                cmd.Parameters["@result"].Direction = ParameterDirection.Output;
                // Opened explicitly because ExecuteNonQuery, unlike an adapter Fill, does not open
                // the connection itself. The output parameter is read after Close, because it is
                // already filled once the command completes.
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

        private void btnADDLEDGER_Click(object sender, EventArgs e)
        {
            // Checks run in order: ID filled, ID known to SP_LEDGER_EXIST, then an amount that is
            // more than a lone dot. The first failing check shows a tooltip, focuses its field and
            // adds nothing.
            if (string.IsNullOrEmpty(txtDRLEDGERID.Text.Trim()))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("LEDGER NAME SHOULDN'T EMPTY", txtDRLEDGERID);
                txtDRLEDGERID.Focus();
            }
            else if (DRLEDGEREXIST().Equals("Does Not Exist"))
            {
                toolTip.ToolTipTitle = "WRONG INPUT";
                toolTip.Show("LEDGER DOESN'T EXIST", txtDRLEDGERID);
                // An unknown ID also unbinds and hides the debit lookup list so it does not cover
                // the form. The ID text is selected so the next keystroke replaces it.
                dgvDrLedgerList.DataSource = null;
                dgvDrLedgerList.Visible = false;
                txtDRLEDGERID.Focus();
                txtDRLEDGERID.Select(0, txtDRLEDGERID.Text.Trim().ToString().Length);
            }
            else if (string.IsNullOrEmpty(txtDEBITAMOUNT.Text.Trim()) || txtDEBITAMOUNT.Text.Trim().Equals("."))
            {
                toolTip.ToolTipTitle = "EMPTY";
                toolTip.Show("AMOUNT SHOULDN'T EMPTY", txtDEBITAMOUNT);
                txtDEBITAMOUNT.Focus();
            }
            else
            {
                //=================
                ledgerrowindex = -1; // Reset the search variable               
                foreach (DataGridViewRow row in dgvLEDGERINFO.Rows)
                {
                    // Column layout of dgvLEDGERINFO: 0 is the remove icon, 1 the hidden payment
                    // ID (not filled here), 2 the date, 3 the ledger ID, 4 the name, 5 the
                    // location, 6 the amount and 7 the remark. Save, the total and the remove
                    // click all read these same indexes.
                    if (row.Cells[2].FormattedValue.ToString().Equals(datePAYMENT.Text.Trim()) &&
                        row.Cells[3].FormattedValue.ToString().Equals(txtDRLEDGERID.Text.Trim()) &&
                        row.Cells[5].FormattedValue.ToString().Equals(txtDRLOCATION.Text.Trim()) &&
                        row.Cells[7].FormattedValue.ToString().Equals(txtREMARK.Text.Trim()))
                    {
                        ledgerrowindex = row.Index;
                    }
                }
                if (ledgerrowindex != -1) // Check if row was found
                {
                    // The date is stored as the picker's text in its dd-MM-yyyy custom format.
                    // Save parses it back with exactly that format, so the designer format and the
                    // parse must stay in step.
                    dgvLEDGERINFO[2, ledgerrowindex].Value = datePAYMENT.Text;
                    dgvLEDGERINFO[3, ledgerrowindex].Value = txtDRLEDGERID.Text.Trim();
                    dgvLEDGERINFO[4, ledgerrowindex].Value = txtDRLEDGERNAME.Text.Trim();
                    dgvLEDGERINFO[5, ledgerrowindex].Value = txtDRLOCATION.Text.Trim();
                    // The amount is stored as a decimal, not text. The zero branch cannot be
                    // reached here, because the checks above already refused an empty amount.
                    dgvLEDGERINFO[6, ledgerrowindex].Value = !string.IsNullOrEmpty(txtDEBITAMOUNT.Text.Trim()) ? Convert.ToDecimal(txtDEBITAMOUNT.Text.Trim()) : 0;
                    dgvLEDGERINFO[7, ledgerrowindex].Value = txtREMARK.Text.Trim();
                    CALCULATEDEBITCREDITAMOUNT();
                }
                else
                {
                    // User-added rows are off, so Rows.Add appends at the end and Count - 1 is the
                    // new row's index.
                    dgvLEDGERINFO.Rows.Add();
                    rowLEDGER = dgvLEDGERINFO.Rows.Count - 1;
                    dgvLEDGERINFO[2, rowLEDGER].Value = datePAYMENT.Text;
                    dgvLEDGERINFO[3, rowLEDGER].Value = txtDRLEDGERID.Text.Trim();
                    dgvLEDGERINFO[4, rowLEDGER].Value = txtDRLEDGERNAME.Text.Trim();
                    dgvLEDGERINFO[5, rowLEDGER].Value = txtDRLOCATION.Text.Trim();
                    dgvLEDGERINFO[6, rowLEDGER].Value = !string.IsNullOrEmpty(txtDEBITAMOUNT.Text.Trim()) ? Convert.ToDecimal(txtDEBITAMOUNT.Text.Trim()) : 0;
                    dgvLEDGERINFO[7, rowLEDGER].Value = txtREMARK.Text.Trim();
                    CALCULATEDEBITCREDITAMOUNT();
                }
                // Clearing the entry fields and focusing the date starts the next debit row. The
                // paying ledger fields at the top stay set for the whole voucher, and label12 goes
                // back to its zero text.
                txtDRLEDGERID.Text = "";
                txtDRLEDGERNAME.Text = "";
                txtDRLOCATION.Text = "";
                txtDEBITAMOUNT.Text = "";
                txtREMARK.Text = "";
                label12.Text = "0.00 Cr.";
                datePAYMENT.Focus();
            }
        }

        private void CALCULATEDEBITCREDITAMOUNT()
        {
            // Sums column 6 of every grid row and shows the total in parentheses: rows of 250 and
            // 100.50 show "(350.50)", and an empty grid shows "(0.00)". Values are read back
            // through FormattedValue and parsed with the current culture. A parse error is
            // swallowed, leaving the box at its previous text.
            try
            {
                //CREDIT AMOUNT=====================================
                creditamount = 0;
                for (int i = 0; i < dgvLEDGERINFO.Rows.Count; i++)
                {
                    creditamount += !string.IsNullOrEmpty(dgvLEDGERINFO.Rows[i].Cells[6].FormattedValue.ToString()) ? Convert.ToDouble(dgvLEDGERINFO.Rows[i].Cells[6].FormattedValue.ToString()) : 0;
                }
                txtTOTALCREDIT.Text = "(" + creditamount.ToString("0.00") + ")";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Asks GETCURRPAYMENTSERIES for the next payment number for this session, sub-firm (combo
        /// text) and firm, inside the save's transaction on the open connection, so a save that
        /// fails also gives its numbers back. paymentno is cleared first, so after a failed call
        /// it is empty.
        /// </summary>
        private void GETCURRPAYMENTSERIESBIND(SqlTransaction tran)
        {
            try
            {
                paymentno = "";
                // The command must carry tran, because SqlClient refuses a command that is not
                // enlisted in the open transaction on its connection.
                cmd = new SqlCommand("GETCURRPAYMENTSERIES", con, tran);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Transaction_Description", "Payment");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", organization);
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();
                paymentno = cmd.Parameters["@CurrNo"].Value.ToString();
            }
            catch (SqlException ex)
            {
                // Errors are shown here and not rethrown, so the caller only sees an empty
                // paymentno and then also reports the series as not found.
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private string CRLEDGEREXIST()
        {
            // Same check as DRLEDGEREXIST, applied to the paying ledger ID at the top. Save relies
            // on this method also mapping any error to "Does Not Exist".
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

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // The paying ledger comes from the top fields and is the same on every row, while the
            // date, debit ledger, location, amount and remark come from each grid row. After a
            // commit the form is reset. On any failure a message is shown and the grid stays
            // filled for another try.
            try
            {
                // Checks run in order: paying ledger ID filled, paying ledger known, then at least
                // one grid row. Nothing is written until all three pass.
                if (string.IsNullOrEmpty(txtCRLEDGERID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("PAYMENT LEDGER SHOULDN'T EMPTY", txtCRLEDGERID);
                    txtCRLEDGERID.Focus();
                }
                else if (CRLEDGEREXIST().Equals("Does Not Exist"))
                {
                    toolTip.ToolTipTitle = "WRONG INPUT";
                    toolTip.Show("LEDGER DOESN'T EXIST", txtCRLEDGERID);
                    dgvCrLedgerList.DataSource = null;
                    dgvCrLedgerList.Visible = false;
                    txtCRLEDGERID.Focus();
                    txtCRLEDGERID.Select(0, txtCRLEDGERID.Text.Trim().ToString().Length);
                }
                else if (dgvLEDGERINFO.Rows.Count <= 0)
                {
                    MessageBox.Show("LEDGER INFO SHOULDN'T EMPTY");
                    txtDRLEDGERID.Focus();
                }
                else
                {
                    //DATA INSERIONTO DATABASE--------------------
                    // One transaction holds every row and its number: a failure on any row leaves
                    // none stored, since closing the connection in finally rolls it back.
                    con.Open();
                    SqlTransaction tran = con.BeginTransaction();
                    for (int i = 0; i < dgvLEDGERINFO.Rows.Count; i++)
                    {
                        // Each grid row gets its own number from the series procedure, so one save
                        // writes as many numbered payment entries as there are rows.
                        GETCURRPAYMENTSERIESBIND(tran);
                        // An empty number stops the save at this row. The rows of earlier passes
                        // are rolled back, and the grid is not reset, because the return skips
                        // GETRESET.
                        if (!string.IsNullOrEmpty(paymentno))
                        {
                            string sqlstr1 = "insert into PCSNP_MISCELLANEOUSENTRY" +
                            "(LedgerEntryNo,LedgerType,CrLedgerId,CrLedgerName,CrLocation,LedgerEntryDate,DrLedgerId,DrLedgerName,DrLocation," +
                            "LedgerAmount,LedgerDebitAmount,LedgerCreditAmount,LedgerRemark,LedgerEntryType,Status,Uid,Session,SubFirm,Firm)" +
                            "values" +
                            "(@LedgerEntryNo,@LedgerType,@CrLedgerId,@CrLedgerName,@CrLocation,@LedgerEntryDate,@DrLedgerId,@DrLedgerName,@DrLocation," +
                            "@LedgerAmount,@LedgerDebitAmount,@LedgerCreditAmount,@LedgerRemark,@LedgerEntryType,@Status,@Uid,@Session,@SubFirm,@Firm)";
                            cmd = new SqlCommand(sqlstr1, con, tran);
                            cmd.Parameters.AddWithValue("@LedgerEntryNo", paymentno);
                            cmd.Parameters.AddWithValue("@LedgerType", "");
                            cmd.Parameters.AddWithValue("@CrLedgerId", txtCRLEDGERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@CrLedgerName", txtCRLEDGERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@CrLocation", txtCRLOCATION.Text.Trim());
                            // ParseExact with dd-MM-yyyy reads back the picker text stored by Add.
                            // A cell in any other format throws FormatException, which the catch
                            // below reports before finally closes the connection.
                            cmd.Parameters.AddWithValue("@LedgerEntryDate", DateTime.ParseExact(dgvLEDGERINFO.Rows[i].Cells[2].FormattedValue.ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture));
                            cmd.Parameters.AddWithValue("@DrLedgerId", dgvLEDGERINFO.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@DrLedgerName", dgvLEDGERINFO.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@DrLocation", dgvLEDGERINFO.Rows[i].Cells[5].FormattedValue.ToString());
                            // The row amount goes into both LedgerAmount and LedgerCreditAmount,
                            // with LedgerDebitAmount set to 0. The balance lookups sum
                            // LedgerAmount, so this row raises the paying ledger's credit total
                            // through CrLedgerId and the row ledger's debit total through
                            // DrLedgerId.
                            cmd.Parameters.AddWithValue("@LedgerAmount", !string.IsNullOrEmpty(dgvLEDGERINFO.Rows[i].Cells[6].FormattedValue.ToString()) ? Convert.ToDecimal(dgvLEDGERINFO.Rows[i].Cells[6].FormattedValue.ToString()) : 0);
                            cmd.Parameters.AddWithValue("@LedgerDebitAmount", 0);
                            cmd.Parameters.AddWithValue("@LedgerCreditAmount", !string.IsNullOrEmpty(dgvLEDGERINFO.Rows[i].Cells[6].FormattedValue.ToString()) ? Convert.ToDecimal(dgvLEDGERINFO.Rows[i].Cells[6].FormattedValue.ToString()) : 0);
                            cmd.Parameters.AddWithValue("@LedgerRemark", dgvLEDGERINFO.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@LedgerEntryType", "PAYMENT");
                            // Status "C" rows count toward both balances, because the balance
                            // queries exclude only status "D".
                            cmd.Parameters.AddWithValue("@Status", "C");
                            cmd.Parameters.AddWithValue("@Uid", buid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            MessageBox.Show("OOPS!! PAYMENT SERIES NOT FOUND");
                            return;
                        }
                    }
                    // Commit comes before the success message, so the message appears only once
                    // every row is stored.
                    tran.Commit();
                    con.Close();
                    //=======================
                    MessageBox.Show("MULTIPLE PAYMENT VOUCHER SAVED SUCCESSFULLY");
                    // The reset recomputes both balance labels, which now include the rows just
                    // saved.
                    GETRESET();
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

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
        /// <summary>
        /// Returns the form to an empty voucher: it clears the entry grid, unbinds and hides both
        /// lookups, and blanks every field. The balance calls run after the ID boxes are cleared,
        /// so they query with empty IDs and overwrite the texts just set on label7 and label12. The
        /// total then shows "(0.00)" for the empty grid, and the firm combo keeps its choice.
        /// </summary>
        private void GETRESET()
        {
            // Rows.Clear is only allowed on an unbound grid, so any DataSource is dropped first.
            dgvLEDGERINFO.DataSource = null;
            dgvLEDGERINFO.Rows.Clear();
            dgvDrLedgerList.DataSource = null;
            dgvDrLedgerList.Visible = false;
            dgvCrLedgerList.DataSource = null;
            dgvCrLedgerList.Visible = false;
            txtCRLEDGERID.Text = "";
            txtCRLEDGERNAME.Text = "";
            txtCRLOCATION.Text = "";
            txtDRLEDGERID.Text = "";
            txtDRLEDGERNAME.Text = "";
            txtDRLOCATION.Text = "";
            txtDEBITAMOUNT.Text = "";
            txtREMARK.Text = "";
            txtTOTALCREDIT.Text = "";
            label7.Text = "0.00 Dr.";
            label12.Text = "0.00 Cr.";
            GETDRADVBAL();
            GETCRADVBAL();
            obuid = "";
            CALCULATEDEBITCREDITAMOUNT();
            cmbFIRM.Focus();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // OK closes the form. Cancel keeps it open along with any unsaved grid rows.
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            // Toolbar close, with the same confirmation and outcome as the CLOSE button.
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void MULTIVOUCHERMULTILEDGER_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so this handler sees keys before the focused control does. While
            // either lookup list is visible it does nothing, leaving Enter and Escape to the
            // list's own handlers. Otherwise Enter moves to the next control and Escape asks to
            // close.
            if (!dgvCrLedgerList.Visible && !dgvDrLedgerList.Visible)
            {

                if (e.KeyCode == Keys.Return)
                {
                    // In the debit ID box, Enter on an empty ID jumps to Save, ending the debit
                    // rows. With an ID typed, Enter moves on like any other field.
                    if (txtDRLEDGERID.Focused)
                    {
                        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                        {
                            if (string.IsNullOrEmpty(txtDRLEDGERID.Text.Trim()))
                            {
                                btnSAVE.Focus();
                            }
                            else
                            {
                                // SuppressKeyPress stops the focused control from also receiving
                                // this Enter as a key press.
                                e.SuppressKeyPress = true;
                                // The arguments mean forward, tab stops only, include nested
                                // controls, and wrap around. From the last stop, focus returns to
                                // the first.
                                this.SelectNextControl((Control)this.ActiveControl, true, true, true, true);
                            }
                        }
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                        this.SelectNextControl((Control)this.ActiveControl, true, true, true, true);
                    }
                }
                // Escape only reaches this point while both lookup lists are hidden. With a list
                // open, Escape in that list returns to its ID box instead.
                if (e.KeyCode == Keys.Escape)
                {
                    if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        this.Close();
                    }
                }
                return;
            }
        }

        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            // Together with KeyPress swallowing every character, handling Delete here stops the
            // firm text from being typed over or erased, so the firm changes only through the
            // drop-down list.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is dropped, so the box's text cannot be edited by typing.
            e.Handled = true;
        }

        private void txtCRLEDGERID_KeyUp(object sender, KeyEventArgs e)
        {
            // Every key release with a non-empty ID reruns the search and rebinds the credit list.
            // Binding fires DataBindingComplete, which clears the selection, so row 0 is selected
            // afterwards to give Enter and Down a starting point. An empty box unbinds and hides
            // the list.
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
                return;
            }
        }

        private DataTable PopulateCrLedgerDataGridView()
        {
            // Runs SP_LEDGERKEYUP with action LEDGER and the typed text as the search term and
            // returns the rows. A SQL error or an empty box returns null, which binds as an empty
            // list. Cells 0, 1 and 4 of each row are read as ID, name and location.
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
            // Hides any validation tooltip from this box as soon as the user types in it.
            toolTip.Hide(txtCRLEDGERID);
        }

        private void txtCRLEDGERID_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the list and advances its selection one row, so after KeyUp
            // selected row 0, the first Down lands on row 1. At the last row nothing moves.
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvCrLedgerList;
                if (dgvCrLedgerList.RowCount > 0 && dgvCrLedgerList.SelectedRows.Count > 0)
                {
                    int dgvMasterRowcount = dgvCrLedgerList.Rows.Count;
                    int selecteddgvMasterindex = dgvCrLedgerList.SelectedCells[0].OwningRow.Index;
                    if (selecteddgvMasterindex == dgvMasterRowcount - 1)
                    {
                        return;
                    }
                    dgvCrLedgerList.ClearSelection();
                    dgvCrLedgerList.Rows[selecteddgvMasterindex + 1].Selected = true;
                    dgvCrLedgerList.CurrentCell = dgvCrLedgerList.Rows[selecteddgvMasterindex + 1].Cells[0];
                }
            }
            // Enter in the box takes row 0, the top search result, whatever row is selected.
            // Because the form's own Enter handling is skipped while the list is visible, this is
            // what runs.
            if (e.KeyCode == Keys.Return)
            {
                if (dgvCrLedgerList.Visible && dgvCrLedgerList.Rows.Count > 0)
                {
                    txtCRLEDGERID.Text = dgvCrLedgerList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtCRLEDGERNAME.Text = dgvCrLedgerList.Rows[0].Cells[1].FormattedValue.ToString();
                    txtCRLOCATION.Text = dgvCrLedgerList.Rows[0].Cells[4].FormattedValue.ToString();
                    dgvCrLedgerList.Focus();
                    dgvCrLedgerList.Visible = false;
                    // Moving focus out of the ID box fires its Leave, which refreshes the balance
                    // for the ID just filled in.
                    txtCRLOCATION.Focus();
                }
            }
        }

        private void txtCRLEDGERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab leaves the box backwards. The list is hidden first so it does not stay
            // open over the form and keep the form's Enter and Escape handling switched off.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvCrLedgerList.Visible = false;
            }
        }

        private void txtCRLEDGERID_Leave(object sender, EventArgs e)
        {
            // Leaving with an empty ID also clears the name. The balance is refreshed either way,
            // for whatever ID is in the box.
            if (string.IsNullOrEmpty(txtCRLEDGERID.Text.Trim()))
            {
                txtCRLEDGERNAME.Text = "";
            }
            GETCRADVBAL();
        }

        /// <summary>
        /// Writes the paying ledger's running balance to label7. One side is the opening credit
        /// plus all non-deleted entries with this ledger as CrLedgerId; the other is the opening
        /// debit plus entries with it as DrLedgerId, all within this session and firm. For example,
        /// opening credit 100, credits 50, opening debit 0 and debits 200 give 150 against 200,
        /// shown as "50.00 Dr.".
        /// </summary>
        private void GETCRADVBAL()
        {
            try
            {
                // The two entry sums are reset first, so a failed query leaves them at zero
                // instead of at another ledger's values.
                tdramt = "0.00";
                tcramt = "0.00";
                //==============
                string sqlstr = "select OpnType,OpnDebit,OpnCredit from PCSNP_POPNBAL where OpnPCode=@OpnPCode and OpnActive=@OpnActive and " +
                    "OpnSession=@OpnSession and OpnFirm=@OpnFirm";
                da = new SqlDataAdapter(sqlstr, con);
                da.SelectCommand.Parameters.AddWithValue("@OpnPCode", txtCRLEDGERID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@OpnActive", "Active");
                da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                da.SelectCommand.Parameters.AddWithValue("@OpnFirm", organization);
                dsOPNBAL = new DataSet();
                da.Fill(dsOPNBAL, "PCSNP_POPNBAL");
                // Only the first active opening row is read. With none, both openings are zero and
                // pvtype falls back to "Creditor". A NULL column turns into an empty string
                // through ToString and counts as zero.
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
                //=================
                string sqlstr1 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as DRAMT from PCSNP_MISCELLANEOUSENTRY where " +
                    "DrLedgerId=@DrLedgerId and Status<>@Status and " +
                    "Session=@Session and Firm=@Firm";
                // The SQL wraps the sum in ISNULL, so a ledger with no entries still yields one
                // row of 0 rather than NULL.
                da = new SqlDataAdapter(sqlstr1, con);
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
                //=================
                string sqlstr2 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as CRAMT from PCSNP_MISCELLANEOUSENTRY where " +
                    "CrLedgerId=@CrLedgerId and Status<>@Status and " +
                    "Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(sqlstr2, con);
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
                //=================================
                if ((Convert.ToDouble(tcramt) + Convert.ToDouble(opncramt)) >= (Convert.ToDouble(tdramt) + Convert.ToDouble(opndramt)))
                {
                    label7.Text = ((Convert.ToDouble(tcramt) + Convert.ToDouble(opncramt)) - (Convert.ToDouble(tdramt) + Convert.ToDouble(opndramt))).ToString("0.00") + " Cr.";
                }
                else
                {
                    label7.Text = ((Convert.ToDouble(tdramt) + Convert.ToDouble(opndramt)) - (Convert.ToDouble(tcramt) + Convert.ToDouble(opncramt))).ToString("0.00") + " Dr.";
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

        private void dgvCrLedgerList_KeyDown(object sender, KeyEventArgs e)
        {
            // Runs while the credit list has focus: Up and Down move the selection, Enter copies
            // the current row into the top fields, and Escape returns to the ID box with the list
            // still open.
            if (e.KeyCode == Keys.Up)
            {
                moveCrLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveCrLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvCrLedgerList.Rows.Count > 0)
                {
                    // Unlike Enter in the ID box, which always takes row 0, this reads the row of
                    // CurrentCell. Cells 0, 1 and 4 give ID, name and location.
                    txtCRLEDGERID.Text = dgvCrLedgerList.Rows[dgvCrLedgerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtCRLEDGERNAME.Text = dgvCrLedgerList.Rows[dgvCrLedgerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    txtCRLOCATION.Text = dgvCrLedgerList.Rows[dgvCrLedgerList.CurrentCell.RowIndex].Cells[4].FormattedValue.ToString();
                    dgvCrLedgerList.Visible = false;
                    // The balance is refreshed directly here, because focus moves from the list to
                    // the location box without passing through the ID box's Leave.
                    GETCRADVBAL();
                    txtCRLOCATION.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Only focus moves back to the ID box; the list stays visible, so the form's Enter
                // and Escape handling stays off until the list is hidden.
                txtCRLEDGERID.Select(0, txtCRLEDGERID.Text.Trim().Length);
                txtCRLEDGERID.Focus();
            }
        }

        private void moveCrLedgerUp()
        {
            // Moves the selection up one row, stopping at row 0. Only Selected changes here, not
            // CurrentCell, and any error is swallowed.
            try
            {
                if (dgvCrLedgerList.RowCount > 0 && dgvCrLedgerList.SelectedRows.Count > 0)
                {
                    int dgvMasterRowcount = dgvCrLedgerList.Rows.Count;
                    int selecteddgvMasterindex = dgvCrLedgerList.SelectedCells[0].OwningRow.Index;
                    if (selecteddgvMasterindex == 0)
                    {
                        return;
                    }
                    dgvCrLedgerList.ClearSelection();
                    dgvCrLedgerList.Rows[selecteddgvMasterindex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void moveCrLedgerDown()
        {
            // Moves the selection down one row, stopping at the last row. As in the up move, only
            // Selected changes.
            try
            {
                if (dgvCrLedgerList.RowCount > 0 && dgvCrLedgerList.SelectedRows.Count > 0)
                {
                    int dgvMasterRowcount = dgvCrLedgerList.Rows.Count;
                    int selecteddgvMasterindex = dgvCrLedgerList.SelectedCells[0].OwningRow.Index;
                    if (selecteddgvMasterindex == dgvMasterRowcount - 1)
                    {
                        return;
                    }
                    dgvCrLedgerList.ClearSelection();
                    dgvCrLedgerList.Rows[selecteddgvMasterindex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void dgvCrLedgerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clearing the selection on every rebind means no row is selected until KeyUp picks
            // row 0. With an empty result nothing is selected, so Down and the move methods do
            // nothing, since each needs a selected row.
            dgvCrLedgerList.ClearSelection();
        }
        private void txtDRLEDGERID_KeyUp(object sender, KeyEventArgs e)
        {
            // Mirror of the credit KeyUp for the debit ID box: each key release reruns the search,
            // rebinds the debit list and selects its first row.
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
                return;
            }
        }

        private DataTable PopulateDrLedgerDataGridView()
        {
            // Same SP_LEDGERKEYUP search as the credit lookup, using the debit ID text. It returns
            // null on a SQL error or an empty box.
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
            // Hides any validation tooltip shown by Add for this box once the user types.
            toolTip.Hide(txtDRLEDGERID);
        }

        private void txtDRLEDGERID_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the debit list and advances the selection one row, stopping at
            // the last row.
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvDrLedgerList;
                if (dgvDrLedgerList.RowCount > 0 && dgvDrLedgerList.SelectedRows.Count > 0)
                {
                    int dgvMasterRowcount = dgvDrLedgerList.Rows.Count;
                    int selecteddgvMasterindex = dgvDrLedgerList.SelectedCells[0].OwningRow.Index;
                    if (selecteddgvMasterindex == dgvMasterRowcount - 1)
                    {
                        return;
                    }
                    dgvDrLedgerList.ClearSelection();
                    dgvDrLedgerList.Rows[selecteddgvMasterindex + 1].Selected = true;
                    dgvDrLedgerList.CurrentCell = dgvDrLedgerList.Rows[selecteddgvMasterindex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                // Enter takes row 0 of the debit list as ID, name and location. Moving focus to
                // the location box then fires this box's Leave, which refreshes label12.
                if (dgvDrLedgerList.Visible && dgvDrLedgerList.Rows.Count > 0)
                {
                    txtDRLEDGERID.Text = dgvDrLedgerList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtDRLEDGERNAME.Text = dgvDrLedgerList.Rows[0].Cells[1].FormattedValue.ToString();
                    txtDRLOCATION.Text = dgvDrLedgerList.Rows[0].Cells[4].FormattedValue.ToString();
                    dgvDrLedgerList.Focus();
                    dgvDrLedgerList.Visible = false;
                    txtDRLOCATION.Focus();
                }
            }
        }

        private void txtDRLEDGERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab hides the debit list so the form's key handling comes back on as focus
            // moves backwards.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                dgvDrLedgerList.Visible = false;
            }
        }

        private void txtDRLEDGERID_Leave(object sender, EventArgs e)
        {
            // An empty ID clears the name. The debit balance is refreshed either way.
            if (string.IsNullOrEmpty(txtDRLEDGERID.Text.Trim()))
            {
                txtDRLEDGERNAME.Text = "";
            }
            GETDRADVBAL();
        }

        /// <summary>
        /// Same balance as GETCRADVBAL, computed for the debit ID box and shown in label12. Both
        /// methods write the shared fields tdramt, tcramt, opndramt, opncramt and pvtype, so after
        /// a call they hold whichever ledger was looked up last.
        /// </summary>
        private void GETDRADVBAL()
        {
            try
            {
                tdramt = "0.00";
                tcramt = "0.00";
                //==============
                string sqlstr = "select OpnType,OpnDebit,OpnCredit from PCSNP_POPNBAL where OpnPCode=@OpnPCode and OpnActive=@OpnActive and " +
                    "OpnSession=@OpnSession and OpnFirm=@OpnFirm";
                da = new SqlDataAdapter(sqlstr, con);
                da.SelectCommand.Parameters.AddWithValue("@OpnPCode", txtDRLEDGERID.Text.Trim());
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
                //=================
                string sqlstr1 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as DRAMT from PCSNP_MISCELLANEOUSENTRY where " +
                    "DrLedgerId=@DrLedgerId and Status<>@Status and " +
                    "Session=@Session and Firm=@Firm";
                // The sums cover every non-deleted entry for this ledger in this session and firm,
                // not just payments, and the rows saved from this form are included once
                // committed.
                da = new SqlDataAdapter(sqlstr1, con);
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
                //=================
                string sqlstr2 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as CRAMT from PCSNP_MISCELLANEOUSENTRY where " +
                    "CrLedgerId=@CrLedgerId and Status<>@Status and " +
                    "Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(sqlstr2, con);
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
                //=================================
                if ((Convert.ToDouble(tcramt) + Convert.ToDouble(opncramt)) >= (Convert.ToDouble(tdramt) + Convert.ToDouble(opndramt)))
                {
                    label12.Text = ((Convert.ToDouble(tcramt) + Convert.ToDouble(opncramt)) - (Convert.ToDouble(tdramt) + Convert.ToDouble(opndramt))).ToString("0.00") + " Cr.";
                }
                else
                {
                    label12.Text = ((Convert.ToDouble(tdramt) + Convert.ToDouble(opndramt)) - (Convert.ToDouble(tcramt) + Convert.ToDouble(opncramt))).ToString("0.00") + " Dr.";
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

        private void dgvDrLedgerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // As on the credit list, no row is selected after a rebind until KeyUp picks row 0.
            dgvDrLedgerList.ClearSelection();
        }

        private void dgvDrLedgerList_KeyDown(object sender, KeyEventArgs e)
        {
            // Mirror of the credit list's key handling: Enter fills the debit fields from the
            // current row and refreshes label12, and Escape returns to the debit ID box.
            if (e.KeyCode == Keys.Up)
            {
                moveDrLedgerUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveDrLedgerDown();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (dgvDrLedgerList.Rows.Count > 0)
                {
                    // This reads the row of CurrentCell, while Enter in the ID box always takes
                    // row 0.
                    txtDRLEDGERID.Text = dgvDrLedgerList.Rows[dgvDrLedgerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtDRLEDGERNAME.Text = dgvDrLedgerList.Rows[dgvDrLedgerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    txtDRLOCATION.Text = dgvDrLedgerList.Rows[dgvDrLedgerList.CurrentCell.RowIndex].Cells[4].FormattedValue.ToString();
                    dgvDrLedgerList.Visible = false;
                    // Refreshed here because focus leaves the list, not the ID box, so the box's
                    // Leave does not fire.
                    GETDRADVBAL();
                    txtDRLOCATION.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtDRLEDGERID.Select(0, txtDRLEDGERID.Text.Trim().Length);
                txtDRLEDGERID.Focus();
            }
        }

        private void moveDrLedgerUp()
        {
            // Moves the debit selection up one row, stopping at row 0. Only Selected changes here.
            try
            {
                if (dgvDrLedgerList.RowCount > 0 && dgvDrLedgerList.SelectedRows.Count > 0)
                {
                    int dgvMasterRowcount = dgvDrLedgerList.Rows.Count;
                    int selecteddgvMasterindex = dgvDrLedgerList.SelectedCells[0].OwningRow.Index;
                    if (selecteddgvMasterindex == 0)
                    {
                        return;
                    }
                    dgvDrLedgerList.ClearSelection();
                    dgvDrLedgerList.Rows[selecteddgvMasterindex - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void moveDrLedgerDown()
        {
            // Moves the debit selection down one row, stopping at the last row.
            try
            {
                if (dgvDrLedgerList.RowCount > 0 && dgvDrLedgerList.SelectedRows.Count > 0)
                {
                    int dgvMasterRowcount = dgvDrLedgerList.Rows.Count;
                    int selecteddgvMasterindex = dgvDrLedgerList.SelectedCells[0].OwningRow.Index;
                    if (selecteddgvMasterindex == dgvMasterRowcount - 1)
                    {
                        return;
                    }
                    dgvDrLedgerList.ClearSelection();
                    dgvDrLedgerList.Rows[selecteddgvMasterindex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        private void txtDEBITAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits, control keys such as Backspace, and a single dot. With "12.5"
            // already typed, a second "." is refused.
            toolTip.Hide(txtDEBITAMOUNT);
            if (e.KeyChar == '.')
            {
                if (txtDEBITAMOUNT.Text.Trim().Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
                {
                    e.Handled = true;
                }
            }
        }

        private void txtTOTALCREDIT_KeyDown(object sender, KeyEventArgs e)
        {
            // The total box is display-only. KeyPress below drops every typed character and Delete
            // is handled here, so only CALCULATEDEBITCREDITAMOUNT and GETRESET change its text.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtTOTALCREDIT_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void dgvLEDGERINFO_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the REMOVE icon in column 0 deletes that row and recomputes the total.
            // RowIndex -1 is the header row, so header clicks are ignored.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                dgvLEDGERINFO.Rows.RemoveAt(e.RowIndex);
                CALCULATEDEBITCREDITAMOUNT();
            }
        }

    }
}

/*
 * Saves a sale from this form to the database, either as a new entry or as an edit that replaces
 * the stored one. The save button handler first checks the reference number, the ledger id and the
 * item grid. It then opens the shared connection and runs every write inside one transaction:
 * per-row history inserts with a stock procedure call for each row, plus an optional ledger entry.
 * After a commit it clears the form for the next entry. Any exception is shown in a message box,
 * and the finally block closes the connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Speech.Synthesis;

namespace ElviRel
{
    public partial class SALEENTRY : Form
    {
        /// <summary>
        /// Chooses the path by rbtnNEW. When it is checked, rows are inserted. Otherwise the stored
        /// lines for this reference number are replaced and the ledger entry is updated, inserted
        /// or marked. Nothing is written until all three input checks pass.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // Both catch blocks only show the message. Any failure after con.Open is undone by the
            // close in finally, and the form keeps its input so the user can retry.
            try
            {
                // The checks run in order and only the first failure is reported. Because of the
                // Trim, a reference number made only of spaces counts as empty.
                if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    // The same toolTip is used for both field checks, so its title is set each
                    // time before Show places the message next to the failing text box.
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("INVOICE NO. SHOULDN'T EMPTY", this.txtREFERENCENO);
                    txtREFERENCENO.Focus();
                }
                else if (string.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("LEDGER ID SHOULDN'T EMPTY", this.txtSUPPLIERID);
                    txtSUPPLIERID.Focus();
                }
                else if (dgvITEM.Rows.Count <= 0)
                {
                    // This check does not touch the database, so the form stays as entered.
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A SALE");
                }
                else if (this.rbtnNEW.Checked)
                {
                    GETCURRREFRENCEBIND();
                    // One transaction holds the lines, their stock changes and the ledger entry:
                    // a failure on any of them leaves none stored, since closing the connection in
                    // finally rolls it back.
                    con.Open();
                    // Every command below passes this transaction. A command on this connection
                    // without it would fail while the transaction is open.
                    SqlTransaction tran = con.BeginTransaction();

                    #region
                    // Each grid row produces two commands in order: its history insert, then the
                    // stock procedure for that row. With 3 rows, 6 commands run before the ledger
                    // step.
                    for (int i = 0; i < dgvITEM.Rows.Count; i++)
                    {
                        string squery = "insert into PCSNP_TRIPHISTORY(TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_PType,TH_FPartyId,TH_FPartyName,TH_FLocation,TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)values(@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_PType,@TH_FPartyId,@TH_FPartyName,@TH_FLocation,@TH_SNO,@TH_VehicleNo,@TH_PARTICULAR,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_AMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                        // cmd is a form-level field. It is replaced by a new SqlCommand for every
                        // statement, so no parameters carry over from the previous one.
                        cmd = new SqlCommand(squery, con, tran);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        // ParseExact accepts only text in the exact dd-MM-yyyy shape. Any other
                        // shape throws FormatException on the first row, inside the transaction,
                        // and the generic catch shows it.
                        cmd.Parameters.AddWithValue("@TH_Date", DateTime.ParseExact(dateINVOICE.Text, "dd-MM-yyyy", CultureInfo.InvariantCulture));
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", DateTime.ParseExact(dateINVOICE.Text, "dd-MM-yyyy", CultureInfo.InvariantCulture));
                        // Formatting now as dd-MM-yyyy and parsing it back drops the time of day.
                        // A save at 14:30 stores today's date with time 00:00.
                        cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.ParseExact(DateTime.Now.ToString("dd-MM-yyyy"), "dd-MM-yyyy", CultureInfo.InvariantCulture));
                        // The reference number fills both TH_No and TH_InwardInvoiceNo, so the two
                        // columns hold the same value on every sale row.
                        cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                        // pvtype, buid, session and organization are form fields read at save
                        // time. The same values go to every row and to the ledger entry.
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        cmd.Parameters.AddWithValue("@TH_FPartyId", txtCRLEDGERID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FPartyName", txtCRLEDGERNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FLocation", cmbLocation.Text.Trim());
                        // Grid cells 1 to 21 map in order onto the per-line columns, and cell 0 is
                        // not read. Values are sent as their formatted display text, so any
                        // conversion to a column's type happens in SQL Server.
                        cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                        // TH_SHORTNAME is always stored as an empty string.
                        cmd.Parameters.AddWithValue("@TH_SHORTNAME", "");
                        cmd.Parameters.AddWithValue("@TH_MRP", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_RATE", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_DISCPER", dgvITEM.Rows[i].Cells[7].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_DISCAMT", dgvITEM.Rows[i].Cells[8].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", dgvITEM.Rows[i].Cells[9].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAXCODE", dgvITEM.Rows[i].Cells[10].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAXPER", dgvITEM.Rows[i].Cells[11].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvITEM.Rows[i].Cells[12].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvITEM.Rows[i].Cells[13].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAX", dgvITEM.Rows[i].Cells[14].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvITEM.Rows[i].Cells[15].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvITEM.Rows[i].Cells[16].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvITEM.Rows[i].Cells[17].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvITEM.Rows[i].Cells[18].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_CESSPER", dgvITEM.Rows[i].Cells[19].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_CESSAMT", dgvITEM.Rows[i].Cells[20].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TripType", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                        // Round-off, ledger flag, remark and sub-firm are header values. They are
                        // copied unchanged into every line row of the sale.
                        cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@TH_Uid", buid);
                        // The checkbox state is stored as a bit on each line, recording whether
                        // this save also posts a ledger entry.
                        cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                        cmd.Parameters.AddWithValue("@TH_Type", "SALE");
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();

                        // Runs after the row's history insert and inside the same transaction, so
                        // its change is committed or rolled back together with that row.
                        cmd = new SqlCommand("SP_MANAGESRQOH", con, tran);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@PARTICULARNAME", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                        // The quantity is passed as the cell's display text, the same value stored
                        // in TH_QUANTITY.
                        cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@PARTICULARTYPE", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                        cmd.ExecuteNonQuery();
                    }
                    // Posts at most one ledger entry per sale, not one per row, and only when the
                    // checkbox is ticked at save time.
                    if (chkISLEDGER.Checked == true)
                    {
                        // Credit goes to the ledger in txtCRLEDGERID and debit to the supplier id.
                        // LedgerType and CrLocation are always empty strings here.
                        string query = "insert into PCSNP_MISCELLANEOUSENTRY(LedgerEntryNo,LedgerEntryDate,LedgerType,CrLedgerId,CrLedgerName,CrLocation,DrLedgerId,DrLedgerName,DrLocation,LedgerAmount,LedgerDebitAmount,LedgerCreditAmount,LedgerRemark,LedgerEntryType,Status,Uid,Session,SubFirm,Firm)values(@LedgerEntryNo,@LedgerEntryDate,@LedgerType,@CrLedgerId,@CrLedgerName,@CrLocation,@DrLedgerId,@DrLedgerName,@DrLocation,@LedgerAmount,@LedgerDebitAmount,@LedgerCreditAmount,@LedgerRemark,@LedgerEntryType,@Status,@Uid,@Session,@SubFirm,@Firm)";
                        cmd = new SqlCommand(query, con, tran);
                        cmd.Parameters.AddWithValue("@LedgerEntryNo", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@LedgerEntryDate", DateTime.ParseExact(dateINVOICE.Text, "dd-MM-yyyy", CultureInfo.InvariantCulture));
                        cmd.Parameters.AddWithValue("@LedgerType", "");
                        cmd.Parameters.AddWithValue("@CrLedgerId", txtCRLEDGERID.Text.Trim());
                        cmd.Parameters.AddWithValue("@CrLedgerName", txtCRLEDGERNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@CrLocation", "");
                        cmd.Parameters.AddWithValue("@DrLedgerId", txtSUPPLIERID.Text.Trim());
                        // The debit ledger name comes from txtSUPPLIER, which the input checks do
                        // not test. It may be stored empty.
                        cmd.Parameters.AddWithValue("@DrLedgerName", txtSUPPLIER.Text.Trim());
                        cmd.Parameters.AddWithValue("@DrLocation", cmbLocation.Text.Trim());
                        // An empty gross amount posts 0. A non-empty value that is not a number in
                        // the current culture makes Convert.ToDecimal throw, and the lines and
                        // stock changes are rolled back with it.
                        cmd.Parameters.AddWithValue("@LedgerAmount", (!string.IsNullOrEmpty(txtGROSSAMOUNT.Text.Trim())) ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : 0);
                        // The debit amount is always 0 and the credit amount equals the gross. A
                        // gross of 1250.50 posts LedgerAmount 1250.50, LedgerCreditAmount 1250.50
                        // and LedgerDebitAmount 0.
                        cmd.Parameters.AddWithValue("@LedgerDebitAmount", 0);
                        cmd.Parameters.AddWithValue("@LedgerCreditAmount", (!string.IsNullOrEmpty(txtGROSSAMOUNT.Text.Trim())) ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : 0);
                        cmd.Parameters.AddWithValue("@LedgerRemark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@LedgerEntryType", "SALE");
                        cmd.Parameters.AddWithValue("@Status", "C");
                        cmd.Parameters.AddWithValue("@Uid", buid);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();
                    }
                    #endregion
                    // Commit is reached only when every insert and procedure call above succeeded.
                    tran.Commit();
                    con.Close();

                    // From here on the sale is committed. An exception during the reset below
                    // still shows in a message box, but nothing is rolled back.
                    MessageBox.Show("SALE ENTRY SAVED SUCCESSFULLY");
                    dgvPartyList.DataSource = null;
                    dgvPartyList.Visible = false;
                    dgvDrLedgerList.DataSource = null;
                    dgvDrLedgerList.Visible = false;
                    // The rows are cleared without first setting DataSource to null, unlike the
                    // edit path.
                    dgvITEM.Rows.Clear();
                    txtTOTQTY.Text = "";
                    txtTAXAMT.Text = "";
                    txtNONTAXAMT.Text = "";
                    txtSGST.Text = "";
                    txtCGST.Text = "";
                    txtIGST.Text = "";
                    txtROUNDOFF.Text = "";
                    txtGROSSAMOUNT.Text = "";
                    txtSUPPLIERID.Text = "";
                    txtCRLEDGERID.Text = "";
                    txtCRLEDGERNAME.Text = "";
                    // Resets the balance label text to its zero form.
                    label22.Text = "0.00 Dr.";
                    cmbLocation.Text = "";
                    txtREMARK.Text = "";
                    txtREFERENCENO.Text = "";
                    // statetype is reset before BINDTAX runs, so BINDTAX sees the reset value if
                    // it reads it.
                    statetype = "INTRA";
                    // The ledger option returns to ticked for the next entry, whatever it was for
                    // this one.
                    chkISLEDGER.Checked = true;
                    BINDTAX();
                    if (rbtnNEW.Checked == true)
                    {
                        // This branch was entered with rbtnNEW checked, so the call runs unless
                        // the radio state changed during the reset.
                        GETREFERENCEBIND();
                    }
                    // Focus returns to the firm selector so the next entry starts there.
                    cmbFIRM.Focus();
                }
                else
                {
                    // This procedure runs before the old lines are deleted, so it is called while
                    // the earlier lines for this reference number still exist. Keep it ahead of
                    // the delete. It is keyed by reference number, machine name, session, sub-firm
                    // and firm, not by grid rows. It, the delete, the new lines and the ledger
                    // entry share one transaction, so a failure on any of them leaves the sale as
                    // it was stored.
                    con.Open();
                    // Unlike the new path, GETCURRREFRENCEBIND is not called here, because the
                    // existing reference number in txtREFERENCENO is reused.
                    SqlTransaction tran = con.BeginTransaction();
                    cmd = new SqlCommand("SP_MANAGESRBMQOH", con, tran);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "1");
                    // The procedure gets the reference number as typed now. If it was changed
                    // since loading, the call applies to the new number.
                    cmd.Parameters.AddWithValue("@ReferenceNo", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@MachName", mname);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    cmd.ExecuteNonQuery();

                    // Removes every SALE line for this number in the current session, sub-firm and
                    // firm. The grid rows are then inserted fresh, so a sale that had 3 lines and
                    // now has 2 ends with exactly 2.
                    cmd = new SqlCommand("delete from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm", con, tran);
                    cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                    cmd.Parameters.AddWithValue("@TH_Type", "SALE");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);
                    // Rows of other TH_Type values with the same number are not deleted.
                    cmd.ExecuteNonQuery();

                    #region
                    for (int i = 0; i < dgvITEM.Rows.Count; i++)
                    {
                        // Identical to the new-path insert. TH_AddDate again takes today's date,
                        // so an edited sale carries the date of its last save.
                        string squery = "insert into PCSNP_TRIPHISTORY(TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_PType,TH_FPartyId,TH_FPartyName,TH_FLocation,TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)values(@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_PType,@TH_FPartyId,@TH_FPartyName,@TH_FLocation,@TH_SNO,@TH_VehicleNo,@TH_PARTICULAR,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_AMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                        cmd = new SqlCommand(squery, con, tran);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Date", DateTime.ParseExact(dateINVOICE.Text, "dd-MM-yyyy", CultureInfo.InvariantCulture));
                        cmd.Parameters.AddWithValue("@TH_ENTRYDATE", DateTime.ParseExact(dateINVOICE.Text, "dd-MM-yyyy", CultureInfo.InvariantCulture));
                        cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.ParseExact(DateTime.Now.ToString("dd-MM-yyyy"), "dd-MM-yyyy", CultureInfo.InvariantCulture));
                        cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                        cmd.Parameters.AddWithValue("@TH_FPartyId", txtCRLEDGERID.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FPartyName", txtCRLEDGERNAME.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_FLocation", cmbLocation.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_SHORTNAME", "");
                        cmd.Parameters.AddWithValue("@TH_MRP", dgvITEM.Rows[i].Cells[4].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_RATE", dgvITEM.Rows[i].Cells[5].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_QUANTITY", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_DISCPER", dgvITEM.Rows[i].Cells[7].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_DISCAMT", dgvITEM.Rows[i].Cells[8].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_AMOUNT", dgvITEM.Rows[i].Cells[9].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAXCODE", dgvITEM.Rows[i].Cells[10].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAXPER", dgvITEM.Rows[i].Cells[11].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAXAMT", dgvITEM.Rows[i].Cells[12].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_NONTAXAMT", dgvITEM.Rows[i].Cells[13].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TAX", dgvITEM.Rows[i].Cells[14].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_SGSTPER", dgvITEM.Rows[i].Cells[15].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_SGSTAMT", dgvITEM.Rows[i].Cells[16].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_CGSTPER", dgvITEM.Rows[i].Cells[17].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_CGSTAMT", dgvITEM.Rows[i].Cells[18].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_CESSPER", dgvITEM.Rows[i].Cells[19].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_CESSAMT", dgvITEM.Rows[i].Cells[20].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_TripType", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                        cmd.Parameters.AddWithValue("@TH_Uid", buid);
                        cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                        cmd.Parameters.AddWithValue("@TH_Type", "SALE");
                        cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();

                        // The edit path calls the same stock procedure as the new path, with the
                        // same three row values. Item name comes from cell 3, quantity from cell 6
                        // and type from cell 21.
                        cmd = new SqlCommand("SP_MANAGESRQOH", con, tran);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@PARTICULARNAME", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@PARTICULARTYPE", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());
                        cmd.ExecuteNonQuery();
                    }
                    #endregion

                    // Ledger handling depends on the checkbox. If ticked, the existing SALE entry
                    // is updated, or a new one is inserted when none exists. If unticked, the
                    // existing entry is marked instead of deleted.
                    if (chkISLEDGER.Checked == true)
                    {
                        // The existence check does not filter on Status, so an entry earlier
                        // marked D is found here and updated.
                        cmd = new SqlCommand("select LedgerEntryNo from PCSNP_MISCELLANEOUSENTRY where LedgerEntryNo=@LedgerEntryNo and LedgerEntryType=@LedgerEntryType and Session=@Session and SubFirm=@SubFirm and Firm=@Firm", con, tran);
                        cmd.Parameters.AddWithValue("@LedgerEntryNo", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@LedgerEntryType", "SALE");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // This reader is used only to test for an existing ledger row. It is closed
                        // in either branch before the next command runs.
                        SqlDataReader rdr = cmd.ExecuteReader();
                        if (rdr != null && rdr.HasRows)
                        {
                            // The reader must be closed before the next command. Without MARS, a
                            // connection rejects a new command while a reader is open.
                            rdr.Close();
                            // Like the existence check, this update filters on LedgerEntryType, so
                            // entries of other types with this number stay as they are.
                            cmd = new SqlCommand("update PCSNP_MISCELLANEOUSENTRY set LedgerEntryDate=@LedgerEntryDate,LedgerType=@LedgerType,DrLedgerId=@DrLedgerId,DrLedgerName=@DrLedgerName,DrLocation=@DrLocation,CrLedgerId=@CrLedgerId,CrLedgerName=@CrLedgerName,CrLocation=@CrLocation,LedgerAmount=@LedgerAmount,LedgerDebitAmount=@LedgerDebitAmount,LedgerCreditAmount=@LedgerCreditAmount,LedgerRemark=@LedgerRemark,LedgerEntryType=@LedgerEntryType,Status=@Status,Uid=@Uid where LedgerEntryNo=@LedgerEntryNo and LedgerEntryType=@LedgerEntryType and Session=@Session and SubFirm=@SubFirm and Firm=@Firm", con, tran);
                            cmd.Parameters.AddWithValue("@LedgerEntryNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@LedgerEntryDate", DateTime.ParseExact(dateINVOICE.Text, "dd-MM-yyyy", CultureInfo.InvariantCulture));
                            cmd.Parameters.AddWithValue("@LedgerType", "");
                            cmd.Parameters.AddWithValue("@CrLedgerId", txtCRLEDGERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@CrLedgerName", txtCRLEDGERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@CrLocation", "");
                            cmd.Parameters.AddWithValue("@DrLedgerId", txtSUPPLIERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@DrLedgerName", txtSUPPLIER.Text.Trim());
                            cmd.Parameters.AddWithValue("@DrLocation", cmbLocation.Text.Trim());
                            // Same amount rule as the insert: credit and total equal the gross,
                            // debit is 0, and an empty gross posts 0.
                            cmd.Parameters.AddWithValue("@LedgerAmount", (!string.IsNullOrEmpty(txtGROSSAMOUNT.Text.Trim())) ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@LedgerDebitAmount", 0);
                            cmd.Parameters.AddWithValue("@LedgerCreditAmount", (!string.IsNullOrEmpty(txtGROSSAMOUNT.Text.Trim())) ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@LedgerRemark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@LedgerEntryType", "SALE");
                            // Status is set back to C, so an entry marked D by an earlier unticked
                            // save becomes active again.
                            cmd.Parameters.AddWithValue("@Status", "C");
                            cmd.Parameters.AddWithValue("@Uid", buid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            // No SALE entry with this number exists yet in this session, sub-firm
                            // and firm, so one is inserted with the same values the new path uses.
                            rdr.Close();
                            string query = "insert into PCSNP_MISCELLANEOUSENTRY(LedgerEntryNo,LedgerEntryDate,LedgerType,CrLedgerId,CrLedgerName,CrLocation,DrLedgerId,DrLedgerName,DrLocation,LedgerAmount,LedgerDebitAmount,LedgerCreditAmount,LedgerRemark,LedgerEntryType,Status,Uid,Session,SubFirm,Firm)values(@LedgerEntryNo,@LedgerEntryDate,@LedgerType,@CrLedgerId,@CrLedgerName,@CrLocation,@DrLedgerId,@DrLedgerName,@DrLocation,@LedgerAmount,@LedgerDebitAmount,@LedgerCreditAmount,@LedgerRemark,@LedgerEntryType,@Status,@Uid,@Session,@SubFirm,@Firm)";
                            cmd = new SqlCommand(query, con, tran);
                            cmd.Parameters.AddWithValue("@LedgerEntryNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@LedgerEntryDate", DateTime.ParseExact(dateINVOICE.Text, "dd-MM-yyyy", CultureInfo.InvariantCulture));
                            cmd.Parameters.AddWithValue("@LedgerType", "");
                            cmd.Parameters.AddWithValue("@CrLedgerId", txtCRLEDGERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@CrLedgerName", txtCRLEDGERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@CrLocation", "");
                            cmd.Parameters.AddWithValue("@DrLedgerId", txtSUPPLIERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@DrLedgerName", txtSUPPLIER.Text.Trim());
                            cmd.Parameters.AddWithValue("@DrLocation", cmbLocation.Text.Trim());
                            cmd.Parameters.AddWithValue("@LedgerAmount", (!string.IsNullOrEmpty(txtGROSSAMOUNT.Text.Trim())) ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@LedgerDebitAmount", 0);
                            cmd.Parameters.AddWithValue("@LedgerCreditAmount", (!string.IsNullOrEmpty(txtGROSSAMOUNT.Text.Trim())) ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@LedgerRemark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@LedgerEntryType", "SALE");
                            cmd.Parameters.AddWithValue("@Status", "C");
                            cmd.Parameters.AddWithValue("@Uid", buid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    // Exclusive with the block above, since both test the same checkbox and
                    // nothing between them changes it.
                    if (chkISLEDGER.Checked == false)
                    {
                        // The entry is kept and marked D, with CUid recording the user. If no
                        // matching entry exists, the update affects zero rows and raises no error.
                        string query = "update PCSNP_MISCELLANEOUSENTRY set Status=@Status,CUid=@CUid where LedgerEntryNo=@LedgerEntryNo and LedgerEntryType=@LedgerEntryType and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        cmd = new SqlCommand(query, con, tran);
                        cmd.Parameters.AddWithValue("@Status", "D");
                        cmd.Parameters.AddWithValue("@CUid", buid);
                        cmd.Parameters.AddWithValue("@LedgerEntryNo", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@LedgerEntryType", "SALE");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();
                    }
                    // Commit happens only after the procedure call, the delete, all line inserts
                    // and the ledger step have succeeded.
                    tran.Commit();
                    con.Close();

                    MessageBox.Show("SALE ENTRY UPDATED SUCCESSFULLY");
                    dgvPartyList.DataSource = null;
                    dgvPartyList.Visible = false;
                    dgvDrLedgerList.DataSource = null;
                    dgvDrLedgerList.Visible = false;
                    // DataSource is cleared before Rows.Clear, because Rows.Clear throws on a
                    // data-bound grid.
                    dgvITEM.DataSource = null;
                    dgvITEM.Rows.Clear();
                    txtTOTQTY.Text = "";
                    txtTAXAMT.Text = "";
                    txtNONTAXAMT.Text = "";
                    txtSGST.Text = "";
                    txtCGST.Text = "";
                    txtIGST.Text = "";
                    txtROUNDOFF.Text = "";
                    txtGROSSAMOUNT.Text = "";
                    // settamount is reset to 0 here. The new path does not reset it.
                    settamount = 0;
                    txtREFERENCENO.Text = "";
                    txtSUPPLIERID.Text = "";
                    txtCRLEDGERID.Text = "";
                    txtCRLEDGERNAME.Text = "";
                    label22.Text = "0.00 Dr.";
                    cmbLocation.Text = "";
                    txtREMARK.Text = "";
                    statetype = "INTRA";
                    chkISLEDGER.Checked = true;
                    BINDTAX();
                    // This branch was entered with rbtnNEW unchecked, so the call runs only if the
                    // radio state changed since then.
                    if (rbtnNEW.Checked == true)
                    {
                        GETREFERENCEBIND();
                    }
                    cmbFIRM.Focus();
                }
            }
            catch (SqlException z)
            {
                // A database error leaves the grid and fields as entered. The transaction is
                // rolled back when finally closes the connection.
                MessageBox.Show(z.Message);
            }
            catch (Exception ex)
            {
                // Also catches parse errors from ParseExact and Convert.ToDecimal, and any error
                // thrown by the reset steps after a commit.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing an already closed connection does nothing. This guarantees the
                // connection is closed, and its open transaction rolled back, when a step throws
                // between Open and Close.
                con.Close();
            }
        }
    }
}

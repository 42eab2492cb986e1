/*
 * Saves the purchase form to the database when the save button is clicked. It first checks the
 * reference number, invoice number, supplier and that the item grid has rows. The new-entry radio
 * button then picks one of two write paths. In new mode, each grid row becomes a PCSNP_TRIPHISTORY
 * line followed by a stock procedure call, and an optional PCSNP_MISCELLANEOUSENTRY ledger row is
 * added. In edit mode, a backup procedure runs, the stored lines for the reference are deleted and
 * rewritten from the grid, and the ledger row is updated, inserted or marked "D". Both paths use
 * the form's shared con connection and cmd field, scope every row by session, firm combo text and
 * organization, and clear the form after the commit.
 */
#region NameSpaces

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Globalization;
using System.Speech.Synthesis;
using System.Management;
using DataTable = System.Data.DataTable;
using SR = System.Drawing.Point;
using ST = ElviRel;
#endregion

namespace ElviRel
{
    public partial class PURCHASEENTRY : Form
    {
        //BUTTON#SAVE
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            // Everything from validation to the form reset sits in this one try. A parse or
            // database error anywhere stops the rest of the handler and goes to the catches below.
            try
            {
                // EMPTY VALIADTING
                if (String.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                {
                    // The checks form an else-if chain, so only the first empty field is flagged
                    // and nothing is written. Text made only of spaces counts as empty because it
                    // is trimmed before the test.
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                    txtREFERENCENO.Focus();
                }
                else if (String.IsNullOrEmpty(txtINVOICENO.Text.Trim()))
                {
                    // Reached only when a reference number is present. The invoice number is
                    // stored on every line as the inward invoice number.
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("INVOICE NO. SHOULDN'T EMPTY", txtINVOICENO);
                    txtINVOICENO.Focus();
                }
                else if (String.IsNullOrEmpty(txtSUPPLIERID.Text.Trim()))
                {
                    // The supplier ID is the bill-to id on every line and the credit side of the
                    // ledger row, so a purchase without it is refused here.
                    toolTip.ToolTipTitle = "EMPTY";
                    toolTip.Show("SUPPLIER ID SHOULDN'T EMPTY", txtSUPPLIERID);
                    txtSUPPLIERID.Focus();
                }
                else if (dgvITEM.Rows.Count <= 0)
                {
                    // This check is what keeps the loops below from running zero times. Unlike the
                    // field checks, it gives a message box instead of a tooltip and moves no
                    // focus.
                    MessageBox.Show("MUST BE ONE PARTICULAR IN A PURCHASE");
                }
                else
                {
                    // Checked means a new purchase is inserted. Unchecked means txtREFERENCENO
                    // names a stored purchase, which is rewritten in the else branch.
                    if (rbtnNEW.Checked)
                    {
                        //CREATING NEW INVOICE REF NO..............
                        GETCURRREFRENCEBIND();
                        // One transaction holds the lines, their stock updates and the ledger
                        // entry: a failure on any of them leaves none stored, since closing the
                        // connection in finally rolls it back.
                        con.Open();
                        // Every command below is built with this transaction. On a connection with
                        // an open transaction, ADO.NET makes ExecuteNonQuery throw for any
                        // SqlCommand not given that transaction.
                        SqlTransaction tran = con.BeginTransaction();

                        //ADD RECORD TO TRIP HISTORY TABLE
                        for (int i = 0; i < dgvITEM.Rows.Count; i++)
                        {
                            //INSERTING NEW QUERY
                            string str = "insert into PCSNP_TRIPHISTORY(TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_PType,TH_FPartyId,TH_FPartyName,TH_FLocation,TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)values(@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_PType,@TH_FPartyId,@TH_FPartyName,@TH_FLocation,@TH_SNO,@TH_VehicleNo,@TH_PARTICULAR,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_AMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                            // Each grid row gets its own insert and its own stock update.
                            cmd = new SqlCommand(str, con, tran);
                            // The reference number is the same on every row and ties all lines of
                            // this purchase together. The edit path's delete and the ledger entry
                            // number both match on this value.
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            // ParseExact accepts only day-month-year with dashes and a two-digit
                            // day and month. Any other text in the date picker throws
                            // FormatException, which the general catch shows after nothing has
                            // been committed.
                            cmd.Parameters.AddWithValue("@TH_Date", DateTime.ParseExact(dateINVOICE.Text, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture));
                            // The entry date is taken from the same invoice date text, so both
                            // date columns hold the same value on every line.
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", DateTime.ParseExact(dateINVOICE.Text, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture));
                            // Formatting the current time as text and parsing it back drops the
                            // time of day. For example, a save at 14:30 stores that day at 00:00.
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.ParseExact(DateTime.Now.ToString("dd-MM-yyyy"), "dd-MM-yyyy", CultureInfo.InvariantCulture));
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                            // pvtype is a form field, not a grid cell, so every line of the
                            // purchase carries the same value.
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            cmd.Parameters.AddWithValue("@TH_FPartyId", txtDRLEDGERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyName", txtDRLEDGERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FLocation", cmbLocation.Text.Trim());
                            // Grid cells are read by position, from index 1 to 21, and index 0 is
                            // never stored. Adding or reordering grid columns shifts all these
                            // indexes, including the ones passed to the stock procedure below.
                            cmd.Parameters.AddWithValue("@TH_SNO", dgvITEM.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_VehicleNo", dgvITEM.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TH_PARTICULAR", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                            // The short name column is always written as an empty string by this
                            // handler.
                            cmd.Parameters.AddWithValue("@TH_SHORTNAME", "");
                            // Each cell is sent as its displayed text rather than a typed value,
                            // so SQL Server converts it on insert. Text that will not convert to
                            // the column's type fails the insert with a SqlException.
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
                            // Round-off is a single form-level value, so the same figure is
                            // repeated on every line of the purchase rather than spread across
                            // them.
                            cmd.Parameters.AddWithValue("@TH_ROUNDOFF", txtROUNDOFF.Text.Trim());
                            // Lines are written with status "C", the same status the ledger row
                            // below gets.
                            cmd.Parameters.AddWithValue("@TH_THStatus", "C");
                            cmd.Parameters.AddWithValue("@TH_Uid", buid);
                            // The checkbox state is stored as a bool on each line, recording
                            // whether a ledger row was posted with the purchase.
                            cmd.Parameters.AddWithValue("@TH_ISLEDGER", chkISLEDGER.Checked);
                            // "PURCHASE" separates these lines from other entry types in the same
                            // table. The edit path's delete filters on it, so it leaves other
                            // types alone.
                            cmd.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            // Session, SubFirm (the firm combo text) and Firm (organization) scope
                            // every row. The edit path's delete, select and updates match on all
                            // three, so rows saved under another firm selection are not found.
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);

                            // The line is inserted before its stock call, and both belong to the
                            // one transaction.
                            cmd.ExecuteNonQuery();

                            //UPDATEING QTY ON-HAND
                            cmd = new SqlCommand("SP_MANAGEPRQOH", con, tran);
                            // With StoredProcedure, the command text is taken as the procedure
                            // name and the parameters are bound by name.
                            cmd.CommandType = CommandType.StoredProcedure;
                            // Action "1" is sent with the same particular (index 3), quantity
                            // (index 6) and type (index 21) cells stored on the line just
                            // inserted.
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@PARTICULARNAME", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@PARTICULARTYPE", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());

                            // There is one stock call per row. A particular that appears on two
                            // rows is sent twice, once with each row's quantity.
                            cmd.ExecuteNonQuery();
                        }

                        //ADD LEDGER DATA REFEFENCE TO MISCELLANEOUS ENTRY
                        if (chkISLEDGER.Checked)
                        {
                            // With the box unticked, the lines are saved with no ledger row at
                            // all.
                            string sstr = "insert into PCSNP_MISCELLANEOUSENTRY(LedgerEntryNo,LedgerEntryDate,LedgerType,DrLedgerId,DrLedgerName,DrLocation,CrLedgerId,CrLedgerName,CrLocation,LedgerAmount,LedgerDebitAmount,LedgerCreditAmount,LedgerRemark,LedgerEntryType,Status,Uid,Session,SubFirm,Firm)values(@LedgerEntryNo,@LedgerEntryDate,@LedgerType,@DrLedgerId,@DrLedgerName,@DrLocation,@CrLedgerId,@CrLedgerName,@CrLocation,@LedgerAmount,@LedgerDebitAmount,@LedgerCreditAmount,@LedgerRemark,@LedgerEntryType,@Status,@Uid,@Session,@SubFirm,@Firm)";
                            cmd = new SqlCommand(sstr, con, tran);
                            // The ledger entry number reuses the purchase reference number, which
                            // is how the edit path finds this row again.
                            cmd.Parameters.AddWithValue("@LedgerEntryNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@LedgerEntryDate", DateTime.ParseExact(dateINVOICE.Text, "dd-MM-yyyy", CultureInfo.InvariantCulture));
                            cmd.Parameters.AddWithValue("@LedgerType", "");
                            // The debit side is the ledger chosen in the Dr fields and the credit
                            // side is the supplier. The location filled in goes on the credit
                            // side, and the debit location is left empty.
                            cmd.Parameters.AddWithValue("@DrLedgerId", txtDRLEDGERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@DrLedgerName", txtDRLEDGERNAME.Text.Trim());
                            cmd.Parameters.AddWithValue("@DrLocation", "");
                            cmd.Parameters.AddWithValue("@CrLedgerId", txtSUPPLIERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@CrLedgerName", txtSUPPLIER.Text.Trim());
                            cmd.Parameters.AddWithValue("@CrLocation", cmbLocation.Text.Trim());
                            // An empty gross amount posts as 0. Non-numeric text throws here, and
                            // the lines and stock updates are rolled back with it.
                            cmd.Parameters.AddWithValue("@LedgerAmount", !string.IsNullOrEmpty(txtGROSSAMOUNT.Text.Trim()) ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : 0);
                            // The debit amount repeats the gross amount and the credit is 0, so
                            // the whole purchase sits on the debit column. For example, gross
                            // "1500" gives LedgerAmount 1500, debit 1500 and credit 0.
                            // Convert.ToDecimal reads the text with the current culture's
                            // separators.
                            cmd.Parameters.AddWithValue("@LedgerDebitAmount", !string.IsNullOrEmpty(txtGROSSAMOUNT.Text.Trim()) ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : 0);
                            cmd.Parameters.AddWithValue("@LedgerCreditAmount", 0);
                            cmd.Parameters.AddWithValue("@LedgerRemark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@LedgerEntryType", "PURCHASE");
                            cmd.Parameters.AddWithValue("@Status", "C");
                            cmd.Parameters.AddWithValue("@Uid", buid);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.ExecuteNonQuery();
                        }
                        // Nothing from the loop or the ledger insert is stored until this commit.
                        tran.Commit();
                        con.Close();

                        //ALERT
                        MessageBox.Show("PURCHASE ENTRY SAVED SUCCESSFULLY");

                        //EMPTYING THE DATA
                        dgvPartyList.DataSource = null;
                        // From here on the purchase is already committed. An exception during the
                        // reset or BINDTAX still shows an error message, but the save stays in the
                        // database.
                        dgvPartyList.Visible = false;
                        dgvDrLedgerList.DataSource = null;
                        dgvDrLedgerList.Visible = false;
                        // The grid rows, all the totals and the header fields are emptied so the
                        // next purchase starts blank.
                        dgvITEM.Rows.Clear();
                        txtTOTQTY.Text = "";
                        txtTAXAMT.Text = "";
                        txtNONTAXAMT.Text = "";
                        txtSGST.Text = "";
                        txtCGST.Text = "";
                        txtIGST.Text = "";
                        txtROUNDOFF.Text = "";
                        txtGROSSAMOUNT.Text = "";
                        txtINVOICENO.Text = "";
                        txtSUPPLIERID.Text = "";
                        txtDRLEDGERID.Text = "";
                        txtDRLEDGERNAME.Text = "";
                        // label22 goes back to a zero debit display, in step with the cleared
                        // gross amount.
                        label22.Text = "0.00 Dr.";
                        cmbLocation.Text = "";
                        txtREMARK.Text = "";
                        txtREFERENCENO.Text = "";
                        // statetype returns to "INTRA" and the ledger box is ticked again. These
                        // are the defaults the next entry starts from.
                        statetype = "INTRA";
                        chkISLEDGER.Checked = true;

                        //BINDING TAX
                        BINDTAX();

                        // rbtnNEW is read again after BINDTAX. When it is still selected,
                        // GETREFERENCEBIND runs with txtREFERENCENO already cleared above.
                        if (rbtnNEW.Checked)
                        {
                            GETREFERENCEBIND();
                        }
                        // Focus goes to the firm combo, whose text becomes SubFirm on the next
                        // save.
                        cmbFIRM.Focus();
                    }
                    else
                    {
                        //BACKING UP QTY ON-HAND
                        // This, the delete, the new lines and the ledger entry share one
                        // transaction, so a failure on any of them leaves the purchase as it was
                        // stored.
                        con.Open();
                        // As in the new path, every command that follows is created with this
                        // transaction, or it would throw.
                        SqlTransaction tran = con.BeginTransaction();
                        // The backup procedure runs before the delete, so the lines stored for
                        // this reference are still in the table when it is called.
                        cmd = new SqlCommand("SP_MANAGEPRBMQOH", con, tran);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@ReferenceNo", txtREFERENCENO.Text.Trim());
                        // mname is a form field, passed along with the reference number and the
                        // three scoping values.
                        cmd.Parameters.AddWithValue("@MachName", mname);
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        cmd.ExecuteNonQuery();

                        //DELETE ALL PURCHASE ITEM
                        string dstr = "delete from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                        // Every stored PURCHASE line for this reference and scope is removed, so
                        // the grid becomes the whole new set. A row taken out of the grid is not
                        // written back.
                        cmd = new SqlCommand(dstr, con, tran);
                        cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                        cmd.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        // If the reference matches no stored lines, nothing is deleted and no
                        // error is raised. The grid rows are then inserted as if they were new.
                        cmd.ExecuteNonQuery();

                        //ADD RECORD TO TRIP HISTORY TABLE
                        for (int i = 0; i < dgvITEM.Rows.Count; i++)
                        {
                            //INSERTING NEW QUERY
                            string str = "insert into PCSNP_TRIPHISTORY(TH_No,TH_Date,TH_ENTRYDATE,TH_AddDate,TH_InwardInvoiceNo,TH_BillToId,TH_PType,TH_FPartyId,TH_FPartyName,TH_FLocation,TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_SHORTNAME,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType,TH_ROUNDOFF,TH_THStatus,TH_Uid,TH_ISLEDGER,TH_Type,TH_Remark,Session,SubFirm,Firm)values(@TH_No,@TH_Date,@TH_ENTRYDATE,@TH_AddDate,@TH_InwardInvoiceNo,@TH_BillToId,@TH_PType,@TH_FPartyId,@TH_FPartyName,@TH_FLocation,@TH_SNO,@TH_VehicleNo,@TH_PARTICULAR,@TH_SHORTNAME,@TH_MRP,@TH_RATE,@TH_QUANTITY,@TH_DISCPER,@TH_DISCAMT,@TH_AMOUNT,@TH_TAXCODE,@TH_TAXPER,@TH_TAXAMT,@TH_NONTAXAMT,@TH_TAX,@TH_SGSTPER,@TH_SGSTAMT,@TH_CGSTPER,@TH_CGSTAMT,@TH_CESSPER,@TH_CESSAMT,@TH_TripType,@TH_ROUNDOFF,@TH_THStatus,@TH_Uid,@TH_ISLEDGER,@TH_Type,@TH_Remark,@Session,@SubFirm,@Firm)";
                            // This uses the same insert and cell mapping as the new path. A change
                            // to one loop needs the same change in the other.
                            cmd = new SqlCommand(str, con, tran);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Date", DateTime.ParseExact(dateINVOICE.Text, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture));
                            cmd.Parameters.AddWithValue("@TH_ENTRYDATE", DateTime.ParseExact(dateINVOICE.Text, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture));
                            // Because lines are deleted and reinserted, the add date becomes the
                            // day of this edit at 00:00, not the day of the first save.
                            cmd.Parameters.AddWithValue("@TH_AddDate", DateTime.ParseExact(DateTime.Now.ToString("dd-MM-yyyy"), "dd-MM-yyyy", CultureInfo.InvariantCulture));
                            cmd.Parameters.AddWithValue("@TH_InwardInvoiceNo", txtINVOICENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_BillToId", txtSUPPLIERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_PType", pvtype);
                            cmd.Parameters.AddWithValue("@TH_FPartyId", txtDRLEDGERID.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_FPartyName", txtDRLEDGERNAME.Text.Trim());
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
                            cmd.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                            cmd.Parameters.AddWithValue("@TH_Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);

                            cmd.ExecuteNonQuery();

                            //UPDATING QTY ON-HAND
                            cmd = new SqlCommand("SP_MANAGEPRQOH", con, tran);
                            cmd.CommandType = CommandType.StoredProcedure;
                            // Each rewritten row calls the stock procedure again with its current
                            // quantity, after the backup procedure has already run for this
                            // reference.
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@PARTICULARNAME", dgvITEM.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@imqoh", dgvITEM.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@PARTICULARTYPE", dgvITEM.Rows[i].Cells[21].FormattedValue.ToString());

                            cmd.ExecuteNonQuery();
                        }

                        //ADD LEDGER DATA REFEFENCE TO MISCELLANEOUS ENTRY
                        if (chkISLEDGER.Checked)
                        {
                            // This lookup chooses between update and insert. A purchase first
                            // saved with the box unticked has no ledger row to update.
                            string str = "select LedgerEntryNo from PCSNP_MISCELLANEOUSENTRY where LedgerEntryNo=@LedgerEntryNo and LedgerEntryType=@LedgerEntryType and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmd = new SqlCommand(str, con, tran);
                            cmd.Parameters.AddWithValue("@LedgerEntryNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@LedgerEntryType", "PURCHASE");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // On this connection, another command cannot run while a reader is
                            // open unless multiple active result sets are enabled. That is why the
                            // reader is closed before the update or insert.
                            SqlDataReader dr = cmd.ExecuteReader();
                            // Only the presence of a row is used, so the reader is closed just
                            // after this.
                            bool hasrow = dr != null && dr.HasRows;
                            dr.Close();

                            // For example, a purchase first saved unticked gives hasrow false, so
                            // a ledger row is inserted now. One saved ticked is updated in place.
                            if (hasrow)
                            {
                                // The update sets Status back to "C", so a row marked "D" by an
                                // earlier unticked edit is brought back. LedgerEntryType is set to
                                // the same "PURCHASE" it is matched on.
                                string sstr = "update PCSNP_MISCELLANEOUSENTRY set LedgerEntryDate=@LedgerEntryDate,LedgerType=@LedgerType,DrLedgerId=@DrLedgerId,DrLedgerName=@DrLedgerName,DrLocation=@DrLocation,CrLedgerId=@CrLedgerId,CrLedgerName=@CrLedgerName,CrLocation=@CrLocation,LedgerAmount=@LedgerAmount,LedgerDebitAmount=@LedgerDebitAmount,LedgerCreditAmount=@LedgerCreditAmount,LedgerRemark=@LedgerRemark,LedgerEntryType=@LedgerEntryType,Status=@Status,Uid=@Uid where LedgerEntryNo=@LedgerEntryNo and LedgerEntryType=@LedgerEntryType and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                                cmd = new SqlCommand(sstr, con, tran);
                                cmd.Parameters.AddWithValue("@LedgerEntryNo", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@LedgerEntryDate", DateTime.ParseExact(dateINVOICE.Text, "dd-MM-yyyy", CultureInfo.InvariantCulture));
                                cmd.Parameters.AddWithValue("@LedgerType", "");
                                cmd.Parameters.AddWithValue("@DrLedgerId", txtDRLEDGERID.Text.Trim());
                                cmd.Parameters.AddWithValue("@DrLedgerName", txtDRLEDGERNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@DrLocation", "");
                                cmd.Parameters.AddWithValue("@CrLedgerId", txtSUPPLIERID.Text.Trim());
                                cmd.Parameters.AddWithValue("@CrLedgerName", txtSUPPLIER.Text.Trim());
                                cmd.Parameters.AddWithValue("@CrLocation", cmbLocation.Text.Trim());
                                // As in the new path, an empty gross amount posts as 0, and
                                // non-numeric text throws and rolls the whole edit back.
                                cmd.Parameters.AddWithValue("@LedgerAmount", !string.IsNullOrEmpty(txtGROSSAMOUNT.Text.Trim()) ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@LedgerDebitAmount", !string.IsNullOrEmpty(txtGROSSAMOUNT.Text.Trim()) ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@LedgerCreditAmount", 0);
                                cmd.Parameters.AddWithValue("@LedgerRemark", txtREMARK.Text.Trim());
                                cmd.Parameters.AddWithValue("@LedgerEntryType", "PURCHASE");
                                cmd.Parameters.AddWithValue("@Status", "C");
                                cmd.Parameters.AddWithValue("@Uid", buid);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                cmd.ExecuteNonQuery();
                            }
                            else
                            {
                                // This is the same insert the new path uses, with the reference
                                // number as the entry number.
                                string sstr = "insert into PCSNP_MISCELLANEOUSENTRY(LedgerEntryNo,LedgerEntryDate,LedgerType,DrLedgerId,DrLedgerName,DrLocation,CrLedgerId,CrLedgerName,CrLocation,LedgerAmount,LedgerDebitAmount,LedgerCreditAmount,LedgerRemark,LedgerEntryType,Status,Uid,Session,SubFirm,Firm)values(@LedgerEntryNo,@LedgerEntryDate,@LedgerType,@DrLedgerId,@DrLedgerName,@DrLocation,@CrLedgerId,@CrLedgerName,@CrLocation,@LedgerAmount,@LedgerDebitAmount,@LedgerCreditAmount,@LedgerRemark,@LedgerEntryType,@Status,@Uid,@Session,@SubFirm,@Firm)";
                                cmd = new SqlCommand(sstr, con, tran);
                                cmd.Parameters.AddWithValue("@LedgerEntryNo", txtREFERENCENO.Text.Trim());
                                cmd.Parameters.AddWithValue("@LedgerEntryDate", DateTime.ParseExact(dateINVOICE.Text, "dd-MM-yyyy", CultureInfo.InvariantCulture));
                                cmd.Parameters.AddWithValue("@LedgerType", "");
                                cmd.Parameters.AddWithValue("@DrLedgerId", txtDRLEDGERID.Text.Trim());
                                cmd.Parameters.AddWithValue("@DrLedgerName", txtDRLEDGERNAME.Text.Trim());
                                cmd.Parameters.AddWithValue("@DrLocation", "");
                                cmd.Parameters.AddWithValue("@CrLedgerId", txtSUPPLIERID.Text.Trim());
                                cmd.Parameters.AddWithValue("@CrLedgerName", txtSUPPLIER.Text.Trim());
                                cmd.Parameters.AddWithValue("@CrLocation", cmbLocation.Text.Trim());
                                cmd.Parameters.AddWithValue("@LedgerAmount", !string.IsNullOrEmpty(txtGROSSAMOUNT.Text.Trim()) ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@LedgerDebitAmount", !string.IsNullOrEmpty(txtGROSSAMOUNT.Text.Trim()) ? Convert.ToDecimal(txtGROSSAMOUNT.Text.Trim()) : 0);
                                cmd.Parameters.AddWithValue("@LedgerCreditAmount", 0);
                                cmd.Parameters.AddWithValue("@LedgerRemark", txtREMARK.Text.Trim());
                                cmd.Parameters.AddWithValue("@LedgerEntryType", "PURCHASE");
                                cmd.Parameters.AddWithValue("@Status", "C");
                                cmd.Parameters.AddWithValue("@Uid", buid);
                                cmd.Parameters.AddWithValue("@Session", session);
                                cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                                cmd.Parameters.AddWithValue("@Firm", organization);
                                cmd.ExecuteNonQuery();
                            }
                        }

                        //CHECK LEDGER CHECKED OR NOT
                        if (!chkISLEDGER.Checked)
                        {
                            // Unticking does not delete the ledger row. It is kept and marked "D",
                            // with CUid set to the current user. If no row exists, the update
                            // matches nothing and raises no error.
                            string sstr = "update PCSNP_MISCELLANEOUSENTRY set Status=@Status,CUid=@CUid where LedgerEntryNo=@LedgerEntryNo and LedgerEntryType=@LedgerEntryType and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmd = new SqlCommand(sstr, con, tran);
                            cmd.Parameters.AddWithValue("@Status", "D");
                            cmd.Parameters.AddWithValue("@CUid", buid);
                            cmd.Parameters.AddWithValue("@LedgerEntryNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@LedgerEntryType", "PURCHASE");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);

                            cmd.ExecuteNonQuery();
                        }
                        // The backup call, delete, reinserted lines, stock calls and ledger change
                        // all become permanent together here.
                        tran.Commit();
                        con.Close();

                        //ALERT
                        MessageBox.Show("PURCHASE ENTRY UPDATED SUCCESSFULLY");

                        //EMPTYING THE DATA
                        dgvPartyList.DataSource = null;
                        // The reset mirrors the new path. A failure from here on reports an error,
                        // although the edit is already committed.
                        dgvPartyList.Visible = false;
                        dgvDrLedgerList.DataSource = null;
                        dgvDrLedgerList.Visible = false;
                        // Rows.Clear throws InvalidOperationException on a grid that has a
                        // DataSource, so the grid is unbound first.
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
                        // settamount is zeroed only in this path; the new path leaves it
                        // unchanged.
                        settamount = 0;
                        // The reference number is cleared along with the other header fields, so a
                        // second click without loading a purchase fails the first validation
                        // check.
                        txtREFERENCENO.Text = "";
                        txtINVOICENO.Text = "";
                        txtSUPPLIERID.Text = "";
                        txtDRLEDGERID.Text = "";
                        txtDRLEDGERNAME.Text = "";
                        label22.Text = "0.00 Dr.";
                        cmbLocation.Text = "";
                        txtREMARK.Text = "";
                        statetype = "INTRA";
                        // The ledger box is ticked again, so the next save posts a ledger row
                        // unless the user unticks it.
                        chkISLEDGER.Checked = true;

                        //BINDING TAX
                        BINDTAX();

                        // rbtnNEW was unchecked when this branch was entered. GETREFERENCEBIND
                        // runs here only if the selection changed during the reset or BINDTAX.
                        if (rbtnNEW.Checked)
                        {
                            GETREFERENCEBIND();
                        }
                        // Focus returns to the firm combo, as after a new save.
                        cmbFIRM.Focus();
                    }
                }
            }
            catch (SqlException ex)
            {
                // Database errors and all other errors, including date and amount parse failures,
                // are shown to the user. The finally block's Close rolls back what was written.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                // FormatException from ParseExact or Convert.ToDecimal arrives here. The
                // SqlException catch must stay above this one, because a catch for a derived type
                // placed after its base type does not compile.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // This closes the connection if a failing command left it open, rolling back its
                // open transaction. Close has no effect on a connection that is already closed.
                con.Close();
            }
        }
    }
}

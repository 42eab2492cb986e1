/*
 * Event handlers of a purchase-entry form that reset the form, look up products and suppliers in
 * SQL Server, void a saved purchase and drive keyboard navigation. Most handlers share form-level
 * fields with the rest of the class: the connection con, the adapter da, the command cmd, and
 * strings such as statetype, pvtype, discper and particulartype. Each lookup fills a fresh DataSet
 * through a parameterised query and copies its first row into controls. When no row comes back,
 * the controls switch to fallback values instead. Choosing a supplier flows into GETPARTYADVBAL,
 * which turns the opening balance and ledger totals into a Cr./Dr. balance label. Several handlers
 * open SEARCHFORM by passing a profile name, the session, the firm combo and the organization
 * through its TXTPDATA delegate.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Speech.Synthesis;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Reflection.Emit;
namespace ElviRel
{
    public partial class PURCHASEENTRY : Form
    {
        /// <summary>
        /// Returns the form to a blank entry. It clears the item grid, both lookup grids, the party
        /// and ledger fields, every total box and the stored settamount. BINDTAX is called after
        /// statetype is set back to INTRA, so anything it reads from that field sees the reset
        /// value and not the last supplier's. GETREFERENCEBIND runs only in new mode; in modify
        /// mode the reference box is left empty. toolStripNew_Click repeats these same steps.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            // DataSource is set to null before Rows.Clear because a data-bound DataGridView does
            // not allow Rows.Clear, so the binding has to be dropped first.
            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();
            dgvPartyList.DataSource = null;
            dgvPartyList.Visible = false;
            dgvDrLedgerList.DataSource = null;
            dgvDrLedgerList.Visible = false;
            txtSUPPLIERID.Text = "";
            txtDRLEDGERID.Text = "";
            txtDRLEDGERNAME.Text = "";
            label22.Text = "0.00 Dr.";
            cmbLocation.Text = "";
            txtREMARK.Text = "";

            // Taking the date alone drops the time of day, leaving today's date in dd-MM-yyyy
            // format.
            dateINVOICE.Text = DateTime.Now.Date.ToString("dd-MM-yyyy");
            txtTOTQTY.Text = "";
            txtTAXAMT.Text = "";
            txtNONTAXAMT.Text = "";
            txtSGST.Text = "";
            txtCGST.Text = "";
            txtIGST.Text = "";
            txtROUNDOFF.Text = "";
            txtGROSSAMOUNT.Text = "";
            settamount = 0.0;

            statetype = "INTRA";
            chkISLEDGER.Checked = true;
            BINDTAX();
            txtREFERENCENO.Text = "";
            txtINVOICENO.Text = "";
            if (rbtnNEW.Checked)
            {
                GETREFERENCEBIND();
            }
            cmbFIRM.Focus();
            
        }

        /// <summary>
        /// The form closes only when the user confirms with OK; Cancel leaves it open.
        /// toolStripClose_Click and the Escape key in PRODUCTPURCHASEENTRY_KeyDown show the same
        /// prompt.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            DialogResult result = System.Windows.Forms.MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (result == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// When focus leaves the product box with a name in it, the product master is searched for
        /// an exact match on the trimmed name. Blank text skips the query. If nothing matches, a
        /// message is shown, the box is cleared and focus returns to it. Clearing the box raises
        /// cmbPARTICULAR_TextChanged, which then loads the fallback values. Fill opens a closed
        /// connection and closes it again by itself, so the Close in finally only matters if the
        /// connection was left open.
        /// </summary>
        private void cmbPARTICULAR_Leave(object sender, EventArgs e)
        {
            try
            {
                //get particulars details
                if (!string.IsNullOrEmpty(cmbPARTICULAR.Text.Trim()))
                {
                    string SQLCMD2 = "select PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE from PCSNP_PRODUCTMASTER where PRODUCTNAME=@PRODUCTNAME";
                    da = new SqlDataAdapter(SQLCMD2, con);
                    da.SelectCommand.Parameters.AddWithValue("@PRODUCTNAME", cmbPARTICULAR.Text.Trim());
                    dsPARTICULARDETAIL = new DataSet();
                    da.Fill(dsPARTICULARDETAIL, "PCSNP_PRODUCTMASTER");
                    if (dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows.Count > 0)
                    {
                        // Only the first matching row is read. PURTAX goes into the tax combo, MRP
                        // and PURRATE into their boxes, DISCPER and TYPE into the discper and
                        // particulartype fields, and QOH is shown in label11.
                        cmbTAX.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["PURTAX"].ToString();
                        txtMRP.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["MRP"].ToString();
                        txtPURCOST.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["PURRATE"].ToString();
                        discper = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["DISCPER"].ToString();
                        particulartype = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["TYPE"].ToString();
                        label11.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["QOH"].ToString();
                    }
                    else
                    {
                        MessageBox.Show("PARTICULAR NOT FOUND");
                        cmbPARTICULAR.Text = "";
                        cmbPARTICULAR.Focus();
                    }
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
        /// Runs on every change of the product text, including when the text is cleared, so each
        /// keystroke issues one product query. A match fills the same controls as
        /// cmbPARTICULAR_Leave does.
        /// </summary>
        private void cmbPARTICULAR_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //get particulars details
                string SQLCMD2 = "select PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE from PCSNP_PRODUCTMASTER where PRODUCTNAME=@PRODUCTNAME";
                da = new SqlDataAdapter(SQLCMD2, con);
                da.SelectCommand.Parameters.AddWithValue("@PRODUCTNAME", cmbPARTICULAR.Text.Trim());
                dsPARTICULARDETAIL = new DataSet();
                da.Fill(dsPARTICULARDETAIL, "PCSNP_PRODUCTMASTER");
                if (dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows.Count > 0)
                {
                    cmbTAX.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["PURTAX"].ToString();
                    txtMRP.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["MRP"].ToString();
                    txtPURCOST.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["PURRATE"].ToString();
                    discper = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["DISCPER"].ToString();
                    particulartype = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["TYPE"].ToString();
                    label11.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["QOH"].ToString();
                }
                else
                {
                    // This is the fallback when no product has exactly this name: tax NT, MRP and
                    // cost 0, quantity 1, discount 0, stock 0, an empty amount box and no type.
                    // While a name is only partly typed, each partial text misses, so these values
                    // are reapplied until the full name matches.
                    cmbTAX.Text = "NT";
                    txtMRP.Text = "0";
                    txtPURCOST.Text = "0";
                    txtQUANTITY.Text = "1";
                    discper = "0";
                    label11.Text = "0";
                    txtAMOUNT.Text = "";
                    particulartype = "";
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
        /// Voids a saved purchase, but only in modify mode; in new mode the button does nothing. An
        /// empty reference shows a tooltip on the reference box instead of asking for confirmation.
        /// After a successful commit the form is cleared much as btnRESET_Click does, except that
        /// the invoice date is left unchanged.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked == true)
                {
                    if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("PURCHASE REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                        txtREFERENCENO.Focus();
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure about to delete Purchase Entry ?", "QUERY", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (dialogResult == DialogResult.Yes)
                        {
                            // Voiding takes three steps. The stored procedure runs first, then the
                            // trip history is updated, then the ledger entries. The steps share one
                            // transaction, so if a later step throws, none of them stays applied
                            // and the catch only shows the message.
                            cmd = new SqlCommand("SP_MANAGEPRBMQOH", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@ReferenceNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@MachName", mname);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            // The connection is opened by hand here because a transaction needs an
                            // open connection. Each later command is built with tran so that it
                            // joins the same transaction. All three steps are keyed by the trimmed
                            // reference, the session, the firm combo text and the organization.
                            // Both updates stamp status D and buid on the rows they change.
                            con.Open();
                            SqlTransaction tran = con.BeginTransaction();
                            cmd.Transaction = tran;
                            cmd.ExecuteNonQuery();

                            //update PCSNP_TRIPHISTORY
                            string SQLCMD = "update PCSNP_TRIPHISTORY set TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            cmd = new SqlCommand(SQLCMD, con, tran);
                            cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                            cmd.Parameters.AddWithValue("@TH_CUid", buid);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.ExecuteNonQuery();

                            //update PCSNP_MISCELLANEOUSENTRY
                            string SQLCMD1 = "update PCSNP_MISCELLANEOUSENTRY set Status=@Status,CUid=@CUid where LedgerEntryNo=@LedgerEntryNo and LedgerEntryType=@LedgerEntryType and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
                            // Ledger rows for this reference with type PURCHASE are marked D.
                            // GETPARTYADVBAL leaves status D rows out of its sums, so a voided
                            // purchase no longer counts toward any party's balance.
                            cmd = new SqlCommand(SQLCMD1, con, tran);
                            cmd.Parameters.AddWithValue("@Status", "D");
                            cmd.Parameters.AddWithValue("@CUid", buid);
                            cmd.Parameters.AddWithValue("@LedgerEntryNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@LedgerEntryType", "PURCHASE");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.ExecuteNonQuery();
                            tran.Commit();
                            con.Close();

                            MessageBox.Show("PURCHASE ENTRY DELETED SUCCESSFULLY");
                            dgvITEM.DataSource = null;
                            dgvITEM.Rows.Clear();
                            dgvPartyList.DataSource = null;
                            dgvPartyList.Visible = false;
                            dgvDrLedgerList.DataSource = null;
                            dgvDrLedgerList.Visible = false;
                            txtREFERENCENO.Text = "";
                            txtINVOICENO.Text = "";
                            txtTOTQTY.Text = "";
                            txtTAXAMT.Text = "";
                            txtNONTAXAMT.Text = "";
                            txtSGST.Text = "";
                            txtCGST.Text = "";
                            txtIGST.Text = "";
                            txtROUNDOFF.Text = "";
                            txtGROSSAMOUNT.Text = "";
                            statetype = "INTRA";
                            chkISLEDGER.Checked = true;
                            BINDTAX();

                            settamount = 0.0;
                            txtSUPPLIERID.Text = "";
                            txtDRLEDGERID.Text = "";
                            txtDRLEDGERNAME.Text = "";
                            label22.Text = "0.00 Dr.";
                            cmbLocation.Text = "";
                            txtREMARK.Text = "";
                            if (rbtnNEW.Checked)
                            {
                                GETREFERENCEBIND();
                            }
                            cmbFIRM.Focus();
                        }
                    }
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
        /// Form-wide key handling that runs only while neither lookup grid is visible, so these
        /// keys are not taken over while a ledger or party list is open. Enter and Tab move to the
        /// next control, Escape asks before closing, F1 opens the purchase profile search in modify
        /// mode only, and F4 opens the particular profile search in either mode.
        /// </summary>
        private void PRODUCTPURCHASEENTRY_KeyDown(object sender, KeyEventArgs e)
        {
            if (!dgvPartyList.Visible && !dgvDrLedgerList.Visible)
            {
                //ENTER NEXT CONTROL BEGIN
                if (e.KeyCode == System.Windows.Forms.Keys.Enter || e.KeyCode == System.Windows.Forms.Keys.Tab)
                {
                    if (cmbPARTICULAR.Focused == true)
                    {
                        if (e.KeyCode == System.Windows.Forms.Keys.Enter || e.KeyCode == System.Windows.Forms.Keys.Tab)
                        {
                            if (string.IsNullOrEmpty(cmbPARTICULAR.Text.Trim()))
                            {
                                // With no product typed, Enter or Tab skips the rest of the item
                                // row and lands on the save button. On this path the key press is
                                // not suppressed.
                                btnSAVE.Focus();
                            }
                            else
                            {
                                e.SuppressKeyPress = true;
                                // SuppressKeyPress stops the key from also reaching the focused
                                // control. SelectNextControl moves forward to the next tab stop,
                                // counts controls nested in containers, and wraps to the first
                                // control after the last one.
                                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                            }
                        }
                    }
                    else
                    {
                        e.SuppressKeyPress = true;
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }
                //ENTER NEXT CONTROL END

                //CLOSE BY ESCAPE KEY BEGIN
                if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                {
                    DialogResult result = System.Windows.Forms.MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (result == DialogResult.OK)
                    {
                        this.Close();
                    }
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                //CLOSE BY ESCAPE KEY END

                //PROFILE BY F1 KEY BEGIN
                if (e.KeyCode == System.Windows.Forms.Keys.F1 && rbtnMODIFY.Checked == true)
                {
                    helptext = "Purchase Profile";
                    // SEARCHFORM is given this form in its constructor. The delegate bound to its
                    // TXTPDATA method then passes the profile name, session, firm combo and
                    // organization. Finally the search form is shown modelessly with this form as
                    // its owner. pbPRODUCTHELP_Click, pbVEHICLEHELP_Click and txtVEHICLENO_KeyUp
                    // use the same four steps.
                    SEARCHFORM searchform = new SEARCHFORM(this);
                    delPassPV del = searchform.TXTPDATA;
                    del(helptext, session, cmbFIRM, organization);
                    searchform.Owner = this;
                    searchform.Show();
                }
                //PROFILE BY F1 KEY END

                //PROFILE BY F4 KEY BEGIN
                if (e.KeyCode == System.Windows.Forms.Keys.F4)
                {
                    helptext = "PE Particular Profile";
                    SEARCHFORM searchform = new SEARCHFORM(this);
                    delPassPV del = searchform.TXTPDATA;
                    del(helptext, session, cmbFIRM, organization);
                    searchform.Owner = this;
                    searchform.Show();
                }
                //PROFILE BY F4 KEY END
            }
        }

        /// <summary>
        /// A click in the product box hides any tooltip shown on it; cmbPARTICULAR_KeyPress does
        /// the same for key presses, and txtINVOICENO_KeyPress for the invoice box.
        /// </summary>
        private void cmbPARTICULAR_MouseClick(object sender, MouseEventArgs e)
        {
            toolTip.Hide(cmbPARTICULAR);
        }

        private void cmbPARTICULAR_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(cmbPARTICULAR);
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult result = System.Windows.Forms.MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (result == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// CheckedChanged fires both on the radio button that becomes checked and on the one that
        /// becomes unchecked, so the guard acts only for the newly chosen mode. New mode clears the
        /// grids and calls RECALCULATE against the now-empty item grid. It then clears the party,
        /// ledger, invoice and product fields and calls GETREFERENCEBIND.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked == true)
            {
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                dgvPartyList.DataSource = null;
                dgvPartyList.Visible = false;
                dgvDrLedgerList.DataSource = null;
                dgvDrLedgerList.Visible = false;
                RECALCULATE();
                txtREFERENCENO.Text = "";
                txtSUPPLIERID.Text = "";
                txtDRLEDGERID.Text = "";
                txtDRLEDGERNAME.Text = "";
                label22.Text = "0.00 Dr.";
                cmbLocation.Text = "";
                txtREMARK.Text = "";
                txtINVOICENO.Text = "";
                cmbPARTICULAR.Text = "";
                chkISLEDGER.Checked = true;
                GETREFERENCEBIND();
                cmbFIRM.Focus();
            }
        }

        /// <summary>
        /// Modify mode clears the same grids and recalculates, but it does not call
        /// GETREFERENCEBIND, so the reference box stays empty. Unlike new mode, it leaves the debit
        /// ledger fields, the location and label22 as they were.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked == true)
            {
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                dgvPartyList.DataSource = null;
                dgvPartyList.Visible = false;
                dgvDrLedgerList.DataSource = null;
                dgvDrLedgerList.Visible = false;
                RECALCULATE();
                txtREFERENCENO.Text = "";
                txtINVOICENO.Text = "";
                txtSUPPLIERID.Text = "";
                txtREMARK.Text = "";
                cmbPARTICULAR.Text = "";
                chkISLEDGER.Checked = true;
                cmbFIRM.Focus();
            }
        }

        /// <summary>
        /// A blank invoice number takes the trimmed reference when focus leaves. For example,
        /// reference 125 with an empty invoice box gives invoice 125. A typed invoice number is
        /// kept.
        /// </summary>
        private void txtINVOICENO_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty( txtINVOICENO.Text.Trim()))
            {
                txtINVOICENO.Text = txtREFERENCENO.Text.Trim();
            }
        }

        private void txtINVOICENO_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolTip.Hide(txtINVOICENO);
        }

        /// <summary>
        /// Column 0 serves as the remove control, and RowIndex &gt;= 0 ignores clicks on the header
        /// row, which has index -1. After the row is removed, column 1 is renumbered from 1 using
        /// the shared count field, and the totals are recomputed. For example, if rows 1, 2 and 3
        /// lose row 2, the remaining rows show 1 and 2.
        /// </summary>
        private void dgvITEM_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                dgvITEM.Rows.RemoveAt(e.RowIndex);
                count = 1;
                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    dgvITEM.Rows[i].Cells[1].Value = count.ToString();
                    count++;
                }
                RECALCULATE();
            }
        }

        private void pbPRODUCTHELP_Click(object sender, EventArgs e)
        {
            helptext = "PE Particular Profile";
            SEARCHFORM searchform = new SEARCHFORM(this);
            delPassPV del = searchform.TXTPDATA;
            del(helptext, session, cmbFIRM,organization);
            searchform.Owner = this;
            searchform.Show();
        }

        /// <summary>
        /// A quantity box left blank becomes "0.00" when focus leaves, so the box never stays empty
        /// after the user moves on; txtPURCOST_Leave does the same for the cost.
        /// </summary>
        private void txtQUANTITY_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()))
            {
                txtQUANTITY.Text = "0.00";
            }
        }

        private void txtPURCOST_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
            {
                txtPURCOST.Text = "0.00";
            }
        }

        /// <summary>
        /// Typing in the amount box accepts digits, control keys such as Backspace, and a single
        /// decimal point. A '.' is rejected when the text already contains one: "12.5" followed by
        /// '.' is refused, while "125" followed by '.' is accepted. Any other character is
        /// swallowed.
        /// </summary>
        private void txtAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtAMOUNT.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!char.IsControl(e.KeyChar) && (!char.IsDigit(e.KeyChar)))
            {
                if (e.KeyChar != '.')
                e.Handled = true;
            }
        }

        private void pbVEHICLEHELP_Click(object sender, EventArgs e)
        {
            helptext = "PE Vehicle Profile";
            SEARCHFORM searchform = new SEARCHFORM(this);
            delPassPV del = searchform.TXTPDATA;
            del(helptext, session, cmbFIRM,organization);
            searchform.Owner = this;
            searchform.Show();
        }

        /// <summary>
        /// Every key release in the vehicle box opens a new SEARCHFORM for the vehicle profile,
        /// just as the vehicle help icon does.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            helptext = "PE Vehicle Profile";
            SEARCHFORM searchform = new SEARCHFORM(this);
            delPassPV del = searchform.TXTPDATA;
            del(helptext, session, cmbFIRM,organization);
            searchform.Owner = this;
            searchform.Show();
        }

        /// <summary>
        /// Looks up the party by exact trimmed id each time the id text changes. A match copies the
        /// name, the GroupType into pvtype, the StateType into statetype and the location, then
        /// recomputes the balance. With no match, the supplier fields and label26 are cleared and
        /// pvtype and statetype fall back to Debtor and INTRA. Clearing a non-empty id raises this
        /// handler once more for the empty id. Assigning the same empty text again raises no
        /// further event.
        /// </summary>
        private void txtSUPPLIERID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string SQLCMD = "select PartyName,GroupType,StateType,LedgerLocation from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(SQLCMD, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtSUPPLIERID.Text.Trim());
                dsSUPPLIERID = new DataSet();
                da.Fill(dsSUPPLIERID, "PCSNP_PARTYMASTER");
                if (dsSUPPLIERID.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtSUPPLIER.Text = dsSUPPLIERID.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                    pvtype = dsSUPPLIERID.Tables["PCSNP_PARTYMASTER"].Rows[0]["GroupType"].ToString();
                    statetype = dsSUPPLIERID.Tables["PCSNP_PARTYMASTER"].Rows[0]["StateType"].ToString();
                    cmbLocation.Text = dsSUPPLIERID.Tables["PCSNP_PARTYMASTER"].Rows[0]["LedgerLocation"].ToString();
                    // This call has to come after pvtype is set from GroupType. GETPARTYADVBAL
                    // overwrites pvtype with the opening-balance type, or with Creditor when the
                    // party has no active opening balance.
                    GETPARTYADVBAL();
                }
                else
                {
                    txtSUPPLIERID.Text = "";
                    txtSUPPLIER.Text = "";
                    cmbLocation.Text = "";
                    label26.Text = "0.00 Dr.";
                    pvtype = "Debtor";
                    statetype = "INTRA";
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }

        }

        /// <summary>
        /// Computes the supplier's balance for the current session and organization and shows it in
        /// label26. The credit side is the opening credit plus all non-voided entries where the
        /// party is the credit ledger. The debit side is the opening debit plus all non-voided
        /// entries where the party is the debit ledger. Whichever side is larger gives the
        /// difference and its Cr. or Dr. suffix.
        /// </summary>
        private void GETPARTYADVBAL()
        {
            try
            {
                //GET PARTY ADV AMT BEGIN
                tdramt = "0.00";
                tcramt = "0.00";

                //GET OPENING BALANCE
                string SQLCMD1 = "select OpnType,OpnDebit,OpnCredit from PCSNP_POPNBAL where OpnPCode=@OpnPCode and OpnActive=@OpnActive and OpnSession=@OpnSession and OpnFirm=@OpnFirm";
                da = new SqlDataAdapter(SQLCMD1, con);
                da.SelectCommand.Parameters.AddWithValue("@OpnPCode", txtSUPPLIERID.Text.Trim());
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


                //GET DR AMT
                string SQLCMD2 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as DRAMT from PCSNP_MISCELLANEOUSENTRY where DrLedgerId=@DrLedgerId and Status<>@Status and Session=@Session and Firm=@Firm";
                // An aggregate with no GROUP BY always returns one row, and the outer ISNULL turns
                // an empty SUM into 0. So with no matching entries the total reads 0, not null.
                // Amounts are converted to DECIMAL(18,2) before they are summed, and rows with
                // status D are left out.
                da = new SqlDataAdapter(SQLCMD2, con);
                da.SelectCommand.Parameters.AddWithValue("@DrLedgerId", txtSUPPLIERID.Text.Trim());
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

                //GET CR AMT
                string SQLCMD3 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as CRAMT from PCSNP_MISCELLANEOUSENTRY where CrLedgerId=@CrLedgerId and Status<>@Status and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(SQLCMD3, con);
                da.SelectCommand.Parameters.AddWithValue("@CrLedgerId", txtSUPPLIERID.Text.Trim());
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

                // Example: opening credit 500 plus credit entries 1200 gives 1700, against opening
                // debit 0 plus debit entries 300. Since 1700 ≥ 300, the label shows "1400.00 Cr.".
                // When both sides are equal, the label shows "0.00 Cr.".
                if (Convert.ToDouble(tcramt) + Convert.ToDouble(opncramt) >= Convert.ToDouble(tdramt) + Convert.ToDouble(opndramt))
                {
                    label26.Text = (Convert.ToDouble(tcramt) + Convert.ToDouble(opncramt) - Convert.ToDouble(tdramt) - Convert.ToDouble(opndramt)).ToString("0.00") + " Cr.";
                }
                else
                {
                    label26.Text = (Convert.ToDouble(tdramt) + Convert.ToDouble(opndramt) - Convert.ToDouble(tcramt) - Convert.ToDouble(opncramt)).ToString("0.00") + " Dr.";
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
        /// The Delete key is swallowed here, and cmbFIRM_KeyPress swallows every character. As a
        /// result, keystrokes cannot type over or delete the firm text, and only other ways of
        /// changing it raise cmbFIRM_TextChanged.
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
        /// Checking the box copies the trimmed reference into the invoice number. Unchecking it
        /// empties the invoice number, even if the user has edited it since.
        /// </summary>
        private void chkSAMEASREF_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSAMEASREF.Checked == true)
            {
                txtINVOICENO.Text = txtREFERENCENO.Text.Trim();
            }
            if (chkSAMEASREF.Checked == false)
            {
                txtINVOICENO.Text = "";
            }
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();
            dgvPartyList.DataSource = null;
            dgvPartyList.Visible = false;
            dgvDrLedgerList.DataSource = null;
            dgvDrLedgerList.Visible = false;
            txtSUPPLIERID.Text = "";
            txtDRLEDGERID.Text = "";
            txtDRLEDGERNAME.Text = "";
            label22.Text = "0.00 Dr.";
            cmbLocation.Text = "";
            txtREMARK.Text = "";

            dateINVOICE.Text = DateTime.Now.Date.ToString("dd-MM-yyyy");
            txtTOTQTY.Text = "";
            txtTAXAMT.Text = "";
            txtNONTAXAMT.Text = "";
            txtSGST.Text = "";
            txtCGST.Text = "";
            txtIGST.Text = "";
            txtROUNDOFF.Text = "";
            txtGROSSAMOUNT.Text = "";
            settamount = 0.0;

            statetype = "INTRA";
            chkISLEDGER.Checked = true;
            BINDTAX();
            txtREFERENCENO.Text = "";
            txtINVOICENO.Text = "";
            if (rbtnNEW.Checked)
            {
                GETREFERENCEBIND();
            }
            cmbFIRM.Focus();

        }
        /// <summary>
        /// Changing the firm throws away the current entry. The grids, supplier, remark, totals and
        /// reference are cleared, statetype returns to INTRA before BINDTAX, and GETREFERENCEBIND
        /// runs again in new mode. Unlike btnRESET_Click, this handler does not itself clear the
        /// debit ledger fields, label22 or the ledger checkbox. Clearing the supplier id goes
        /// through txtSUPPLIERID_TextChanged.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();
            dgvPartyList.DataSource = null;
            dgvPartyList.Visible = false;
            dgvDrLedgerList.DataSource = null;
            dgvDrLedgerList.Visible = false;
            txtSUPPLIERID.Text = "";
            txtREMARK.Text = "";

            dateINVOICE.Text = DateTime.Now.Date.ToString("dd-MM-yyyy");
            txtTOTQTY.Text = "";
            txtTAXAMT.Text = "";
            txtNONTAXAMT.Text = "";
            txtSGST.Text = "";
            txtCGST.Text = "";
            txtIGST.Text = "";
            txtROUNDOFF.Text = "";
            txtGROSSAMOUNT.Text = "";
            settamount = 0.0;

            statetype = "INTRA";
            BINDTAX();
            txtREFERENCENO.Text = "";
            txtINVOICENO.Text = "";
            if (rbtnNEW.Checked)
            {
                GETREFERENCEBIND();
            }
            cmbFIRM.Focus();
        }


        /// <summary>
        /// Only stores values in form fields: the invoice date as both frmdt and todt, the supplier
        /// name and trimmed id, and sdw set to "N". Nothing else happens in this handler.
        /// </summary>
        private void btnLEDGER_Click(object sender, EventArgs e)
        {
            frmdt =  dateINVOICE.Text;
            todt =  dateINVOICE.Text;
            partyname =  txtSUPPLIER.Text;
            partycode =  txtSUPPLIERID.Text.Trim();
            sdw = "N";
        }

        private void txtSUPPLIERID_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Every typed character is swallowed, so the supplier id does not change from typing.
        /// Assignments from code still raise txtSUPPLIERID_TextChanged.
        /// </summary>
        private void txtSUPPLIERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Each key release re-queries the debit-ledger list with the current text, shows it, and
        /// selects its first row so the current cell starts there. An empty box hides the list, and
        /// PRODUCTPURCHASEENTRY_KeyDown resumes handling Enter, Tab and function keys, since it
        /// skips them while the list is visible.
        /// </summary>
        private void txtDRLEDGERID_KeyUp(object sender, KeyEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtDRLEDGERID.Text.Trim()))
            {
                dgvDrLedgerList.Visible = true;
                dgvDrLedgerList.DataSource = PopulateDrLedgerDataGridView();
                // PopulateDrLedgerDataGridView returns null for an empty search term or after a
                // SqlException. A null DataSource leaves the grid with no rows, so this count
                // check keeps Rows[0] from being read.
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
        /// Runs SP_LEDGERKEYUP with Action LEDGER and the trimmed box text as SearchTerm, and
        /// returns the shared dt field filled with the result. Fill opens and closes the connection
        /// around the query when it starts closed. A SqlException gives null, while any other
        /// exception reaches the caller.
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


                    // Add the search term parameter
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtDRLEDGERID.Text.Trim());

                    dt = new DataTable();
                    da.Fill(dt);

                    return dt;
                }
                return null;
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
    }
}

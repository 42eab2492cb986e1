/*
 * Handles the events of a Windows Forms sale-entry screen against SQL Server. It resets the form,
 * fills product and party details as fields change, soft-deletes a saved sale in one transaction,
 * works out a party's running balance, drives keyboard navigation and opens search windows. Every
 * handler shares the form's connection con, adapter da, command cmd, the DataSets and string
 * fields such as statetype, pvtype and discper. Each database handler closes con in its finally
 * block, so the next handler finds it closed. Changing txtSUPPLIERID.Text runs a party lookup,
 * which then calls GETPARTYADVBAL to show the balance.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using System.Net.NetworkInformation;
using System.Data.OleDb;

namespace ElviRel
{
    public partial class SALEENTRY : Form
    {
        /// <summary>
        /// Clears the item grid, both popup lists, the party and ledger fields and the totals, then
        /// calls BINDTAX. GETREFERENCEBIND runs only in New mode, so Modify mode is left with an
        /// empty reference box. Setting txtSUPPLIERID.Text raises its TextChanged lookup as a side
        /// effect.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            dgvITEM.DataSource = null;
            // DataSource is set to null first because Rows.Clear on a data-bound grid is not
            // allowed; the unbound rows can then be cleared.
            dgvITEM.Rows.Clear();
            dgvPartyList.DataSource = null;
            dgvPartyList.Visible = false;
            dgvDrLedgerList.DataSource = null;
            dgvDrLedgerList.Visible = false;
            txtSUPPLIERID.Text = "";
            txtCRLEDGERID.Text = "";
            txtCRLEDGERNAME.Text = "";
            // Restores the default balance text that a fresh form shows for the credit ledger.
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
            // settamount and statetype go back to their defaults: zero, and "INTRA", the same
            // state type used when a party lookup finds nothing.
            settamount = 0;
            statetype = "INTRA";
            chkISLEDGER.Checked = true;
            BINDTAX();
            txtREFERENCENO.Text = "";
            if (rbtnNEW.Checked)
            {
                GETREFERENCEBIND();
            }
            cmbFIRM.Focus();
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // OK closes the form; Cancel or dismissing the box leaves it open.
            DialogResult res = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (res == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// On leaving the product box, looks the product up by its exact trimmed name. A match
        /// fills tax, MRP, rate, discount, type and quantity on hand. No match warns, clears the
        /// box and puts focus back, so the user cannot move on with an unknown product.
        /// </summary>
        private void cmbPARTICULAR_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving an empty box skips the lookup, so the user can pass the product box
                // without choosing anything.
                if (!string.IsNullOrEmpty(cmbPARTICULAR.Text.Trim()))
                {
                    string _query = "select PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE from PCSNP_PRODUCTMASTER where PRODUCTNAME=@PRODUCTNAME";
                    da = new SqlDataAdapter(_query, con);
                    da.SelectCommand.Parameters.AddWithValue("@PRODUCTNAME", cmbPARTICULAR.Text.Trim());

                    dsPARTICULARDETAIL = new DataSet();
                    da.Fill(dsPARTICULARDETAIL, "PCSNP_PRODUCTMASTER");

                    // Only the first matching row is used, even if several products share the
                    // name.
                    if (dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows.Count > 0)
                    {
                        cmbTAX.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["TAX"].ToString();
                        txtMRP.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["MRP"].ToString();
                        // The rate box gets the product's SALERATE column, not PURRATE, even
                        // though both are selected.
                        txtPURCOST.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["SALERATE"].ToString();
                        discper = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["DISCPER"].ToString();
                        particulartype = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["TYPE"].ToString();
                        label11.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["QOH"].ToString();
                    }
                    else
                    {
                        MessageBox.Show("PARTICULAR NOT FOUND");
                        // Clearing the text raises cmbPARTICULAR_TextChanged, which finds no
                        // product for "" and loads the defaults (tax "NT", MRP and rate 0,
                        // quantity 1).
                        cmbPARTICULAR.Text = "";
                        cmbPARTICULAR.Focus();
                    }
                }
            }
            catch (SqlException exc)
            {
                MessageBox.Show(exc.Message);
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
        /// Runs the same product query on every text change, so partial names typed so far find
        /// nothing and reset the line to defaults. Once the text matches a product name exactly,
        /// the product's values replace them.
        /// </summary>
        private void cmbPARTICULAR_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string _query = "select PURTAX,TAX,MRP,PURRATE,SALERATE,DISCPER,QOH,TYPE from PCSNP_PRODUCTMASTER where PRODUCTNAME=@PRODUCTNAME";
                da = new SqlDataAdapter(_query, con);
                da.SelectCommand.Parameters.AddWithValue("@PRODUCTNAME", cmbPARTICULAR.Text.Trim());

                dsPARTICULARDETAIL = new DataSet();
                da.Fill(dsPARTICULARDETAIL, "PCSNP_PRODUCTMASTER");

                if (dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows.Count > 0)
                {
                    cmbTAX.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["TAX"].ToString();
                    txtMRP.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["MRP"].ToString();
                    txtPURCOST.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["SALERATE"].ToString();
                    discper = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["DISCPER"].ToString();
                    particulartype = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["TYPE"].ToString();
                    label11.Text = dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows[0]["QOH"].ToString();
                }
                // This is a separate check rather than an else, and it covers the no-match case.
                // Quantity is set to 1 and the amount cleared only here; a match leaves both as
                // the user typed them.
                if (dsPARTICULARDETAIL.Tables["PCSNP_PRODUCTMASTER"].Rows.Count == 0)
                {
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
            catch (SqlException exc)
            {
                MessageBox.Show(exc.Message);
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
        /// Soft-deletes a saved sale by reference number and only acts in Modify mode. The steps
        /// run in order: stock reversal, trip history set to 'D', then ledger entries set to 'D'.
        /// The commands share one transaction, so a failure part-way leaves none of the steps
        /// applied.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked)
                {
                    // An empty reference number shows a tooltip on the box instead of a message
                    // box and runs no database command.
                    if (string.IsNullOrEmpty(txtREFERENCENO.Text.Trim()))
                    {
                        toolTip.ToolTipTitle = "EMPTY";
                        toolTip.Show("PURCHASE REFERENCE NO. SHOULDN'T EMPTY", txtREFERENCENO);
                        txtREFERENCENO.Focus();
                    }
                    else
                    {
                        DialogResult dresult = MessageBox.Show("Are you sure about to delete Purchase Entry ?", "QUERY", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dresult == DialogResult.Yes)
                        {
                            //DELETE SRBM QOH
                            cmd = new SqlCommand("SP_MANAGESRBMQOH", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "1");
                            cmd.Parameters.AddWithValue("@ReferenceNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@MachName", mname);
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            con.Open();
                            // The connection is opened explicitly because the transaction must be
                            // started on an open connection before any command runs.
                            SqlTransaction tran = con.BeginTransaction();
                            // The first command was created before the transaction existed, so it
                            // has to be attached here. SqlClient refuses to run a command on a
                            // connection with a pending local transaction unless the command
                            // carries that transaction.
                            cmd.Transaction = tran;
                            cmd.ExecuteNonQuery();
                            //DELETE TRIP MASTER
                            string _query2 = ("update PCSNP_TRIPHISTORY set " + "TH_THStatus=@TH_THStatus,TH_CUid=@TH_CUid " + "where TH_No=@TH_No and TH_Type=@TH_Type and Session=@Session and SubFirm=@SubFirm and Firm=@Firm");
                            // The two updates are created with the transaction from the start.
                            // They match rows on reference number, type "SALE", session, sub-firm
                            // and firm, so the same number under another firm or session is left
                            // alone.
                            cmd = new SqlCommand(_query2, con, tran);
                            cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                            cmd.Parameters.AddWithValue("@TH_CUid", buid);
                            cmd.Parameters.AddWithValue("@TH_No", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@TH_Type", "SALE");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.ExecuteNonQuery();
                            //DELETE MISCELLENEOUSENTRY
                            string _query3 = ("update PCSNP_MISCELLANEOUSENTRY set " + "Status=@Status,CUid=@CUid " + "where LedgerEntryNo=@LedgerEntryNo and LedgerEntryType=@LedgerEntryType and Session=@Session and SubFirm=@SubFirm and Firm=@Firm");
                            cmd = new SqlCommand(_query3, con, tran);
                            cmd.Parameters.AddWithValue("@Status", "D");
                            cmd.Parameters.AddWithValue("@CUid", buid);
                            cmd.Parameters.AddWithValue("@LedgerEntryNo", txtREFERENCENO.Text.Trim());
                            cmd.Parameters.AddWithValue("@LedgerEntryType", "SALE");
                            cmd.Parameters.AddWithValue("@Session", session);
                            cmd.Parameters.AddWithValue("@SubFirm", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", organization);
                            cmd.ExecuteNonQuery();
                            // The transaction is committed only after all three commands succeed;
                            // the form is cleared only after the commit.
                            tran.Commit();
                            con.Close();
                            MessageBox.Show("SALE ENTRY DELETED SUCCESSFULLY");
                            // The clearing below repeats btnRESET_Click, except that the invoice
                            // date is kept.
                            dgvITEM.DataSource = null;
                            dgvITEM.Rows.Clear();
                            dgvPartyList.DataSource = null;
                            dgvPartyList.Visible = false;
                            dgvDrLedgerList.DataSource = null;
                            dgvDrLedgerList.Visible = false;
                            txtREFERENCENO.Text = "";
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
                            settamount = 0;
                            txtSUPPLIERID.Text = "";
                            txtCRLEDGERID.Text = "";
                            txtCRLEDGERNAME.Text = "";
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
            catch (SqlException exc)
            {
                MessageBox.Show(exc.Message);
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
        /// Handles keys at form level, but only while neither popup list is showing. This lets
        /// arrow, Enter and Escape keys inside those lists work without moving focus or closing the
        /// form.
        /// </summary>
        private void PRODUCTPURCHASEENTRY_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgvPartyList.Visible == false && dgvDrLedgerList.Visible == false)
            {

                // Enter and Tab both move focus forward in tab order, wrapping at the end and
                // including nested controls.
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    if (cmbPARTICULAR.Focused)
                    {
                        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                        {
                            // Pressing Enter or Tab on an empty product box jumps straight to
                            // Save, which ends item entry. With a product chosen, focus moves on
                            // to the next field as usual.
                            if (string.IsNullOrEmpty(cmbPARTICULAR.Text.Trim()))
                            {
                                btnSAVE.Focus();
                            }
                            else
                            {
                                // SuppressKeyPress stops the Enter key from also reaching the
                                // focused control as a key press.
                                e.SuppressKeyPress = true;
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

                // Escape asks before closing, like the Close button.
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult res = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (res == DialogResult.OK)
                    {
                        this.Close();
                    }
                    if (res == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // F1 opens the sale search only in Modify mode, where an existing sale is picked.
                // F4 opens the product search in either mode.
                if (e.KeyCode == Keys.F1 && rbtnMODIFY.Checked)
                {
                    helptext = "Sale Profile";

                    // The search form gets this form as its creator. The delegate bound to its
                    // TXTPDATA method passes the profile text, session, firm combo and
                    // organization before the window is shown. Setting Owner keeps it above this
                    // form; Show is modeless, so this handler returns at once.
                    SEARCHFORM secondForm = new SEARCHFORM(this);
                    delPassPV pd = new delPassPV(secondForm.TXTPDATA); pd.Invoke(helptext, session, cmbFIRM, organization);
                    secondForm.Owner = this;
                    secondForm.Show();
                }

                if (e.KeyCode == Keys.F4)
                {
                    helptext = "SE Particular Profile";
                    SEARCHFORM secondForm = new SEARCHFORM(this);
                    delPassPV pd = new delPassPV(secondForm.TXTPDATA); pd.Invoke(helptext, session, cmbFIRM, organization);
                    secondForm.Owner = this;
                    secondForm.Show();
                }
            }
        }

        /// <summary>
        /// A mouse click or key press in the product box hides any tooltip left on that box.
        /// </summary>
        private void cmbPARTICULAR_MouseClick(object sender, MouseEventArgs e)
        {
            this.toolTip.Hide(this.cmbPARTICULAR);
        }

        private void cmbPARTICULAR_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.toolTip.Hide(this.cmbPARTICULAR);
        }

        /// <summary>
        /// Toolbar Close uses the same confirmation as the Close button.
        /// </summary>
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (res == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Opens the search window with the supplier profile text, in the same way as the other
        /// search buttons.
        /// </summary>
        private void pbSUPPHELP_Click(object sender, EventArgs e)
        {
            helptext = "SE Supplier Profile";
            SEARCHFORM secondForm = new SEARCHFORM(this);
            delPassPV pd = new delPassPV(secondForm.TXTPDATA); pd.Invoke(helptext, session, cmbFIRM, organization);
            secondForm.Owner = this;
            secondForm.Show();
        }

        /// <summary>
        /// CheckedChanged fires for the radio button being unchecked too, so the Checked test
        /// limits this to switching into New mode.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                dgvITEM.DataSource = null;
                dgvITEM.Rows.Clear();
                dgvPartyList.DataSource = null;
                dgvPartyList.Visible = false;
                dgvDrLedgerList.DataSource = null;
                dgvDrLedgerList.Visible = false;
                // RECALCULATE runs after the item grid is emptied, so it works over an empty grid.
                RECALCULATE();
                txtREFERENCENO.Text = "";
                txtSUPPLIERID.Text = "";
                txtCRLEDGERID.Text = "";
                txtCRLEDGERNAME.Text = "";
                label22.Text = "0.00 Dr.";
                cmbLocation.Text = "";
                txtREMARK.Text = "";
                cmbPARTICULAR.Text = "";
                chkISLEDGER.Checked = true;
                // Unlike Modify mode, New mode also clears the credit ledger, location and balance
                // label and calls GETREFERENCEBIND.
                GETREFERENCEBIND();
                cmbFIRM.Focus();
            }
        }

        /// <summary>
        /// Switching into Modify mode leaves the reference box empty for the user to fill. It keeps
        /// the credit ledger fields, location and balance label as they were.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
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
                txtREMARK.Text = "";
                cmbPARTICULAR.Text = "";
                chkISLEDGER.Checked = true;
                cmbFIRM.Focus();
            }
        }

        /// <summary>
        /// Column 0 is the remove-row button; clicks on the header (row -1) are ignored.
        /// </summary>
        private void dgvITEM_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                dgvITEM.Rows.RemoveAt(e.RowIndex);
                // Renumbers the serial column from 1 after the removal. For example, deleting the
                // second of four rows leaves three rows numbered 1, 2, 3. Totals are then
                // recalculated from the remaining rows.
                count = 1;
                for (int i = 0; i < dgvITEM.Rows.Count; i++)
                {
                    dgvITEM.Rows[i].Cells[1].Value = count.ToString();
                    count = count + 1;
                }
                RECALCULATE();
            }
        }

        /// <summary>
        /// Same product search as F4, opened from the help icon.
        /// </summary>
        private void pbPRODUCTHELP_Click(object sender, EventArgs e)
        {
            helptext = "SE Particular Profile";
            SEARCHFORM secondForm = new SEARCHFORM(this);
            delPassPV pd = new delPassPV(secondForm.TXTPDATA); pd.Invoke(helptext, session, cmbFIRM, organization);
            secondForm.Owner = this;
            secondForm.Show();
        }

        /// <summary>
        /// An empty quantity becomes "0.00" on leaving, so later numeric code never sees a blank.
        /// Any other text is left as it is.
        /// </summary>
        private void txtQUANTITY_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtQUANTITY.Text.Trim()))
            {
                txtQUANTITY.Text = "0.00";
            }
        }

        /// <summary>
        /// The rate box is treated the same way: blank becomes "0.00".
        /// </summary>
        private void txtPURCOST_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
            {
                txtPURCOST.Text = "0.00";
            }
        }

        /// <summary>
        /// Lets through only digits, control keys such as Backspace, and a single decimal point.
        /// For example, with "12.5" in the box a second '.' is rejected, and so is the letter 'a'.
        /// </summary>
        private void txtAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 46 is '.'; it is accepted only if the box holds no point yet.
            if (e.KeyChar == (char)46)
            {
                if (txtAMOUNT.Text.Contains("."))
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
        /// Opens the vehicle search from the help icon.
        /// </summary>
        private void pbVEHICLEHELP_Click(object sender, EventArgs e)
        {
            helptext = "SE Vehicle Profile";
            SEARCHFORM secondForm = new SEARCHFORM(this);
            delPassPV pd = new delPassPV(secondForm.TXTPDATA); pd.Invoke(helptext, session, cmbFIRM, organization);
            secondForm.Owner = this;
            secondForm.Show();
        }

        /// <summary>
        /// Opens a new vehicle search window each time a key is released in the vehicle box.
        /// </summary>
        private void txtVEHICLENO_KeyUp(object sender, KeyEventArgs e)
        {
            helptext = "SE Vehicle Profile";
            SEARCHFORM secondForm = new SEARCHFORM(this);
            delPassPV pd = new delPassPV(secondForm.TXTPDATA); pd.Invoke(helptext, session, cmbFIRM, organization);
            secondForm.Owner = this;
            secondForm.Show();
        }

        /// <summary>
        /// Looks up the party by its exact id and fills name, group type, state type and location,
        /// then works out the balance. No match clears the party fields and puts pvtype and
        /// statetype back to "Debtor" and "INTRA".
        /// </summary>
        private void txtSUPPLIERID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string _query = "select PartyName,GroupType,StateType,LedgerLocation from PCSNP_PARTYMASTER where PartyId=@PartyId";
                da = new SqlDataAdapter(_query, con);
                da.SelectCommand.Parameters.AddWithValue("@PartyId", txtSUPPLIERID.Text.Trim());

                dsSUPPLIERID = new DataSet();
                da.Fill(dsSUPPLIERID, "PCSNP_PARTYMASTER");

                // GETPARTYADVBAL must run after the party fields are set, because it reads
                // txtSUPPLIERID and may overwrite pvtype.
                if (dsSUPPLIERID.Tables["PCSNP_PARTYMASTER"].Rows.Count > 0)
                {
                    txtSUPPLIER.Text = dsSUPPLIERID.Tables["PCSNP_PARTYMASTER"].Rows[0]["PartyName"].ToString();
                    pvtype = dsSUPPLIERID.Tables["PCSNP_PARTYMASTER"].Rows[0]["GroupType"].ToString();
                    statetype = dsSUPPLIERID.Tables["PCSNP_PARTYMASTER"].Rows[0]["StateType"].ToString();
                    cmbLocation.Text = dsSUPPLIERID.Tables["PCSNP_PARTYMASTER"].Rows[0]["LedgerLocation"].ToString();
                    GETPARTYADVBAL();
                }
                else
                {
                    // Setting the id to "" raises this handler again with an empty id. When the
                    // box is already empty, no further TextChanged is raised, so this does not
                    // loop.
                    txtSUPPLIERID.Text = "";
                    txtSUPPLIER.Text = "";
                    cmbLocation.Text = "";
                    label26.Text = "0.00 Dr.";
                    pvtype = "Debtor";
                    statetype = "INTRA";
                }
            }
            catch (SqlException exc)
            {
                MessageBox.Show(exc.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Shows the party's balance in label26: opening balance plus all ledger entries not marked
        /// 'D' for the current session and firm. The party is taken from txtSUPPLIERID and must be
        /// set first.
        /// </summary>
        private void GETPARTYADVBAL()
        {
            try
            {
                // The running totals start at "0.00", so a failed query leaves zero rather than
                // the previous party's figures.
                tdramt = "0.00";
                tcramt = "0.00";

                string _query = "select OpnType,OpnDebit,OpnCredit from PCSNP_POPNBAL where OpnPCode=@OpnPCode and OpnActive=@OpnActive and OpnSession=@OpnSession and OpnFirm=@OpnFirm";
                da = new SqlDataAdapter(_query, con);
                da.SelectCommand.Parameters.AddWithValue("@OpnPCode", txtSUPPLIERID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@OpnActive","Active");
                da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                da.SelectCommand.Parameters.AddWithValue("@OpnFirm", organization);
                dsOPNBAL = new DataSet();
                da.Fill(dsOPNBAL, "PCSNP_POPNBAL");
                if (dsOPNBAL.Tables["PCSNP_POPNBAL"].Rows.Count > 0)
                {
                    // The opening-balance type replaces the GroupType read from the party master.
                    // With no opening row, pvtype becomes "Creditor".
                    pvtype = dsOPNBAL.Tables["PCSNP_POPNBAL"].Rows[0]["OpnType"].ToString();
                    // A NULL database value turns into an empty string through ToString, so it is
                    // replaced with "0.00" before any numeric conversion.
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

                // Sums every entry that debits this party; the nested ISNULL turns both null
                // amounts and an empty set into 0.
                string _query2 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as DRAMT from PCSNP_MISCELLANEOUSENTRY where DrLedgerId=@DrLedgerId and Status<>@Status and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(_query2, con);
                da.SelectCommand.Parameters.AddWithValue("@DrLedgerId", txtSUPPLIERID.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                dsDRAMT = new DataSet();
                da.Fill(dsDRAMT, "PCSNP_MISCELLANEOUSENTRY");
                if (dsDRAMT.Tables["PCSNP_MISCELLANEOUSENTRY"].Rows.Count > 0)
                {
                    // The sum is rounded to two places as text, and converted back to double in
                    // the comparison below.
                    tdramt = Convert.ToDouble(dsDRAMT.Tables["PCSNP_MISCELLANEOUSENTRY"].Rows[0]["DRAMT"]).ToString("0.00");
                }
                else
                {
                    tdramt = "0.00";
                }

                // Same sum for entries that credit this party.
                string _query3 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as CRAMT from PCSNP_MISCELLANEOUSENTRY where CrLedgerId=@CrLedgerId and Status<>@Status and Session=@Session and Firm=@Firm";
                da = new SqlDataAdapter(_query3, con);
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

                // Compares total credits (ledger plus opening) with total debits and shows the
                // difference on the larger side. For example, opening credit 500, credits 1200 and
                // debits 2000 give 1700 against 2000, so label26 shows "300.00 Dr.". Equal totals
                // show "0.00 Cr." because the test is >=.
                if (Convert.ToDouble(tcramt) + Convert.ToDouble(opncramt) >= Convert.ToDouble(tdramt) + Convert.ToDouble(opndramt))
                {
                    label26.Text = ((Convert.ToDouble(tcramt) + Convert.ToDouble(opncramt)) - (Convert.ToDouble(tdramt) + Convert.ToDouble(opndramt))).ToString("0.00") + " Cr.";
                }
                else
                {
                    label26.Text = ((Convert.ToDouble(tdramt) + Convert.ToDouble(opndramt)) - (Convert.ToDouble(tcramt) + Convert.ToDouble(opncramt))).ToString("0.00") + " Dr.";
                }
            }
            catch (SqlException exc)
            {
                MessageBox.Show(exc.Message);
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
        /// Blocks the Delete key in the firm combo, so the firm text cannot be erased from the
        /// keyboard.
        /// </summary>
        private void cmbFIRM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Marks every typed character as handled, so the firm cannot be typed in.
        /// </summary>
        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The toolbar New command does the same clearing as btnRESET_Click.
        /// </summary>
        private void toolStripNew_Click(object sender, EventArgs e)
        {
            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();
            dgvPartyList.DataSource = null;
            dgvPartyList.Visible = false;
            dgvDrLedgerList.DataSource = null;
            dgvDrLedgerList.Visible = false;
            txtSUPPLIERID.Text = "";
            txtCRLEDGERID.Text = "";
            txtCRLEDGERNAME.Text = "";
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
            settamount = 0;
            statetype = "INTRA";
            chkISLEDGER.Checked = true;
            BINDTAX();
            txtREFERENCENO.Text = "";
            if (rbtnNEW.Checked)
            {
                GETREFERENCEBIND();
            }
            cmbFIRM.Focus();
        }

        /// <summary>
        /// Changing the firm throws away the items, party and totals entered so far, because they
        /// belong to the old firm. The credit ledger fields and location are not reset here
        /// directly.
        /// </summary>
        private void cmbFIRM_TextChanged(object sender, EventArgs e)
        {
            dgvITEM.DataSource = null;
            dgvITEM.Rows.Clear();
            dgvPartyList.DataSource = null;
            dgvPartyList.Visible = false;
            dgvDrLedgerList.DataSource = null;
            dgvDrLedgerList.Visible = false;
            // Clearing the party id raises its TextChanged lookup, which runs again with the empty
            // id.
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
            settamount = 0;
            statetype = "INTRA";
            BINDTAX();
            txtREFERENCENO.Text = "";
            if (rbtnNEW.Checked)
            {
                GETREFERENCEBIND();
            }
            cmbFIRM.Focus();
        }

        /// <summary>
        /// Copies the invoice date as both the from and to dates, together with the party name and
        /// id, into form fields; sdw is set to "N". Nothing else happens in this handler.
        /// </summary>
        private void btnLEDGER_Click(object sender, EventArgs e)
        {
            frmdt = dateINVOICE.Text;
            todt = dateINVOICE.Text;
            partyname = txtSUPPLIER.Text;
            partycode = txtSUPPLIERID.Text.Trim();
            sdw = "N";
        }

        private void txtSUPPLIERID_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        /// <summary>
        /// All typed characters are swallowed, so the party id can only change when code sets its
        /// Text.
        /// </summary>
        private void txtSUPPLIERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        //DR LEDGER
        private void txtDRLEDGERID_KeyUp(object sender, KeyEventArgs e)
        {
            // The debit ledger list is driven by the text in txtCRLEDGERID. Any text shows the
            // list and refills it on each key release; empty text hides it, and the form-level key
            // handling then works again.
            if (!string.IsNullOrEmpty(txtCRLEDGERID.Text.Trim()))
            {
                dgvDrLedgerList.Visible = true;
                // Binding may yield null if the search failed; the row check below then finds
                // nothing to select.
                dgvDrLedgerList.DataSource = PopulateDrLedgerDataGridView();
                if (dgvDrLedgerList.Rows.Count > 0)
                {
                    // Selects the first row and makes it current, so arrow keys and Enter start
                    // from the top match.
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
        /// Runs SP_LEDGERKEYUP with action "LEDGER" and the trimmed text as search term and returns
        /// the rows. It returns null when the text is empty or a SqlException occurs, so callers
        /// must accept null as "no list". The adapter opens the connection itself, and finally
        /// closes it.
        /// </summary>
        private DataTable PopulateDrLedgerDataGridView()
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
                return null;
            }
            catch (SqlException)
            {
                // SQL errors are swallowed here with no message, unlike the other handlers; the
                // list then simply shows nothing.
                return null;
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Typing in the ledger box hides any tooltip on txtCRLEDGERID.
        /// </summary>
        private void txtDRLEDGERID_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.toolTip.Hide(this.txtCRLEDGERID);
        }
    }
}

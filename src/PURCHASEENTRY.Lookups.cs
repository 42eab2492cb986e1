using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ElviRel
{
    public partial class PURCHASEENTRY : Form
    {
        private void txtDRLEDGERID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Down moves focus into the list and steps the selection one row. On the last row
                // it stops.
                this.ActiveControl = dgvDrLedgerList;
                if (dgvDrLedgerList.RowCount > 0 && dgvDrLedgerList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvDrLedgerList.Rows.Count;
                    int nextSelectionIndex = dgvDrLedgerList.SelectedCells[0].OwningRow.Index;
                    if (nextSelectionIndex == rowCount - 1)
                        return;
                    dgvDrLedgerList.ClearSelection();
                    dgvDrLedgerList.Rows[nextSelectionIndex + 1].Selected = true;
                    dgvDrLedgerList.CurrentCell = dgvDrLedgerList.Rows[nextSelectionIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvDrLedgerList.Visible && dgvDrLedgerList.Rows.Count > 0)
                {
                    // Enter in the text box always takes the first row, whatever row is
                    // highlighted. The balance for it is fetched later, when the box loses focus.
                    txtDRLEDGERID.Text = dgvDrLedgerList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtDRLEDGERNAME.Text = dgvDrLedgerList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvDrLedgerList.Focus();
                    dgvDrLedgerList.Visible = false;
                    cmbLocation.Focus();
                }
            }
        }

        private void txtDRLEDGERID_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // The combined flags equal Shift+Tab: LButton (1) | Back (8) gives the Tab key code
            // (9). Moving back out of the box hides the ledger list.
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvDrLedgerList.Visible = false;
            }
        }

        private void txtDRLEDGERID_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDRLEDGERID.Text.Trim()))
            {
                txtDRLEDGERNAME.Text = "";
            }
            // Runs even when the id is empty, so the balance label resets to "0.00 Dr.".
            GETDRADVBAL();
        }

        private void dgvDrLedgerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                this.moveDrLedgerUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                this.moveDrLedgerDown();
            }

            if (e.KeyCode == Keys.Enter)
            {
                if (dgvDrLedgerList.Rows.Count > 0)
                {
                    // Enter takes the row of CurrentCell. The up and down helpers change only the
                    // selected row, not CurrentCell.
                    txtDRLEDGERID.Text = dgvDrLedgerList.Rows[dgvDrLedgerList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtDRLEDGERNAME.Text = dgvDrLedgerList.Rows[dgvDrLedgerList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvDrLedgerList.Visible = false;
                    GETDRADVBAL();
                    cmbLocation.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape returns to the box with its text selected for retyping. The list stays
                // visible.
                txtDRLEDGERID.Select(0, txtDRLEDGERID.Text.Trim().Length);
                txtDRLEDGERID.Focus();
            }
        }

        private void moveDrLedgerUp()
        {
            try
            {
                if (dgvDrLedgerList.RowCount > 0 && dgvDrLedgerList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvDrLedgerList.Rows.Count;
                    // The first selected cell's row is taken as the current position. Nothing
                    // happens when no row is selected.
                    int nextSelection = dgvDrLedgerList.SelectedCells[0].OwningRow.Index;
                    if (nextSelection == 0)
                        return;
                    dgvDrLedgerList.ClearSelection();
                    dgvDrLedgerList.Rows[nextSelection - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                // Any error is discarded and the selection stays where it was.
                ex.ToString();
            }

        }

        private void moveDrLedgerDown()
        {
            try
            {
                if (dgvDrLedgerList.RowCount > 0 && dgvDrLedgerList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvDrLedgerList.Rows.Count;
                    int nextSelectionIndex = dgvDrLedgerList.SelectedCells[0].OwningRow.Index;
                    if (nextSelectionIndex == rowCount - 1)
                        return;
                    dgvDrLedgerList.ClearSelection();
                    dgvDrLedgerList.Rows[nextSelectionIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }

        private void GETDRADVBAL()
        {
            try
            {
                // An empty ledger id runs no queries and shows a zero debit balance.
                if (!string.IsNullOrEmpty(txtDRLEDGERID.Text.Trim()))
                {
                    // Reset so totals from the previously chosen ledger never carry into this one.
                    tdramt = "0.00";
                    tcramt = "0.00";
                    string sqlcmd = "select OpnType,OpnDebit,OpnCredit from PCSNP_POPNBAL where OpnPCode=@OpnPCode and OpnActive=@OpnActive and OpnSession=@OpnSession and OpnFirm=@OpnFirm";
                    da = new SqlDataAdapter(sqlcmd, con);
                    da.SelectCommand.Parameters.AddWithValue("@OpnPCode", txtDRLEDGERID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@OpnActive", "Active");
                    da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                    da.SelectCommand.Parameters.AddWithValue("@OpnFirm", organization);

                    dsOPNBAL = new System.Data.DataSet();
                    da.Fill(dsOPNBAL, "PCSNP_POPNBAL");
                    if (dsOPNBAL.Tables["PCSNP_POPNBAL"].Rows.Count > 0)
                    {
                        pvtype = dsOPNBAL.Tables["PCSNP_POPNBAL"].Rows[0]["OpnType"].ToString();
                        // A NULL column reads back as DBNull, whose ToString is empty, so it
                        // counts as 0.00.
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

                    // SUM with no GROUP BY always returns one row, and ISNULL turns an empty sum
                    // into 0. A ledger with no entries therefore yields 0, and the else branch
                    // below is only a fallback.
                    string cmd = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as DRAMT from PCSNP_MISCELLANEOUSENTRY where DrLedgerId=@DrLedgerId and Status<>@Status and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(cmd, con);
                    da.SelectCommand.Parameters.AddWithValue("@DrLedgerId", txtDRLEDGERID.Text.Trim());
                    // Rows with Status "D" are left out. Rows whose Status is NULL are left out
                    // too, because NULL <> 'D' is not true in SQL.
                    da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                    dsDRAMT = new System.Data.DataSet();
                    da.Fill(dsDRAMT, "PCSNP_MISCELLANEOUSENTRY");
                    if (dsDRAMT.Tables["PCSNP_MISCELLANEOUSENTRY"].Rows.Count > 0)
                    {
                        tdramt = Convert.ToDouble(dsDRAMT.Tables["PCSNP_MISCELLANEOUSENTRY"].Rows[0]["DRAMT"]).ToString("0.00");
                    }
                    else
                    {
                        tdramt = "0.00";
                    }

                    // The same ledger id is summed again, this time where it is the credit side of
                    // an entry.
                    string cmd2 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as CRAMT from PCSNP_MISCELLANEOUSENTRY where CrLedgerId=@CrLedgerId and Status<>@Status and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(cmd2, con);
                    da.SelectCommand.Parameters.AddWithValue("@CrLedgerId", txtDRLEDGERID.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                    dsCRAMT = new System.Data.DataSet();
                    da.Fill(dsCRAMT, "PCSNP_MISCELLANEOUSENTRY");
                    if (dsCRAMT.Tables["PCSNP_MISCELLANEOUSENTRY"].Rows.Count > 0)
                    {
                        tcramt = Convert.ToDouble(dsCRAMT.Tables["PCSNP_MISCELLANEOUSENTRY"].Rows[0]["CRAMT"]).ToString("0.00");
                    }
                    else
                    {
                        tcramt = "0.00";
                    }
                    // Credit side is posted credits plus opening credit, debit side is posted
                    // debits plus opening debit. A tie shows as "0.00 Cr.". Example: opening debit
                    // 100, posted debit 50, posted credit 200 gives 200 against 150, shown as
                    // "50.00 Cr.".
                    if ((Convert.ToDouble(tcramt) + Convert.ToDouble(opncramt)) >= (Convert.ToDouble(tdramt) + Convert.ToDouble(opndramt)))
                    {
                        label22.Text = (((Convert.ToDouble(tcramt) + Convert.ToDouble(opncramt)) - (Convert.ToDouble(tdramt) + Convert.ToDouble(opndramt)))).ToString("0.00") + " Cr.";
                    }
                    else
                    {
                        label22.Text = (((Convert.ToDouble(tdramt) + Convert.ToDouble(opndramt)) - (Convert.ToDouble(tcramt) + Convert.ToDouble(opncramt)))).ToString("0.00") + " Dr.";
                    }
                }
                else
                {
                    label22.Text = "0.00 Dr.";
                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes the connection itself when it finds it closed, and Close
                // on a closed connection does nothing. This only guarantees it is closed after an
                // error.
                con.Close();
            }
        }

        private void dgvDrLedgerList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Binding leaves nothing highlighted. Code that binds must select a row afterwards if
            // one should show.
            dgvDrLedgerList.ClearSelection();
        }

        private void txtSUPPLIER_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any typed character hides the supplier tooltip.
            toolTip.Hide(txtSUPPLIER);
        }

        private void txtSUPPLIER_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this.ActiveControl = dgvPartyList;
                if (dgvPartyList.RowCount > 0 && dgvPartyList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvPartyList.Rows.Count;
                    int nextSelectionIndex = dgvPartyList.SelectedCells[0].OwningRow.Index;
                    if (nextSelectionIndex == rowCount - 1)
                        return;
                    dgvPartyList.ClearSelection();
                    dgvPartyList.Rows[nextSelectionIndex + 1].Selected = true;
                    dgvPartyList.CurrentCell = dgvPartyList.Rows[nextSelectionIndex + 1].Cells[0];
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (dgvPartyList.Visible && dgvPartyList.Rows.Count > 0)
                {
                    txtSUPPLIERID.Text = dgvPartyList.Rows[0].Cells[0].FormattedValue.ToString();
                    txtSUPPLIER.Text = dgvPartyList.Rows[0].Cells[1].FormattedValue.ToString();
                    dgvPartyList.Focus();
                    dgvPartyList.Visible = false;
                    txtDRLEDGERID.Focus();
                }
            }
        }

        private void txtSUPPLIER_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                dgvPartyList.Visible = false;
            }
        }

        private void txtSUPPLIER_KeyUp(object sender, KeyEventArgs e)
        {
            // The list is queried again on every key release while the box has text. Emptying the
            // box unbinds and hides it.
            if (!string.IsNullOrEmpty(txtSUPPLIER.Text.Trim()))
            {
                this.dgvPartyList.Visible = true;
                dgvPartyList.DataSource = PopulatePartyDataGridView();
                // Row 0 is selected after the DataSource is set, because binding clears the
                // selection through DataBindingComplete. Reversing the order would leave no row
                // selected.
                if (dgvPartyList.Rows.Count > 0)
                {
                    dgvPartyList.Rows[0].Selected = true;
                    dgvPartyList.CurrentCell = dgvPartyList.Rows[0].Cells[0];
                }
            }
            else
            {
                dgvPartyList.DataSource = null;
                dgvPartyList.Visible = false;
            }
        }

        private System.Data.DataTable PopulatePartyDataGridView()
        {
            try
            {
                // Returns null for empty text or a SqlException. Binding null leaves the list with
                // no rows. Other exceptions reach the caller.
                if (!string.IsNullOrEmpty(txtSUPPLIER.Text.Trim()))
                {
                    cmd = new SqlCommand("SP_LEDGERKEYUP", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Action", "LEDGER");
                    da.SelectCommand.Parameters.AddWithValue("@SearchTerm", txtSUPPLIER.Text.Trim());

                    dt = new System.Data.DataTable();
                    da.Fill(dt);
                    return dt;
                }

                else
                {
                    return null;
                }
            }
            catch (SqlException sqlEx)
            {
                sqlEx.ToString();
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        private void txtSUPPLIER_Leave(object sender, EventArgs e)
        {
            // Clearing the supplier name also drops the chosen supplier id.
            if (string.IsNullOrEmpty(txtSUPPLIER.Text.Trim()))
            {
                txtSUPPLIERID.Text = "";
            }
        }

        private void dgvPartyList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvPartyList.ClearSelection();
        }

        private void dgvPartyList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                this.movePartyUp();
            }

            if (e.KeyCode == Keys.Down)
            {
                movePartyDown();
            }

            if (e.KeyCode == Keys.Enter)
            {
                if (dgvPartyList.Rows.Count > 0)
                {
                    // After a supplier is chosen, focus moves on to the debit ledger id box.
                    txtSUPPLIERID.Text = dgvPartyList.Rows[dgvPartyList.CurrentCell.RowIndex].Cells[0].FormattedValue.ToString();
                    txtSUPPLIER.Text = dgvPartyList.Rows[dgvPartyList.CurrentCell.RowIndex].Cells[1].FormattedValue.ToString();
                    dgvPartyList.Visible = false;
                    txtDRLEDGERID.Focus();
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                txtSUPPLIER.Select(0, txtSUPPLIER.Text.Trim().Length);
                txtSUPPLIER.Focus();
            }
        }

        private void movePartyUp()
        {
            try
            {
                if (dgvPartyList.RowCount > 0 && dgvPartyList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvPartyList.Rows.Count;
                    int nextSelection = dgvPartyList.SelectedCells[0].OwningRow.Index;
                    if (nextSelection == 0)
                        return;
                    dgvPartyList.ClearSelection();
                    dgvPartyList.Rows[nextSelection - 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

        }

        private void movePartyDown()
        {
            try
            {
                if (dgvPartyList.RowCount > 0 && dgvPartyList.SelectedRows.Count > 0)
                {
                    int rowCount = dgvPartyList.Rows.Count;
                    int nextSelectionIndex = dgvPartyList.SelectedCells[0].OwningRow.Index;
                    if (nextSelectionIndex == rowCount - 1)
                        return;
                    dgvPartyList.ClearSelection();
                    dgvPartyList.Rows[nextSelectionIndex + 1].Selected = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Maintains firm names and financial years, which are stored as rows of one table and told apart
 * by FIRMFINTYPE: 'Firm' or 'FinYear'. Each tab has a combo box listing the existing values and a
 * grid with a delete image column. Loading the form fills the firm tab, and switching tabs refills
 * the combo (BIND...) and grid (DGV...BIND) of the tab now shown. Save reads the trimmed combo
 * text, rejects it if it is empty or already stored under the same type, and otherwise inserts it
 * and refills the tab. All methods share one SqlConnection and the da, dt and cmd fields, which
 * each call reassigns, and every method closes the connection in its finally block, so no caller
 * can rely on it staying open.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ElviRel
{
    public partial class FIRMFINYEARMASTER : Form
    {
        /// <summary>
        /// Only the connection string is taken from this helper's connection. Every query below
        /// runs on the form's own con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Readers from the duplicate checks in btnSAVE_Click. Only HasRows is read before the
        /// connection is closed.
        /// </summary>
        SqlDataReader readerFirm;
        SqlDataReader readerFinYear;
        /// <summary>
        /// One tooltip serves the EMPTY and DUPLICATE warnings on both tabs, and the combos'
        /// KeyPress handlers hide it once the user types.
        /// </summary>
        ToolTip tooltip = new ToolTip();
        SqlConnection con;
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;
        /// <summary>
        /// A new DataSet is built on every reload, so each combo is bound to a fresh table holding
        /// the current rows.
        /// </summary>
        DataSet dsFIRM;
        DataSet dsFINYEAR;

        public FIRMFINYEARMASTER()
        {
            // The constructor opens no connection: con starts closed and is opened only around
            // single commands.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void FIRMFINYEARMASTER_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the firm tab is filled here. The financial-year tab is filled when
                // tabMASTER_SelectedIndexChanged sees it selected.
                BINDFIRM();
                DGVFIRMBIND();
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
                con.Close();
            }
        }

        private void BINDFIRM()
        {
            try
            {
                // Clears any text the user typed, so a refill after a save or delete leaves the
                // box blank.
                cmbFIRM.Text = "";
                String q1 = "select FIRMFINYEAR from TELRONO_FIRMFINMASTER where FIRMFINTYPE='Firm' order by FIRMFINID";
                da = new SqlDataAdapter(q1, con);
                dsFIRM = new DataSet();
                // SqlDataAdapter.Fill opens a closed connection itself and closes it again
                // afterwards.
                da.Fill(dsFIRM, "TELRONO_FIRMFINMASTER");
                if (dsFIRM.Tables["TELRONO_FIRMFINMASTER"].Rows.Count > 0)
                {
                    cmbFIRM.DataSource = dsFIRM.Tables["TELRONO_FIRMFINMASTER"];
                    cmbFIRM.DisplayMember = "FIRMFINYEAR";
                    // With no selected item the box shows no existing name, ready for a new one to
                    // be typed.
                    cmbFIRM.SelectedIndex = -1;
                }
                else
                {
                    // With no firm rows the combo is unbound and shows an empty list.
                    cmbFIRM.DataSource = null;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void DGVFIRMBIND()
        {
            try
            {
                // Unbinding first means an empty result leaves the grid blank instead of showing
                // stale rows.
                dgvFIRMMASTER.DataSource = null;
                String q2 = "select FIRMFINID,FIRMFINYEAR from TELRONO_FIRMFINMASTER where FIRMFINTYPE=@FIRMFINTYPE order by FIRMFINID";
                da = new SqlDataAdapter(q2, con);
                da.SelectCommand.Parameters.AddWithValue("@FIRMFINTYPE", "Firm");
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    // Stops the grid adding its own columns, so only the three designer columns
                    // appear: hidden id, name and DELETE image.
                    dgvFIRMMASTER.AutoGenerateColumns = false;
                    // Column 0 must hold FIRMFINID, because dgvFIRMMASTER_CellContentClick reads
                    // the id to delete from Cells[0].
                    dgvFIRMMASTER.Columns[0].Name = "FIRMFINID";
                    dgvFIRMMASTER.Columns[0].DataPropertyName = "FIRMFINID";
                    dgvFIRMMASTER.Columns[1].Name = "FIRMFINYEAR";
                    dgvFIRMMASTER.Columns[1].DataPropertyName = "FIRMFINYEAR";
                    dgvFIRMMASTER.DataSource = dt;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Same as BINDFIRM, but for rows of type 'FinYear' and the cmbFINYEAR box.
        /// </summary>
        private void BINDFINYEAR()
        {
            try
            {
                cmbFINYEAR.Text = "";
                String q3 = "select FIRMFINYEAR from TELRONO_FIRMFINMASTER where FIRMFINTYPE='FinYear' order by FIRMFINID";
                da = new SqlDataAdapter(q3, con);
                dsFINYEAR = new DataSet();
                da.Fill(dsFINYEAR, "TELRONO_FIRMFINMASTER");
                if (dsFINYEAR.Tables["TELRONO_FIRMFINMASTER"].Rows.Count > 0)
                {
                    cmbFINYEAR.DataSource = dsFINYEAR.Tables["TELRONO_FIRMFINMASTER"];
                    cmbFINYEAR.DisplayMember = "FIRMFINYEAR";
                    cmbFINYEAR.SelectedIndex = -1;
                }
                else
                {
                    cmbFINYEAR.DataSource = null;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Same as DGVFIRMBIND, but for 'FinYear' rows. The delete handler again depends on column
        /// 0 holding the id.
        /// </summary>
        private void DGVFINYEARBIND()
        {
            try
            {
                dgvFINYEAR.DataSource = null;
                String q4 = "select FIRMFINID,FIRMFINYEAR from TELRONO_FIRMFINMASTER where FIRMFINTYPE=@FIRMFINTYPE order by FIRMFINID";
                da = new SqlDataAdapter(q4, con);
                da.SelectCommand.Parameters.AddWithValue("@FIRMFINTYPE", "FinYear");
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    dgvFINYEAR.AutoGenerateColumns = false;
                    dgvFINYEAR.Columns[0].Name = "FIRMFINID";
                    dgvFINYEAR.Columns[0].DataPropertyName = "FIRMFINID";
                    dgvFINYEAR.Columns[1].Name = "FIRMFINYEAR";
                    dgvFINYEAR.Columns[1].DataPropertyName = "FIRMFINYEAR";
                    dgvFINYEAR.DataSource = dt;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Runs on a click on a tab and on F1/F2 from FIRMFINYEARMASTER_KeyDown. Each visit reloads
        /// from the database, so the lists reflect rows saved or deleted on the other tab.
        /// </summary>
        private void tabMASTER_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabMASTER.SelectedTab == tabFIRM)
                {
                    BINDFIRM();
                    DGVFIRMBIND();
                    this.ActiveControl = cmbFIRM;
                }
                if (tabMASTER.SelectedTab == tabFINYEAR)
                {
                    BINDFINYEAR();
                    DGVFINYEARBIND();
                    this.ActiveControl = cmbFINYEAR;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // The save target follows the visible tab. The two checks below cannot both match,
                // because only one tab is selected.
                if (tabMASTER.SelectedTab == tabFIRM)
                {
                    // Trim makes whitespace-only input count as empty: "   " shows the EMPTY
                    // tooltip and writes nothing.
                    if (String.IsNullOrEmpty(cmbFIRM.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("FIRM NAME SHOULDN'T EMPTY", this.cmbFIRM);
                        cmbFIRM.Focus();
                    }
                    else
                    {
                        con.Open();
                        // A duplicate means the same trimmed text with the same type. The same
                        // text stored as 'FinYear' does not block a firm. Whether case matters
                        // depends on the database column's collation.
                        String q3 = "select FIRMFINID from TELRONO_FIRMFINMASTER where FIRMFINYEAR=@FIRMFINYEAR and FIRMFINTYPE=@FIRMFINTYPE";
                        cmd = new SqlCommand(q3, con);
                        cmd.Parameters.AddWithValue("@FIRMFINYEAR", cmbFIRM.Text.Trim());
                        cmd.Parameters.AddWithValue("@FIRMFINTYPE", "Firm");
                        readerFirm = cmd.ExecuteReader();
                        // Any matching row sets dup1. For example, with "ABC Traders" already
                        // stored, typing " ABC Traders " trims to the same value and is rejected.
                        bool dup1 = readerFirm == null ? false : readerFirm.HasRows ? true : false;
                        // Closed here so the insert below can open the connection again. Only the
                        // HasRows answer is needed.
                        con.Close();
                        if (dup1 == true)
                        {
                            tooltip.ToolTipTitle = "DUPLICATE";
                            tooltip.Show("FIRM NAME ALREADY EXIST", this.cmbFIRM);
                            cmbFIRM.Focus();
                        }
                        else
                        {
                            // Only the name and the type are written. FIRMFINID is not supplied,
                            // so the row's id comes from the database.
                            String q4 = "insert into TELRONO_FIRMFINMASTER(FIRMFINYEAR,FIRMFINTYPE)values(@FIRMFINYEAR,@FIRMFINTYPE)";
                            cmd = new SqlCommand(q4, con);
                            cmd.Parameters.AddWithValue("@FIRMFINYEAR", cmbFIRM.Text.Trim());
                            cmd.Parameters.AddWithValue("@FIRMFINTYPE", "Firm");
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("FIRM SAVED SUCCESSFULLY");
                            // Refilling clears the combo text and rebinds the grid, so the new row
                            // appears in both lists.
                            BINDFIRM();
                            DGVFIRMBIND();
                            this.ActiveControl = cmbFIRM;
                        }
                    }
                }
                if (tabMASTER.SelectedTab == tabFINYEAR)
                {
                    if (String.IsNullOrEmpty(cmbFINYEAR.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("FIN. YEAR SHOULDN'T EMPTY", this.cmbFINYEAR);
                        cmbFINYEAR.Focus();
                    }
                    else
                    {
                        con.Open();
                        // The same duplicate rule as for firms, applied only to rows of type
                        // 'FinYear'.
                        String q4 = "select FIRMFINID from TELRONO_FIRMFINMASTER where FIRMFINYEAR=@FIRMFINYEAR and FIRMFINTYPE=@FIRMFINTYPE";
                        cmd = new SqlCommand(q4, con);
                        cmd.Parameters.AddWithValue("@FIRMFINYEAR", cmbFINYEAR.Text.Trim());
                        cmd.Parameters.AddWithValue("@FIRMFINTYPE", "FinYear");
                        readerFinYear = cmd.ExecuteReader();
                        bool dup2 = readerFinYear == null ? false : readerFinYear.HasRows ? true : false;
                        con.Close();
                        if (dup2 == true)
                        {
                            tooltip.ToolTipTitle = "DUPLICATE";
                            tooltip.Show("FIN. YEAR ALREADY EXIST", this.cmbFINYEAR);
                            cmbFINYEAR.Focus();
                        }
                        else
                        {
                            String q5 = "insert into TELRONO_FIRMFINMASTER(FIRMFINYEAR,FIRMFINTYPE)values(@FIRMFINYEAR,@FIRMFINTYPE)";
                            cmd = new SqlCommand(q5, con);
                            cmd.Parameters.AddWithValue("@FIRMFINYEAR", cmbFINYEAR.Text.Trim());
                            cmd.Parameters.AddWithValue("@FIRMFINTYPE", "FinYear");
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // After the insert the tab is refilled, as on the firm side.
                            MessageBox.Show("FIRM SAVED SUCCESSFULLY");
                            BINDFINYEAR();
                            DGVFINYEARBIND();
                            this.ActiveControl = cmbFINYEAR;
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // Closes only after the user confirms with OK. The toolbar close button and the Escape
            // key show the same prompt.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so the form sees these keys before the focused control
        /// does.
        /// </summary>
        private void FIRMFINYEARMASTER_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key keeps Enter from reaching the control. Focus then moves on
                // in tab order, wrapping back to the first control after the last one.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }

            if (e.KeyCode == Keys.Escape)
            {
                DialogResult drre = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (drre == DialogResult.OK)
                {
                    this.Close();
                }
                else if (drre == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (e.KeyCode == Keys.F1)
            {
                // F1 and F2 switch tabs. The tab change fires tabMASTER_SelectedIndexChanged,
                // which reloads that tab's data.
                this.tabMASTER.SelectedTab = tabFIRM;
            }
            if (e.KeyCode == Keys.F2)
            {
                this.tabMASTER.SelectedTab = tabFINYEAR;
            }
        }

        private void dgvFIRMMASTER_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the default first-row highlight, so no row looks selected after a rebind.
            dgvFIRMMASTER.ClearSelection();
        }

        private void dgvFIRMMASTER_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (RowIndex -1) and clicks on the text columns are ignored. Only a click
            // on the DELETE image column removes a row.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(dgvFIRMMASTER.Columns[e.ColumnIndex] is DataGridViewImageColumn))
            {
                return;
            }
            try
            {
                cmd = new SqlCommand("delete from TELRONO_FIRMFINMASTER where FIRMFINID=@FIRMFINID", con);
                // Reads the id from hidden column 0 as text and parses it to an int, so a cell
                // showing 7 deletes FIRMFINID 7. The row is deleted at once, with no prompt.
                cmd.Parameters.AddWithValue("@FIRMFINID", Convert.ToInt32(dgvFIRMMASTER.Rows[e.RowIndex].Cells[0].FormattedValue.ToString()));
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Both the combo and the grid are refilled, so the deleted firm disappears from
                // both lists.
                BINDFIRM();
                DGVFIRMBIND();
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
                con.Close();
            }
        }

        private void cmbFIRM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Hides the warning as soon as the user starts correcting the text.
            tooltip.Hide(cmbFIRM);
        }

        private void cmbFINYEAR_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbFINYEAR);
            // Allows digits, '-' and control characters such as Backspace, so "23-24" can be
            // typed. A letter like 'A' is marked handled and never appears.
            if (!(char.IsControl(e.KeyChar)) && !(char.IsDigit(e.KeyChar)) && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }

        private void dgvFINYEAR_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Clears the default first-row highlight, as on the firm grid.
            dgvFINYEAR.ClearSelection();
        }

        private void dgvFINYEAR_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The same guard as on the firm grid: only clicks on data rows of the image column
            // delete.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(dgvFINYEAR.Columns[e.ColumnIndex] is DataGridViewImageColumn))
            {
                return;
            }
            try
            {
                cmd = new SqlCommand("delete from TELRONO_FIRMFINMASTER where FIRMFINID=@FIRMFINID", con);
                // As on the firm grid, the id comes from column 0, so DGVFINYEARBIND must keep
                // FIRMFINID bound there.
                cmd.Parameters.AddWithValue("@FIRMFINID", Convert.ToInt32(dgvFINYEAR.Rows[e.RowIndex].Cells[0].FormattedValue.ToString()));
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // Refills the financial-year combo and grid and returns focus to cmbFINYEAR.
                BINDFINYEAR();
                DGVFINYEARBIND();
                this.ActiveControl = cmbFINYEAR;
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
    }
}

using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace ElviRel
{
    /// <summary>
    /// The look-up that the entry forms open with a help text: a search box over a grid of the
    /// rows that text names. Enter or a double-click hands the picked row back to the caller and
    /// closes. Each help text has its query in BINDSEARCH and its hand-back in PASSDATA.
    /// </summary>
    public partial class SEARCHFORM : Form
    {
        /// <summary>
        /// The look-up reads through its own SqlConnection, built from the connection string that
        /// DataLAccess makes. No other form shares it.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        SqlConnection con;
        SqlDataAdapter da;
        DataTable dt;
        Form caller;
        ComboBox subfirm;
        /// <summary>
        /// helptext starts empty, so until TXTPDATA or TXTPSDATA runs, BINDSEARCH loads nothing and
        /// PASSDATA only closes the form.
        /// </summary>
        string helptext = "", session, organization;

        public SEARCHFORM(Form caller)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            this.caller = caller;
        }

        /// <summary>
        /// Called through the caller's delPassPV before the form is shown: the help text, the
        /// session, the caller's firm box and the organisation.
        /// </summary>
        public void TXTPDATA(string strhelp, string ssn, ComboBox subfm, string fm)
        {
            helptext = strhelp;
            session = ssn;
            subfirm = subfm;
            organization = fm;
            this.Text = strhelp;
            // The grid is filled here, before the form is shown. The dialog therefore opens with
            // every row for this help text already listed.
            BINDSEARCH();
        }

        /// <summary>
        /// Called through PURCHASEREPORT's delPassPGB before the form is shown: the help text, the
        /// session and the organisation.
        /// </summary>
        public void TXTPSDATA(string strhelp, string ssn, string fm)
        {
            helptext = strhelp;
            session = ssn;
            organization = fm;
            // TXTPSDATA leaves subfirm unset. Only the help texts that never read subfirm can come
            // through this path.
            this.Text = strhelp;
            BINDSEARCH();
        }

        private void BINDSEARCH()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("", con);
                switch (helptext)
                {
                    case "Sale Profile":
                        // distinct gives one row per saved reference rather than one per line.
                        // Rows with status "D" are never offered.
                        cmd.CommandText = "select distinct TH_No as [REFERENCE NO],TH_Date as [DATE],TH_BillToId as [PARTY ID],TH_Remark as [REMARK] from PCSNP_TRIPHISTORY where TH_Type=@TH_Type and TH_THStatus<>@TH_THStatus and Session=@Session and SubFirm=@SubFirm and Firm=@Firm order by TH_No";
                        cmd.Parameters.AddWithValue("@TH_Type", "SALE");
                        cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                        cmd.Parameters.AddWithValue("@Session", session);
                        // Only TXTPDATA sets subfirm. On any other path this line throws, the
                        // catch below shows the message, and the grid stays empty.
                        cmd.Parameters.AddWithValue("@SubFirm", subfirm.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        break;
                    case "Purchase Profile":
                        cmd.CommandText = "select distinct TH_No as [REFERENCE NO],TH_Date as [DATE],TH_BillToId as [PARTY ID],TH_InwardInvoiceNo as [INVOICE NO],TH_Remark as [REMARK] from PCSNP_TRIPHISTORY where TH_Type=@TH_Type and TH_THStatus<>@TH_THStatus and Session=@Session and SubFirm=@SubFirm and Firm=@Firm order by TH_No";
                        cmd.Parameters.AddWithValue("@TH_Type", "PURCHASE");
                        cmd.Parameters.AddWithValue("@TH_THStatus", "D");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@SubFirm", subfirm.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", organization);
                        break;
                    case "PE Particular Profile":
                        cmd.CommandText = "select PRODUCTNAME as [PARTICULAR],HSN,MRP,PURRATE as [RATE],PURTAX as [TAX],QOH,TYPE from PCSNP_PRODUCTMASTER order by PRODUCTNAME";
                        break;
                    case "SE Particular Profile":
                        cmd.CommandText = "select PRODUCTNAME as [PARTICULAR],HSN,MRP,SALERATE as [RATE],TAX,QOH,TYPE from PCSNP_PRODUCTMASTER order by PRODUCTNAME";
                        break;
                    case "SE Supplier Profile":
                    case "Issue Purchase From Party":
                    case "Issue Purchase To Party":
                        cmd.CommandText = "select PartyId as [PARTY ID],PartyName as [PARTY NAME],GroupType as [GROUP],LedgerLocation as [LOCATION] from PCSNP_PARTYMASTER where Status=@Status order by PartyName";
                        cmd.Parameters.AddWithValue("@Status", "Active");
                        break;
                    case "SE Vehicle Profile":
                    case "PE Vehicle Profile":
                    case "Issue Purchase From Profile Vehicle":
                    case "Issue Purchase To Profile Vehicle":
                        cmd.CommandText = "select VEHICLENO as [VEHICLE NO],VEHICLETYPE as [TYPE],VEHICLEOWNER as [OWNER] from PCSNP_VEHICLEMASTER order by VEHICLENO";
                        break;
                    default:
                        // An unknown help text leaves dt null, so typing in the search box filters
                        // nothing. The finally block still runs.
                        return;
                }
                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                dgvSEARCH.DataSource = dt;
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
                // Fill opens the connection itself when it is closed. Close is harmless when the
                // connection is already closed, so it runs on every path.
                con.Close();
            }
        }

        /// <summary>
        /// Keeps the rows in which any column contains the search text, ignoring case.
        /// </summary>
        private void txtSEARCH_TextChanged(object sender, EventArgs e)
        {
            if (dt == null)
                return;
            string term = txtSEARCH.Text.Trim();
            // Clone copies only the columns. When nothing matches, the grid still shows its
            // headers with no rows.
            DataTable found = dt.Clone();
            foreach (DataRow r in dt.Rows)
            {
                // Every column is matched in its ToString form, not in the grid's display format.
                // An empty term matches every row, because IndexOf of "" is 0. A DBNull cell gives
                // "", so it matches only the empty term.
                if (r.ItemArray.Any(v => v.ToString().IndexOf(term, StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    found.ImportRow(r);
                }
            }
            // Each keystroke binds a fresh table, so the current row goes back to the first match.
            dgvSEARCH.DataSource = found;
        }

        /// <summary>
        /// Enter is taken on its key release (KeyUp below), so that the release does not reach the
        /// caller once this form has closed: the caller's vehicle box opens a look-up on any key
        /// release.
        /// </summary>
        private void SEARCHFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                // The Enter press is swallowed here, and the pick is made on the release.
                e.SuppressKeyPress = true;
            }
            // Down moves from the search box into the grid only when there is a row to land on.
            if (e.KeyCode == Keys.Down && txtSEARCH.Focused && dgvSEARCH.Rows.Count > 0)
            {
                dgvSEARCH.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the form without handing anything back.
                this.Close();
            }
        }

        private void SEARCHFORM_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                PASSDATA();
            }
        }

        private void dgvSEARCH_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row, so double-clicking a header picks nothing.
            if (e.RowIndex >= 0)
            {
                PASSDATA();
            }
        }

        /// <summary>
        /// Hands the first column of the current row (the first row when none is current) to the
        /// caller as the help text says, then closes.
        /// </summary>
        private void PASSDATA()
        {
            try
            {
                // With no current row the first row is taken. An empty grid returns here, and the
                // form stays open.
                DataGridViewRow picked = dgvSEARCH.CurrentRow ?? (dgvSEARCH.Rows.Count > 0 ? dgvSEARCH.Rows[0] : null);
                if (picked == null)
                    return;
                // The value handed back is the displayed text of the first column: the reference
                // number, particular, party id or vehicle number.
                string value = picked.Cells[0].FormattedValue.ToString();
                switch (helptext)
                {
                    case "Sale Profile":
                        SALEPROFILE(value);
                        break;
                    case "Purchase Profile":
                        PURCHASEPROFILE(value);
                        break;
                    case "PE Particular Profile":
                        ((PURCHASEENTRY)caller).cmbPARTICULAR.Text = value;
                        ((PURCHASEENTRY)caller).cmbPARTICULAR.Focus();
                        break;
                    case "SE Particular Profile":
                        ((SALEENTRY)caller).cmbPARTICULAR.Text = value;
                        ((SALEENTRY)caller).cmbPARTICULAR.Focus();
                        break;
                    case "SE Supplier Profile":
                        ((SALEENTRY)caller).txtSUPPLIERID.Text = value;
                        break;
                    case "SE Vehicle Profile":
                    case "PE Vehicle Profile":
                        // The two vehicle help texts share one branch, and the caller's type picks
                        // the box. Any other caller type gets nothing, but the form still closes.
                        if (caller is SALEENTRY)
                        {
                            ((SALEENTRY)caller).txtVEHICLENO.Text = value;
                        }
                        else if (caller is PURCHASEENTRY)
                        {
                            ((PURCHASEENTRY)caller).txtVEHICLENO.Text = value;
                        }
                        break;
                    case "Issue Purchase From Party":
                        ((PURCHASEREPORT)caller).PassFromVP(value);
                        break;
                    case "Issue Purchase To Party":
                        ((PURCHASEREPORT)caller).PassToVP(value);
                        break;
                    case "Issue Purchase From Profile Vehicle":
                        ((PURCHASEREPORT)caller).PassFromVNo(value);
                        break;
                    case "Issue Purchase To Profile Vehicle":
                        ((PURCHASEREPORT)caller).PassToVNo(value);
                        break;
                }
                // The form closes only after the hand-back succeeds. An exception leaves it open
                // with the message shown.
                this.Close();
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
                // SALEPROFILE and PURCHASEPROFILE fill through con, so it is closed here as well.
                con.Close();
            }
        }

        /// <summary>
        /// Loads a saved sale into the sale entry: its header from the first line, and its lines
        /// bound to dgvITEM as the table of TH_ columns that GETCALCULATE's bound path adds to.
        /// </summary>
        private void SALEPROFILE(string referenceno)
        {
            // The caller must be a SALEENTRY. Otherwise the cast throws, and PASSDATA shows the
            // message.
            SALEENTRY sale = (SALEENTRY)caller;
            // order by TH_ID keeps the lines in the order they were saved. The header columns
            // repeat on every line.
            string query = "select TH_Date,TH_BillToId,TH_FPartyId,TH_FPartyName,TH_FLocation,TH_Remark,TH_ISLEDGER,TH_SNO,TH_VehicleNo as TH_VEHICLENO,TH_PARTICULAR,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType as TH_TripTYPE from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and TH_THStatus<>@TH_THStatus and Session=@Session and SubFirm=@SubFirm and Firm=@Firm order by TH_ID";
            da = new SqlDataAdapter(query, con);
            da.SelectCommand.Parameters.AddWithValue("@TH_No", referenceno);
            da.SelectCommand.Parameters.AddWithValue("@TH_Type", "SALE");
            da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
            da.SelectCommand.Parameters.AddWithValue("@Session", session);
            da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
            DataTable lines = new DataTable();
            da.Fill(lines);
            // When no line matches, the entry is left untouched, but PASSDATA still closes the
            // form.
            if (lines.Rows.Count == 0)
                return;
            DataRow head = lines.Rows[0];
            sale.txtREFERENCENO.Text = referenceno;
            // Convert.ToDateTime and Convert.ToBoolean throw on a DBNull. A null in the header
            // stops the load, and the fields already set stay set.
            sale.dateINVOICE.Value = Convert.ToDateTime(head["TH_Date"]);
            // The party id fills the party's name, location and balance through its TextChanged.
            sale.txtSUPPLIERID.Text = head["TH_BillToId"].ToString();
            sale.txtCRLEDGERID.Text = head["TH_FPartyId"].ToString();
            sale.txtCRLEDGERNAME.Text = head["TH_FPartyName"].ToString();
            sale.cmbLocation.Text = head["TH_FLocation"].ToString();
            sale.txtREMARK.Text = head["TH_Remark"].ToString();
            sale.chkISLEDGER.Checked = Convert.ToBoolean(head["TH_ISLEDGER"]);
            // Columns.Remove throws when a name is missing, so this list must match the header
            // columns in the select.
            foreach (string column in new[] { "TH_Date", "TH_BillToId", "TH_FPartyId", "TH_FPartyName", "TH_FLocation", "TH_Remark", "TH_ISLEDGER" })
            {
                lines.Columns.Remove(column);
            }
            sale.dgvITEM.DataSource = null;
            // Rows.Clear throws while the grid is bound, so the DataSource is cleared first.
            sale.dgvITEM.Rows.Clear();
            sale.dgvITEM.DataSource = lines;
        }

        /// <summary>
        /// Loads a saved purchase into the purchase entry, as SALEPROFILE does a sale, with its
        /// supplier's invoice number.
        /// </summary>
        private void PURCHASEPROFILE(string referenceno)
        {
            // The caller must be a PURCHASEENTRY, with the same cast rule as SALEPROFILE.
            PURCHASEENTRY purchase = (PURCHASEENTRY)caller;
            string query = "select TH_Date,TH_InwardInvoiceNo,TH_BillToId,TH_FPartyId,TH_FPartyName,TH_FLocation,TH_Remark,TH_ISLEDGER,TH_SNO,TH_VehicleNo as TH_VEHICLENO,TH_PARTICULAR,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCPER,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXPER,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTPER,TH_SGSTAMT,TH_CGSTPER,TH_CGSTAMT,TH_CESSPER,TH_CESSAMT,TH_TripType as TH_TripTYPE from PCSNP_TRIPHISTORY where TH_No=@TH_No and TH_Type=@TH_Type and TH_THStatus<>@TH_THStatus and Session=@Session and SubFirm=@SubFirm and Firm=@Firm order by TH_ID";
            da = new SqlDataAdapter(query, con);
            da.SelectCommand.Parameters.AddWithValue("@TH_No", referenceno);
            da.SelectCommand.Parameters.AddWithValue("@TH_Type", "PURCHASE");
            da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
            da.SelectCommand.Parameters.AddWithValue("@Session", session);
            da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
            DataTable lines = new DataTable();
            da.Fill(lines);
            if (lines.Rows.Count == 0)
                return;
            DataRow head = lines.Rows[0];
            purchase.txtREFERENCENO.Text = referenceno;
            purchase.dateINVOICE.Value = Convert.ToDateTime(head["TH_Date"]);
            // The supplier id fills the supplier's name, location and balance through its
            // TextChanged.
            purchase.txtSUPPLIERID.Text = head["TH_BillToId"].ToString();
            purchase.txtINVOICENO.Text = head["TH_InwardInvoiceNo"].ToString();
            purchase.txtDRLEDGERID.Text = head["TH_FPartyId"].ToString();
            purchase.txtDRLEDGERNAME.Text = head["TH_FPartyName"].ToString();
            purchase.cmbLocation.Text = head["TH_FLocation"].ToString();
            purchase.txtREMARK.Text = head["TH_Remark"].ToString();
            purchase.chkISLEDGER.Checked = Convert.ToBoolean(head["TH_ISLEDGER"]);
            // This list carries TH_InwardInvoiceNo as well, to match this select.
            foreach (string column in new[] { "TH_Date", "TH_InwardInvoiceNo", "TH_BillToId", "TH_FPartyId", "TH_FPartyName", "TH_FLocation", "TH_Remark", "TH_ISLEDGER" })
            {
                lines.Columns.Remove(column);
            }
            purchase.dgvITEM.DataSource = null;
            purchase.dgvITEM.Rows.Clear();
            purchase.dgvITEM.DataSource = lines;
        }
    }
}

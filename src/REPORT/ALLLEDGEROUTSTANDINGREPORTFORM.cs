/*
 * Builds a per-party ledger outstanding summary and shows it in a Crystal Reports viewer. The
 * caller passes the group, mode, date range, firm and session through DATA, which only stores them
 * in fields, so it must run before the form is shown, because the Load handler reads those fields.
 * Load fetches the active parties and, for each one, runs three more queries on the shared
 * connection: its opening balance and the summed debit and credit amounts of its miscellaneous
 * entries. Each result becomes one row of an in-memory table, which is bound to a report file with
 * FIRM, SNO and HEADER parameters. Any database or conversion error is shown in a message box and
 * leaves the viewer without a report.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace ElviRel.REPORT
{
    public class ALLLEDGEROUTSTANDINGREPORTFORM : Form
    {
        /// <summary>
        /// Used only in the constructor, to get the connection string that con is built from.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Shared by every adapter in Load. A SqlDataAdapter opens a closed connection for each
        /// Fill and closes it again, so nothing here opens it explicitly.
        /// </summary>
        SqlConnection con;
        private DataTable dt, dtPARTY;
        SqlDataAdapter da;
        DataTable dtallledger;
        private DataSet ds, dsOPNBAL;
        /// <summary>
        /// Per-party scratch values, overwritten on each loop pass before they are copied into the
        /// report row; they are kept as strings because the report table's columns are created
        /// without a type and so hold strings.
        /// </summary>
        private string opndramt = "0.00", opncramt = "0.00", tdramt = "0.00", tcramt = "0.00";
        /// <summary>
        /// firm, session, wod, frmdt and todt come from DATA; sno and header are filled in Load and
        /// passed to the report as parameters.
        /// </summary>
        private string firm, session, sno, pmtrt, wod, frmdt, todt, header;
        /// <summary>
        /// An empty group means no group filter is applied to the party query.
        /// </summary>
        private string group = "", subgroup = "", enbrecon = "All";
        /// <summary>
        /// Only builds con and the controls; no query runs until the form loads.
        /// </summary>
        public ALLLEDGEROUTSTANDINGREPORTFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Copies the caller's choices into fields, reading only the combo boxes' current Text, so
        /// later changes to those boxes have no effect. group is trimmed, so a blank or
        /// whitespace-only selection means all groups. The dates stay strings until Load converts
        /// them.
        /// </summary>
        public void DATA(ComboBox cmbGROUP, string wd, string fdt, string tdt, ComboBox cmbRecon, string fm, string ssn)
        {
            group = cmbGROUP.Text.Trim();
            wod = wd;
            frmdt = fdt;
            todt = tdt;
            enbrecon = cmbRecon.Text;
            firm = fm;
            session = ssn;
        }

        #region PAYMENTROUTEFORM_Load
        /// <summary>
        /// Runs once when the form first loads. The two branches differ only in that the "WD" mode
        /// limits ledger entries to frmdt through todt and puts the dates in the header; any other
        /// wod value, including null when DATA was never called, sums every entry for the session
        /// and firm.
        /// </summary>
        void PAYMENTROUTEFORM_Load(object sender, EventArgs e)
        {
            try
            {sno= "Developed by Example Soft - +00-0000000000";

                if (wod == "WD")
            {
                header = "LEDGER OUTSTANDING(SUMMARY) FROM " + frmdt + " TO " + todt; 
                    #region Select PARTY MASTER
                    string ssql = "";
                    if (string.IsNullOrEmpty(group))
                    {
                        // Orders by the letters before the first digit of PartyId and then by the
                        // number after them, so P2 comes before P10, where a plain text sort would
                        // put P10 first. This needs every active PartyId to be a letter prefix
                        // followed only by digits; an ID with no digit, or with letters after the
                        // digits, makes the conversion fail and the catch below shows the error.
                        ssql = "select PartyId,PartyName from TELRONO_PARTYMASTER where Status='Active' and PartyForm IN ('PartyMaster') order by LEFT(PartyId,PATINDEX('%[0-9]%',PartyId)-1), CONVERT(INT,SUBSTRING(PartyId,PATINDEX('%[0-9]%',PartyId),LEN(PartyId)))";
                    }
                    else
                    {
                        ssql = "select PartyId,PartyName from TELRONO_PARTYMASTER where Status='Active' and GroupType=@GroupType and PartyForm IN ('PartyMaster') order by LEFT(PartyId,PATINDEX('%[0-9]%',PartyId)-1), CONVERT(INT,SUBSTRING(PartyId,PATINDEX('%[0-9]%',PartyId),LEN(PartyId)))";
                    }
                    da = new SqlDataAdapter(ssql, con);
                    // Added even when the unfiltered query is used; that query text simply does
                    // not reference it.
                    da.SelectCommand.Parameters.AddWithValue("@GroupType", group);
                    dtPARTY = new DataTable();
                    da.Fill(dtPARTY);
                    #endregion Select PARTY MASTER
                    // With no matching parties the report is never loaded and the viewer stays
                    // empty.
                    if (dtPARTY.Rows.Count > 0)
                    {
                        // Rebuilt on each load, with one row per party and the amounts kept as
                        // text.
                        dtallledger = new DataTable();
                        DataRow dr = null;
                        dtallledger.Columns.Add("PartyId");
                        dtallledger.Columns.Add("PartyName");
                        dtallledger.Columns.Add("OpnDebit");
                        dtallledger.Columns.Add("OpnCredit");
                        dtallledger.Columns.Add("LedgerDebitAmount");
                        dtallledger.Columns.Add("LedgerCreditAmount");
                        foreach (DataRow dataRow in dtPARTY.AsEnumerable())
                        {
                            #region Select POPNBAL
                            // Matched on the party's ID plus session and firm. If several rows
                            // match, only the first is used, and its values are copied as stored
                            // text without reformatting.
                            string OPNBAL = "select OpnType,OpnDebit,OpnCredit from TELRONO_POPNBAL where OpnPCode=@OpnPCode and OpnActive=@OpnActive and OpnSession=@OpnSession and OpnFirm=@OpnFirm";
                            da = new SqlDataAdapter(OPNBAL, con);
                            da.SelectCommand.Parameters.AddWithValue("@OpnPCode", dataRow["PartyId"].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@OpnActive", "Active");
                            da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                            da.SelectCommand.Parameters.AddWithValue("@OpnFirm", firm);
                            dsOPNBAL = new DataSet();
                            da.Fill(dsOPNBAL, "TELRONO_POPNBAL");
                            #endregion Select POPNBAL
                            if (dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows.Count > 0)
                            {
                                opndramt = dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows[0]["OpnDebit"].ToString();
                                opncramt = dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows[0]["OpnCredit"].ToString();
                            }
                            else
                            {
                                // A party without an opening-balance row shows zero instead of
                                // being skipped.
                                opndramt = "0.00";
                                opncramt = "0.00";
                            }
                            #region TOTAL DEBIT AMOUNT
                            // ISNULL on each amount and on the SUM makes the query return exactly
                            // one row, with 0 when nothing matches, so the DRAMT cell is never
                            // DBNull. Entries with Status "D" are left out, and BETWEEN includes
                            // both end values.
                            string sqldr = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as DRAMT from TELRONO_MISCELLANEOUSENTRY where DrLedgerId=@DrLedgerId and LedgerEntryDate between @FromDate and @ToDate and Status<>@Status and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(sqldr, con);
                            da.SelectCommand.Parameters.AddWithValue("@DrLedgerId", dataRow["PartyId"].ToString());
                            // Parsed with the current culture; a string it cannot read throws
                            // FormatException, which the general catch shows.
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "TELRONO_MISCELLANEOUSENTRY");
                            if (ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows.Count > 0)
                            {
                                // The decimal sum goes through double and is formatted to two
                                // decimals, so 1234.5 becomes "1234.50".
                                tdramt = Convert.ToDouble(ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows[0]["DRAMT"]).ToString("0.00");
                            }
                            else
                            {
                                tdramt = "0.00";
                            }
                            #endregion TOTAL DEBIT AMOUNT

                            #region TOTAL CREDIT AMOUNT
                            // Same as the debit query but matches the party on the credit side, so
                            // one entry can count as a debit for one party and as a credit for
                            // another.
                            string sqlcr = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as CRAMT from TELRONO_MISCELLANEOUSENTRY where CrLedgerId=@CrLedgerId and LedgerEntryDate between @FromDate and @ToDate and Status<>@Status and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(sqlcr, con);
                            da.SelectCommand.Parameters.AddWithValue("@CrLedgerId", dataRow["PartyId"].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "TELRONO_MISCELLANEOUSENTRY");
                            if (ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows.Count > 0)
                            {
                                tcramt = Convert.ToDouble(ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows[0]["CRAMT"]).ToString("0.00");
                            }
                            else
                            {
                                tcramt = "0.00";
                            }
                            #endregion TOTAL CREDIT AMOUNT
                            // One report row per active party, in the party query's order, even
                            // when all four amounts are zero.
                            dr = dtallledger.NewRow();
                            dr["PartyId"] = dataRow["PartyId"].ToString();
                            dr["PartyName"] = dataRow["PartyName"].ToString();
                            dr["OpnDebit"] = opndramt;
                            dr["OpnCredit"] = opncramt;
                            dr["LedgerDebitAmount"] = tdramt;
                            dr["LedgerCreditAmount"] = tcramt;
                            dtallledger.Rows.Add(dr);
                        }
                        // Loaded from a fixed path on the local machine; if loading fails, the
                        // exception reaches the general catch and its message is shown.
                        ReportDocument rd = new ReportDocument();
                        rd.Load(@"C:\LMSREPORTS\ALLLEDGEROUTSTANDINGREPORT.rpt");
                        rd.SetDataSource(dtallledger);
                        // SNO and HEADER are the strings set earlier in this method; each
                        // parameter name has to exist in the report file.
                        rd.SetParameterValue(@"FIRM", firm);
                        rd.SetParameterValue(@"SNO", sno);
                        rd.SetParameterValue(@"HEADER", header);
                        crystalReportViewer1.ReportSource = rd;
                    }
            }
                else
                {
                    // This header has no dates because this branch never reads frmdt or todt.
                    header = "ALL LEDGER OUTSTANDING(SUMMARY)"; 
                    #region Select PARTY MASTER
                    string ssql = "";
                    if (string.IsNullOrEmpty(group))
                    {
                        ssql = "select PartyId,PartyName from TELRONO_PARTYMASTER where Status='Active' and PartyForm IN ('PartyMaster') order by LEFT(PartyId,PATINDEX('%[0-9]%',PartyId)-1), CONVERT(INT,SUBSTRING(PartyId,PATINDEX('%[0-9]%',PartyId),LEN(PartyId)))";
                    }
                    else
                    {
                        ssql = "select PartyId,PartyName from TELRONO_PARTYMASTER where Status='Active' and GroupType=@GroupType and PartyForm IN ('PartyMaster') order by LEFT(PartyId,PATINDEX('%[0-9]%',PartyId)-1), CONVERT(INT,SUBSTRING(PartyId,PATINDEX('%[0-9]%',PartyId),LEN(PartyId)))";
                    }
                    da = new SqlDataAdapter(ssql, con);
                    da.SelectCommand.Parameters.AddWithValue("@GroupType", group);
                    dtPARTY = new DataTable();
                    da.Fill(dtPARTY);
                    #endregion Select PARTY MASTER
                    if (dtPARTY.Rows.Count > 0)
                    {
                        dtallledger = new DataTable();
                        DataRow dr = null;
                        dtallledger.Columns.Add("PartyId");
                        dtallledger.Columns.Add("PartyName");
                        dtallledger.Columns.Add("OpnDebit");
                        dtallledger.Columns.Add("OpnCredit");
                        dtallledger.Columns.Add("LedgerDebitAmount");
                        dtallledger.Columns.Add("LedgerCreditAmount");
                        foreach (DataRow dataRow in dtPARTY.AsEnumerable())
                        {
                            #region Select POPNBAL
                            string OPNBAL = "select OpnType,OpnDebit,OpnCredit from TELRONO_POPNBAL where OpnPCode=@OpnPCode and OpnActive=@OpnActive and OpnSession=@OpnSession and OpnFirm=@OpnFirm";
                            da = new SqlDataAdapter(OPNBAL, con);
                            da.SelectCommand.Parameters.AddWithValue("@OpnPCode", dataRow["PartyId"].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@OpnActive", "Active");
                            da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                            da.SelectCommand.Parameters.AddWithValue("@OpnFirm", firm);
                            dsOPNBAL = new DataSet();
                            da.Fill(dsOPNBAL, "TELRONO_POPNBAL");
                            #endregion Select POPNBAL
                            if (dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows.Count > 0)
                            {
                                opndramt = dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows[0]["OpnDebit"].ToString();
                                opncramt = dsOPNBAL.Tables["TELRONO_POPNBAL"].Rows[0]["OpnCredit"].ToString();
                            }
                            else
                            {
                                opndramt = "0.00";
                                opncramt = "0.00";
                            }
                            #region TOTAL DEBIT AMOUNT
                            // No date filter here: every entry for the party in the session and
                            // firm is summed, so the totals cover the whole session.
                            string sqldr = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as DRAMT from TELRONO_MISCELLANEOUSENTRY where DrLedgerId=@DrLedgerId and Status<>@Status and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(sqldr, con);
                            da.SelectCommand.Parameters.AddWithValue("@DrLedgerId", dataRow["PartyId"].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "TELRONO_MISCELLANEOUSENTRY");
                            if (ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows.Count > 0)
                            {
                                tdramt = Convert.ToDouble(ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows[0]["DRAMT"]).ToString("0.00");
                            }
                            else
                            {
                                tdramt = "0.00";
                            }
                            #endregion TOTAL DEBIT AMOUNT

                            #region TOTAL CREDIT AMOUNT
                            // Credit-side counterpart of the undated debit query above, with the
                            // same Status, session and firm filters.
                            string sqlcr = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as CRAMT from TELRONO_MISCELLANEOUSENTRY where CrLedgerId=@CrLedgerId and Status<>@Status and Session=@Session and Firm=@Firm";
                            da = new SqlDataAdapter(sqlcr, con);
                            da.SelectCommand.Parameters.AddWithValue("@CrLedgerId", dataRow["PartyId"].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                            ds = new DataSet();
                            da.Fill(ds, "TELRONO_MISCELLANEOUSENTRY");
                            if (ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows.Count > 0)
                            {
                                tcramt = Convert.ToDouble(ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows[0]["CRAMT"]).ToString("0.00");
                            }
                            else
                            {
                                tcramt = "0.00";
                            }
                            #endregion TOTAL CREDIT AMOUNT
                            dr = dtallledger.NewRow();
                            dr["PartyId"] = dataRow["PartyId"].ToString();
                            dr["PartyName"] = dataRow["PartyName"].ToString();
                            dr["OpnDebit"] = opndramt;
                            dr["OpnCredit"] = opncramt;
                            dr["LedgerDebitAmount"] = tdramt;
                            dr["LedgerCreditAmount"] = tcramt;
                            dtallledger.Rows.Add(dr);
                        }
                        {
                            // Same report file and parameters as the dated branch; only the header
                            // and the sums differ.
                            ReportDocument rd = new ReportDocument();
                            rd.Load(@"C:\LMSREPORTS\ALLLEDGEROUTSTANDINGREPORT.rpt");
                            rd.SetDataSource(dtallledger);
                            rd.SetParameterValue(@"FIRM", firm);
                            rd.SetParameterValue(@"SNO", sno);
                            rd.SetParameterValue(@"HEADER", header);
                            crystalReportViewer1.ReportSource = rd;
                        }
                    }
                }
                }

            catch (SqlException sqlEx)
            {
                // SqlException is caught first so database errors show their own message; other
                // failures, such as date parsing or report loading, go to the next catch.
                MessageBox.Show(sqlEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on both success and failure. Fill already closes a connection it opened
                // itself, so this only matters if con was left open.
                con.Close();
            }
        }
        #endregion PAYMENTROUTEFORM_Load

        #region KeyDown Event
        /// <summary>
        /// Escape asks for confirmation and closes only on OK. KeyPreview, set in
        /// InitializeComponent, lets the form see the key even while the viewer has focus.
        /// </summary>
        private void ALLLEDGEROUTSTANDINGREPORTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Close();
                }
            }
        }
        #endregion KeyDown Event

        /// <summary>
        /// Standard designer disposal of the components container before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Designer layout: the viewer fills the maximized fixed dialog with its close and refresh
        /// buttons hidden. The Load and KeyDown handlers are attached here, which is what makes
        /// PAYMENTROUTEFORM_Load run for this form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ALLLEDGEROUTSTANDINGREPORTFORM));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(764, 467);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // ALLLEDGEROUTSTANDINGREPORTFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(764, 467);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ALLLEDGEROUTSTANDINGREPORTFORM";
            this.Text = "ALL LEDGER OUTSTANDING BALANCE";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PAYMENTROUTEFORM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ALLLEDGEROUTSTANDINGREPORTFORM_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

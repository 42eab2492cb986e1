using System;
using ElviRel.CLASS;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.Shared;

namespace ElviRel
{
    public partial class EXPORTALLLEDGER : Form
    {
        #region VARIABLE DECLARATION
        SqlDataAdapter da;
        SqlCommand cmd;
        System.Data.DataTable dt, dtPARTY;
        DataSet ds;
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// These amount fields are shared by all parties. Every iteration reassigns each of them
        /// before the report reads them, so no value carries over from the previous party.
        /// </summary>
        String date, userlevel, organization, buid, mname, session, header, ledgerpath = @"D:\", sno, dramt, cramt, dtdramt, dtcramt, tdramt, tcramt, tcrdr;
        int c2, count;
        #endregion

        #region DELEGATE DECLARATION
        public delegate void delPADDFS(string wd, string fdt, string tdt, string fm, string ssn);
        #endregion

        #region FORM EVENTS
        public EXPORTALLLEDGER()
        {
            // The form's connection reuses the connection string prepared by DataLAccess. It is
            // opened only for the count query.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void EXPORTALLLEDGER_Load(object sender, EventArgs e)
        {
            // The form must be shown with the LOGIN form as its Owner. Any other owner or none
            // makes this cast throw during Load.
            LOGIN log = (LOGIN)this.Owner;
            date = log.label9.Text;
            userlevel = log.lbluserlevel.Text;
            // The firm is the text after "->" in the owner's title, so "LMS->ABC FINANCE" gives
            // "ABC FINANCE". Without "->", IndexOf returns -1 and only the first character is
            // dropped.
            organization = log.Text.Substring(log.Text.IndexOf("->") + 2);
            session = log.label13.Text;
            buid = log.lbluid.Text;
            mname = Environment.MachineName;
            this.Text = "EXPORT ALL LEDGER OUTSTANDING->" + organization;

            IniFile ini = new IniFile(@"C:\LMSREPORTS\SETTING.ini");
            // This replaces the D:\ default with the PATH value from the ini file's SP section.
            // Every PDF in the run is written there.
            ledgerpath = ini.IniReadValue("SP", "PATH");

            // Element 0 is the session start and element 1 the session end. Elements 2 and 3 are
            // "Y" when that bound should limit both pickers.
            String[] arr = SsnStartEndDate.SsnStartEndDateReturns(session, organization, "N", "N");

            if (arr[2].Equals("Y"))
            {
                dateFROM.MinDate = Convert.ToDateTime(arr[0]);
                dateTO.MinDate = Convert.ToDateTime(arr[0]);
            }

            if (arr[3].Equals("Y"))
            {
                dateFROM.MaxDate = Convert.ToDateTime(arr[1]);
                dateTO.MaxDate = Convert.ToDateTime(arr[1]);
            }
            this.ActiveControl = dateFROM;
        }
        #endregion

        #region FUNCTION
        #endregion

        #region BUTTON EVENT
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                sno = "Developed by TELRONO - +91-0000000000";

                pbExportLedger.Value = 0;
                // This filter must stay the same as the party query at 92, because the bar's
                // maximum is taken from this count.
                String sqlcount = "select count(*) from TELRONO_PARTYMASTER where Status='Active'";
                cmd = new SqlCommand(sqlcount, con);
                con.Open();
                count = Convert.ToInt32(cmd.ExecuteScalar());
                con.Close();
                pbExportLedger.Minimum = 0;
                pbExportLedger.Maximum = count;

                c2 = 0;
                String sqlbill = "select PartyId,PartyName from TELRONO_PARTYMASTER where Status='Active'";
                da = new SqlDataAdapter(sqlbill, con);
                dtPARTY = new System.Data.DataTable();
                da.Fill(dtPARTY);

                // With no active parties nothing is exported and no message is shown.
                if (dtPARTY.Rows.Count > 0)
                {
                    foreach (DataRow row in dtPARTY.AsEnumerable())
                    {
                        // The header is printed on the statement and also turned into the file
                        // name through REPLACEPATTERN.GetReplaceValue. Parties whose headers map
                        // to the same name overwrite each other's file.
                        header = "LEDGER OF " + row["PartyName"].ToString() + "(" + row["PartyId"].ToString() + ")";

                        String opnbal = "select OpnDebit,OpnCredit from TELRONO_POPNBAL where OpnPCode=@OpnPCode and OpnActive=@OpnActive and OpnSession=@OpnSession and OpnFirm=@OpnFirm";
                        da = new SqlDataAdapter(opnbal, con);

                        da.SelectCommand.Parameters.AddWithValue("@OpnPCode", row["PartyId"].ToString());
                        da.SelectCommand.Parameters.AddWithValue("@OpnActive", "Active");
                        da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                        da.SelectCommand.Parameters.AddWithValue("@OpnFirm", organization);

                        ds = new DataSet();
                        da.Fill(ds, "TELRONO_POPNBAL");

                        // No opening-balance row for the party, session and firm means zero on
                        // both sides. A null column becomes an empty string through ToString and
                        // is also treated as zero.
                        if (ds.Tables["TELRONO_POPNBAL"].Rows.Count > 0)
                        {
                            if (String.IsNullOrEmpty(ds.Tables["TELRONO_POPNBAL"].Rows[0]["OpnDebit"].ToString()))
                            {
                                dramt = "0.00";
                            }
                            else
                            {
                                dramt = ds.Tables["TELRONO_POPNBAL"].Rows[0]["OpnDebit"].ToString();
                            }
                            if (String.IsNullOrEmpty(ds.Tables["TELRONO_POPNBAL"].Rows[0]["OpnCredit"].ToString()))
                            {
                                cramt = "0.00";
                            }
                            else
                            {
                                cramt = ds.Tables["TELRONO_POPNBAL"].Rows[0]["OpnCredit"].ToString();
                            }
                        }
                        else
                        {
                            dramt = "0.00";
                            cramt = "0.00";
                        }

                        // WITH DATE limits the statement to the picked range and adds prior
                        // totals. Otherwise every non-deleted entry of the session and firm is
                        // used.
                        if (rbtnWD.Checked)
                        {
                            // Prior totals take entries strictly before the from date, and the
                            // period totals below use an inclusive BETWEEN. Together they count
                            // every entry up to the to date exactly once, so changing either
                            // comparison would double-count or drop the from-date entries.
                            String PPSDXHAMT = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as DRAMT from TELRONO_MISCELLANEOUSENTRY" +
                                " where DrLedgerId=@DrLedgerId and NULLIF(LedgerEntryNo, '') IS NOT NULL and LedgerEntryDate < @FromDate" +
                                " and Status<>'D' and Session=@Session and Firm=@Firm";

                            da = new SqlDataAdapter(PPSDXHAMT, con);
                            da.SelectCommand.Parameters.AddWithValue("@DrLedgerId", row["PartyId"].ToString());
                            // The picker text is in the "dd MMMM yyyy" format, so parsing it
                            // depends on the current culture's month names. The result is the
                            // picked day at midnight.
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(dateFROM.Text));
                            da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                            ds = new DataSet();
                            da.Fill(ds, "TELRONO_MISCELLANEOUSENTRY");

                            if (ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows.Count > 0)
                            {
                                // The double ISNULL makes SUM return exactly one row with 0 when
                                // nothing matches. Null amounts count as 0. The value is formatted
                                // to two decimals, so 1234.5 becomes "1234.50".
                                dtdramt = Convert.ToDouble(ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows[0]["DRAMT"]).ToString("0.00");
                            }
                            else
                            {
                                dtdramt = "0.00";
                            }

                            String PPSDXHAMT2 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as CRAMT from TELRONO_MISCELLANEOUSENTRY" +
                                " where CrLedgerId=@CrLedgerId and NULLIF(LedgerEntryNo, '') IS NOT NULL and LedgerEntryDate < @FromDate" +
                                " and Status<>'D' and Session=@Session and Firm=@Firm";

                            da = new SqlDataAdapter(PPSDXHAMT2, con);
                            da.SelectCommand.Parameters.AddWithValue("@CrLedgerId", row["PartyId"].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(dateFROM.Text));
                            da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                            ds = new DataSet();
                            da.Fill(ds, "TELRONO_MISCELLANEOUSENTRY");

                            if (ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows.Count > 0)
                            {
                                dtcramt = Convert.ToDouble(ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows[0]["CRAMT"]).ToString("0.00");
                            }
                            else
                            {
                                dtcramt = "0.00";
                            }

                            String NJNSAJNXAQDFS = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as DRAMT from TELRONO_MISCELLANEOUSENTRY" +
                                " where DrLedgerId=@DrLedgerId and NULLIF(LedgerEntryNo, '') IS NOT NULL and LedgerEntryDate between @FromDate and @ToDate" +
                                " and Status<>'D' and Session=@Session and Firm=@Firm";

                            da = new SqlDataAdapter(NJNSAJNXAQDFS, con);
                            da.SelectCommand.Parameters.AddWithValue("@DrLedgerId", row["PartyId"].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(dateFROM.Text));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dateTO.Text));
                            da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                            ds = new DataSet();
                            da.Fill(ds);

                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                tdramt = Convert.ToDouble(ds.Tables[0].Rows[0]["DRAMT"]).ToString("0.00");
                            }
                            else
                            {
                                tdramt = "0.00";
                            }

                            String MNHSDQWDSAC = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as CRAMT from TELRONO_MISCELLANEOUSENTRY" +
                                " where CrLedgerId=@CrLedgerId and NULLIF(LedgerEntryNo, '') IS NOT NULL and LedgerEntryDate between @FromDate and @ToDate" +
                                " and Status<>'D' and Session=@Session and Firm=@Firm";

                            da = new SqlDataAdapter(MNHSDQWDSAC, con);
                            da.SelectCommand.Parameters.AddWithValue("@CrLedgerId", row["PartyId"].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(dateFROM.Text));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dateTO.Text));
                            da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

                            ds = new DataSet();
                            da.Fill(ds);

                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                tcramt = Convert.ToDouble(ds.Tables[0].Rows[0]["CRAMT"]).ToString("0.00");
                            }
                            else
                            {
                                tcramt = "0.00";
                            }

                            // Closing balance is opening debit plus prior debit plus period debit,
                            // minus the three matching credits. For example, opening 1000.00 Dr /
                            // 0.00 Cr, prior 500.00 Dr / 200.00 Cr and period 300.00 Dr / 100.00
                            // Cr give 1000 + 500 + 300 − 100 − 200 − 0 = 1500.00. A positive
                            // result is a net debit and a negative one a net credit.
                            this.tcrdr = (Convert.ToDouble(tdramt) + Convert.ToDouble(dtdramt) + Convert.ToDouble(dramt) - Convert.ToDouble(tcramt) - Convert.ToDouble(dtcramt) - Convert.ToDouble(cramt)).ToString("0.00");

                            String sqlimport = "select LedgerEntryNo,LedgerEntryDate,LedgerType,DrLedgerId,DrLedgerName,CrLedgerId,CrLedgerName,LedgerAmount,LedgerDebitAmount,LedgerCreditAmount,LedgerRemark,LedgerEntryType" +
                                " from TELRONO_MISCELLANEOUSENTRY where (DrLedgerId=@LedgerId or CrLedgerId=@LedgerId) and NULLIF(LedgerEntryNo, '') IS NOT NULL" +
                                " and LedgerEntryDate between @FromDate and @ToDate and Status<>'D' and Session=@Session and Firm=@Firm";

                            da = new SqlDataAdapter(sqlimport, con);
                            da.SelectCommand.Parameters.AddWithValue("@LedgerId", row["PartyId"].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(dateFROM.Text));
                            da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(dateTO.Text));
                            da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                            dt = new System.Data.DataTable();
                            da.Fill(dt);

                            // A party with no entries in the range gets no PDF at all, even with a
                            // nonzero opening balance. It is still counted on the progress bar
                            // below.
                            if (dt.Rows.Count > 0)
                            {
                                ReportDocument LEDGEROUTSTANDINGREPORT = new ReportDocument();
                                LEDGEROUTSTANDINGREPORT.Load(@"C:\LMSREPORTS\LEDGEROUTSTANDINGREPORT.rpt");
                                LEDGEROUTSTANDINGREPORT.SetDataSource(dt);
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("FIRM", organization);
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("LEDGERID", row["PartyId"].ToString());
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("HEADER", header);
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("DRAMT", dramt);
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("CRAMT", cramt);
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("TRDR", tdramt);
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("TRCR", tcramt);
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("DTDR", dtdramt);
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("DTCR", dtcramt);
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("TCRDR", tcrdr);
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("SNO", sno);


                                // An earlier export for the same header is removed first, so each
                                // run leaves one current statement per party.
                                if (File.Exists(Path.Combine("" + ledgerpath, REPLACEPATTERN.GetReplaceValue(header) + ".pdf")))
                                {
                                    File.Delete(Path.Combine("" + ledgerpath, REPLACEPATTERN.GetReplaceValue(header) + ".pdf"));
                                }

                                // The export names the same file as the existence check, so the
                                // configured folder need not end with a separator.
                                LEDGEROUTSTANDINGREPORT.ExportToDisk(ExportFormatType.PortableDocFormat, Path.Combine("" + ledgerpath, REPLACEPATTERN.GetReplaceValue(header) + ".pdf"));
                            }

                            // The bar advances once per party, whether or not a file was written.
                            // Its maximum comes from the separate count at 86, so both queries
                            // must keep the same filter to end exactly at the maximum.
                            c2 = c2 + 1;
                            pbExportLedger.Value = c2;
                        }
                        else
                        {
                            // Without a date range there is no prior period, so its totals are
                            // forced to zero. The all-time sums below then carry every entry, and
                            // the closing-balance formula at 329 stays the same as the dated one.
                            dtdramt = "0.00";
                            dtcramt = "0.00";

                            String NXJAKSCHD = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as DRAMT from TELRONO_MISCELLANEOUSENTRY" +
                                " where DrLedgerId=@DrLedgerId and NULLIF(LedgerEntryNo, '') IS NOT NULL" +
                                " and Status<>'D' and Session=@Session and Firm=@Firm";

                            da = new SqlDataAdapter(NXJAKSCHD, con);
                            da.SelectCommand.Parameters.AddWithValue("@DrLedgerId", row["PartyId"].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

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

                            String NXJAKSCHD5 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as CRAMT from TELRONO_MISCELLANEOUSENTRY" +
                                " where CrLedgerId=@CrLedgerId and NULLIF(LedgerEntryNo, '') IS NOT NULL" +
                                " and Status<>'D' and Session=@Session and Firm=@Firm";

                            da = new SqlDataAdapter(NXJAKSCHD5, con);
                            da.SelectCommand.Parameters.AddWithValue("@CrLedgerId", row["PartyId"].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", organization);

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

                            // Same formula as the dated branch, but with prior totals at zero. For
                            // example, opening 200.00 Dr, all-time 900.00 Dr and 400.00 Cr gives
                            // 200 + 900 − 400 = 700.00.
                            this.tcrdr = (Convert.ToDouble(tdramt) + Convert.ToDouble(dtdramt) + Convert.ToDouble(dramt) - Convert.ToDouble(tcramt) - Convert.ToDouble(dtcramt) - Convert.ToDouble(cramt)).ToString("0.00");

                            String sqlimport = "select LedgerEntryNo,LedgerEntryDate,LedgerType,DrLedgerId,DrLedgerName,CrLedgerId,CrLedgerName," +
                                "LedgerAmount,LedgerDebitAmount,LedgerCreditAmount,LedgerRemark,LedgerEntryType" +
                                " from TELRONO_MISCELLANEOUSENTRY where (DrLedgerId=@LedgerId or CrLedgerId=@LedgerId)" +
                                " and NULLIF(LedgerEntryNo, '') IS NOT NULL and Status<>'D'" +
                                " and Session=@Session and Firm=@Firm";

                            da = new SqlDataAdapter(sqlimport, con);
                            da.SelectCommand.Parameters.AddWithValue("@LedgerId", row["PartyId"].ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            da.SelectCommand.Parameters.AddWithValue("@Firm", organization);
                            dt = new System.Data.DataTable();
                            da.Fill(dt);

                            if (dt.Rows.Count > 0)
                            {
                                ReportDocument LEDGEROUTSTANDINGREPORT = new ReportDocument();
                                LEDGEROUTSTANDINGREPORT.Load(@"C:\LMSREPORTS\LEDGEROUTSTANDINGREPORT.rpt");
                                LEDGEROUTSTANDINGREPORT.SetDataSource(dt);
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("FIRM", organization);
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("LEDGERID", row["PartyId"].ToString());
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("HEADER", header);
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("DRAMT", dramt);
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("CRAMT", cramt);
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("TRDR", tdramt);
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("TRCR", tcramt);
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("DTDR", dtdramt);
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("DTCR", dtcramt);
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("TCRDR", tcrdr);
                                LEDGEROUTSTANDINGREPORT.SetParameterValue("SNO", sno);

                                if (File.Exists(Path.Combine("" + ledgerpath, REPLACEPATTERN.GetReplaceValue(header) + ".pdf")))
                                {
                                    File.Delete(Path.Combine("" + ledgerpath, REPLACEPATTERN.GetReplaceValue(header) + ".pdf"));
                                }

                                LEDGEROUTSTANDINGREPORT.ExportToDisk(ExportFormatType.PortableDocFormat, Path.Combine("" + ledgerpath, REPLACEPATTERN.GetReplaceValue(header) + ".pdf"));
                            }

                            c2 = c2 + 1;
                            pbExportLedger.Value = c2;
                        }
                    }
                    // Shown once every party has been processed, including parties that produced
                    // no file.
                    MessageBox.Show("ALL LEDGER EXPORTED SUCCESSFULLY");
                }
            }
            catch (SqlException ex)
            {
                // Any failure stops the remaining parties. Files already written stay on disk, and
                // the bar keeps its last value.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Fill opens and closes the connection itself when it is closed. This covers the
                // explicit Open at 85 if ExecuteScalar throws.
                con.Close();
            }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            DialogResult iExit;
            iExit = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (iExit == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            DialogResult iExit;
            iExit = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (iExit == DialogResult.OK)
            {
                this.Close();
            }
        }
        #endregion

        #region KEY EVENT
        private void EXPORTALLLEDGER_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape asks for confirmation before closing, the same as both close buttons.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult iExit;
                iExit = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (iExit == DialogResult.OK)
                {
                    this.Close();
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                // Enter moves focus to the next control instead of reaching the focused one.
                // KeyPreview lets the form see the key first.
                e.SuppressKeyPress = true;
                this.SelectNextControl(ActiveControl, true, true, true, true);
            }
        }
        #endregion
    }
}

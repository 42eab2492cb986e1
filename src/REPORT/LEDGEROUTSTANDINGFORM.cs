/*
 * Builds and shows a ledger outstanding statement for one ledger code in a Crystal Reports viewer.
 * The constructor that takes a LEDGERREPORTFORM sets up the SQL connection. The caller must then
 * call DATA or POFDATA before the form is shown, because the Load handler reads only the fields
 * those methods fill. On Load the form reads the party's active opening balance and runs one of
 * three sets of SUM queries on the miscellaneous entry table: a single-ledger mode, a dated mode
 * split into before-range and in-range totals, or an undated whole-session mode. Each mode folds
 * its totals and the opening balance into one net figure, then passes the detail rows and all
 * amounts to the report as its data source and named parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Management;
using System.Resources;
using System.Speech.Synthesis;
using System.Timers;
using System.Web.Security;
using System.Windows.Forms;
using System.Xml.Xsl;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace ElviRel.REPORT
{
    public partial class LEDGEROUTSTANDINGFORM : Form
    {
        /// <summary>
        /// Leaves con as the field initializer created it, with no connection string. Every query
        /// in the Load handler runs on con, so reports need the other constructor.
        /// </summary>
        public LEDGEROUTSTANDINGFORM()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Shared by every query in the Load handler; each SqlDataAdapter below is built on this
        /// one connection object.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Supplies the connection string through CreateConnection and SqlCon in the constructor
        /// that takes a LEDGERREPORTFORM.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Reassigned for each query in the Load handler, so after Load it holds only the last
        /// detail query.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Also replaced before each aggregate query. The checks that follow look only at the table
        /// just filled, never at an earlier result.
        /// </summary>
        DataSet ds,dsledger;
        DataTable dt,dtallledger;
        /// <summary>
        /// A new ReportDocument is created and assigned to the viewer on each Load path that
        /// produces a report.
        /// </summary>
        ReportDocument rd;
        /// <summary>
        /// Set by the constructor that takes a LEDGERREPORTFORM; nothing else in this form reads
        /// it.
        /// </summary>
        LEDGERREPORTFORM pARTYOUTSTANDINGFORM;
        string frmdt, todt, partyname, dw, header, session, subfirm, firm, sno, type, partycode, partytype, dramt, cramt, spreturn, dtdramt, dtcramt,dteqldramt,dteqlcramt, tdramt, tcramt,tcrdr,teqlcramt,teqldramt,tspreturn;
        /// <summary>
        /// An empty value selects the single-ledger branch in Load; any other value selects the
        /// Dr/Cr branches chosen by dw.
        /// </summary>
        string reporttype = "";
        public LEDGEROUTSTANDINGFORM(LEDGERREPORTFORM pARTYOUTSTANDINGFORM)
        {
            // Prepares DataLAccess's connection, then copies only its connection string into a
            // separate SqlConnection owned by this form.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.pARTYOUTSTANDINGFORM = pARTYOUTSTANDINGFORM;
            // InitializeComponent runs after the fields are set. It only wires the designer
            // controls and the Load/KeyDown handlers, so the order does not matter for con.
            InitializeComponent();
        }
        /// <summary>
        /// Stores the selection for the single-ledger report. Load only runs when the form is first
        /// shown, so this must be called before Show/ShowDialog.
        /// </summary>
        public void DATA(string fdt, string tdt, string party, string pcode, string sdw, string pvtype, string ssn, ComboBox sbfm, string fm)
        {
            frmdt = fdt;
            todt = tdt;
            partyname = party;
            partycode = pcode;
            dw = sdw;
            partytype = pvtype;
            // Forces the single-ledger branch in Load, even after an earlier POFDATA call on the
            // same form set a report type.
            reporttype = "";
            session = ssn;
            // Read from the combo box's current text at call time and trimmed; later changes to
            // the combo box are not seen.
            subfirm = sbfm.Text.Trim();
            firm = fm;
        }
        /// <summary>
        /// Stores the selection for the Dr/Cr-style report. Unlike DATA, it takes the ledger code
        /// from a TextBox and sets reporttype from the caller. It leaves subfirm untouched.
        /// </summary>
        public void POFDATA(string fdt, string tdt, string party, TextBox pcode, string sdw, string pvtype, string rpttype, string ssn,string fm)
        {
            frmdt = fdt;
            todt = tdt;
            partyname = party;
            // Trimmed text is used as the ledger code in every query parameter. Surrounding spaces
            // in the box would otherwise stop the equality matches in SQL.
            partycode = pcode.Text.Trim();
            dw = sdw;
            partytype = pvtype;
            // A non-empty rpttype sends Load into the dw-based branches. An empty one behaves like
            // DATA for the branch choice.
            reporttype = rpttype;
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// Runs once when the form is first shown. It reads the fields set by DATA/POFDATA, runs
        /// the queries in sequence and assigns a ReportDocument to the viewer. Every query is
        /// parameterized, and every error is reported in a message box rather than propagated.
        /// </summary>
        private void PARTYLEDGERFORM_Load(object sender, EventArgs e)
        {
            try
            {
                sno = "Developed by Northwind Systems - +00-5550100000";
                // For example, partyname "ABC" and partycode "L01" give the report header "LEDGER
                // OF ABC(L01)".
                header = "LEDGER OF " + partyname + "(" + partycode + ")";
                //Opening
                string que1 = "select OpnDebit,OpnCredit from TELRONO_POPNBAL where OpnPCode=@OpnPCode and OpnActive=@OpnActive and OpnSession=@OpnSession and OpnFirm=@OpnFirm";
                // SqlDataAdapter.Fill opens con itself when it is closed and closes it again
                // afterwards. Each query below therefore opens and closes the connection on its
                // own.
                da = new SqlDataAdapter(que1, con);
                da.SelectCommand.Parameters.AddWithValue("@OpnPCode", partycode);
                da.SelectCommand.Parameters.AddWithValue("@OpnActive", "Active");
                da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
                da.SelectCommand.Parameters.AddWithValue("@OpnFirm", firm);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_POPNBAL");
                // Only the first matching active row is used. With several active opening rows for
                // the same code, session and firm, the rest are ignored.
                if (ds.Tables["TELRONO_POPNBAL"].Rows.Count > 0)
                {
                    if (string.IsNullOrEmpty(ds.Tables["TELRONO_POPNBAL"].Rows[0]["OpnDebit"].ToString()))
                    {
                        dramt = "0.00";
                    }
                    else
                    {
                        dramt = ds.Tables["TELRONO_POPNBAL"].Rows[0]["OpnDebit"].ToString();
                    }
                    if (string.IsNullOrEmpty(ds.Tables["TELRONO_POPNBAL"].Rows[0]["OpnCredit"].ToString()))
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
                    // With no opening row at all, the party starts from a zero balance on both
                    // sides.
                    dramt = "0.00";
                    cramt = "0.00";
                }
                // Single-ledger mode: entries are matched on LedgerId and use
                // LedgerDebitAmount/LedgerCreditAmount. Both the date range and dw are ignored.
                if (string.IsNullOrEmpty(reporttype))
                {
                    // There is no before-range split in this mode. Both values are zero but are
                    // still added in and passed to the report, so the report parameters stay the
                    // same for every mode.
                    dtdramt = "0.00";
                    dtcramt = "0.00";
                    // A SUM with no GROUP BY always returns one row. The outer ISNULL turns the
                    // NULL sum of no matching rows into 0. NULLIF(LedgerEntryNo, '') excludes both
                    // NULL and empty entry numbers, and Status 'D' rows are left out.
                    string spretqu = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerDebitAmount),0)),0) as DAMT,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerCreditAmount),0)),0) as CAMT from TELRONO_MISCELLANEOUSENTRY where LedgerId=@LedgerId and NULLIF(LedgerEntryNo, '') IS NOT NULL and Status<>@Status and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(spretqu, con);
                    da.SelectCommand.Parameters.AddWithValue("@LedgerId", partycode);
                    da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "TELRONO_MISCELLANEOUSENTRY");
                    // Because the aggregate always returns a row, the "0.00" fallback only covers
                    // the case where no row comes back at all.
                    if (ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows.Count > 0)
                    {
                        tdramt = Convert.ToDouble(ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows[0]["DAMT"]).ToString("0.00");
                        tcramt = Convert.ToDouble(ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows[0]["CAMT"]).ToString("0.00");
                    }
                    else
                    {
                        tdramt = "0.00";
                        tcramt = "0.00";
                    }
                    // Net = debits + opening debit − credits − opening credit. For example,
                    // opening 500 Dr / 200 Cr with entries 1000 Dr / 300 Cr gives 1000 + 0 + 500 −
                    // 300 − 0 − 200 = 1000.00. A negative result means credits exceed debits.
                    tcrdr = (Convert.ToDouble(tdramt) + Convert.ToDouble(dtdramt) + Convert.ToDouble(dramt) - Convert.ToDouble(tcramt) - Convert.ToDouble(dtcramt) - Convert.ToDouble(cramt)).ToString("0.00");
                    // Uses the same filter as the sum query above, so the detail rows and the
                    // totals cover exactly the same entries.
                    string que = "select LedgerEntryNo,LedgerEntryDate,LedgerType,LedgerDebitAmount,LedgerCreditAmount,LedgerRemark,LedgerEntryType,SubFirm,Firm from TELRONO_MISCELLANEOUSENTRY where LedgerId=@LedgerId and NULLIF(LedgerEntryNo, '') IS NOT NULL and Status<>@Status and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(que, con);
                    da.SelectCommand.Parameters.AddWithValue("@LedgerId", partycode);
                    da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // In this mode the report is only bound when detail rows exist. With no
                    // entries the viewer is left without a report source.
                    if (dt.Rows.Count > 0)
                    {
                        rd = new ReportDocument();
                        // Loaded from a fixed local path at run time, so the report file must
                        // exist there on every machine running this form.
                        rd.Load(@"C:\LMSREPORTS\LEDGEROUTSTANDINGREPORT.rpt");
                        rd.SetDataSource(dt);
                        // Each name passed to SetParameterValue has to exist as a parameter in the
                        // report file. DRAMT/CRAMT carry the opening balance, TRDR/TRCR the range
                        // totals, DTDR/DTCR the before-range totals, and TCRDR the net.
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("LEDGERID", partycode);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("DRAMT", dramt);
                        rd.SetParameterValue("CRAMT", cramt);
                        rd.SetParameterValue("TRDR", tdramt);
                        rd.SetParameterValue("TRCR", tcramt);
                        rd.SetParameterValue("DTDR", dtdramt);
                        rd.SetParameterValue("DTCR", dtcramt);
                        rd.SetParameterValue("TCRDR", tcrdr);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else if (dw.Equals("WITH DATE"))
                {
                    // Dated mode: this first query sums LedgerAmount for entries debiting the
                    // party strictly before the from-date. The result is the debit side of the
                    // balance brought forward.
                    string opreturnamt = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as DRAMT from TELRONO_MISCELLANEOUSENTRY where DrLedgerId=@DrLedgerId and NULLIF(LedgerEntryNo, '') IS NOT NULL and LedgerEntryDate < @FromDate and Status<>@Status and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(opreturnamt, con);
                    da.SelectCommand.Parameters.AddWithValue("@DrLedgerId", partycode);
                    // Convert.ToDateTime parses frmdt with the current culture. An unparsable
                    // string throws FormatException, which the general catch below shows as a
                    // message.
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "TELRONO_MISCELLANEOUSENTRY");
                    if (ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows.Count > 0)
                    {
                        dtdramt = Convert.ToDouble(ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows[0]["DRAMT"]).ToString("0.00");
                    }
                    else
                    {
                        dtdramt = "0.00";
                    }
                    // The credit side brought forward: LedgerAmount summed where the party is the
                    // credit ledger, again strictly before the from-date.
                    string opreturnamt1 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as CRAMT from TELRONO_MISCELLANEOUSENTRY where CrLedgerId=@CrLedgerId and NULLIF(LedgerEntryNo, '') IS NOT NULL and LedgerEntryDate < @FromDate and Status<>@Status and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(opreturnamt1, con);
                    da.SelectCommand.Parameters.AddWithValue("@CrLedgerId", partycode);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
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
                    // Entries with the party on both the Dr and Cr side are summed separately,
                    // using LedgerDebitAmount/LedgerCreditAmount instead of LedgerAmount. These
                    // totals go into the net but have no report parameter of their own.
                    string spretqu1 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerDebitAmount),0)),0) as DRAMT,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerCreditAmount),0)),0) as CRAMT from TELRONO_MISCELLANEOUSENTRY where DrLedgerId=@DrLedgerId and CrLedgerId=@CrLedgerId and NULLIF(LedgerEntryNo, '') IS NOT NULL and LedgerEntryDate < @FromDate and Status<>@Status and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(spretqu1, con);
                    da.SelectCommand.Parameters.AddWithValue("@DrLedgerId", partycode);
                    da.SelectCommand.Parameters.AddWithValue("@CrLedgerId", partycode);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "TELRONO_MISCELLANEOUSENTRY");
                    if (ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows.Count > 0)
                    {
                        dteqldramt = Convert.ToDouble(ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows[0]["DRAMT"]).ToString("0.00");
                        dteqlcramt = Convert.ToDouble(ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows[0]["CRAMT"]).ToString("0.00");
                    }
                    else
                    {
                        dteqldramt = "0.00";
                        dteqlcramt = "0.00";
                    }
                    // In-range debits: BETWEEN includes both the from-date and the to-date.
                    string opreturnamt4 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as DRAMT from TELRONO_MISCELLANEOUSENTRY where DrLedgerId=@DrLedgerId and NULLIF(LedgerEntryNo, '') IS NOT NULL and LedgerEntryDate between @FromDate and @ToDate and Status<>@Status and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(opreturnamt4, con);
                    da.SelectCommand.Parameters.AddWithValue("@DrLedgerId", partycode);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds);
                    // Fill(ds) without a table name puts the result in the DataSet's first table,
                    // so this block reads it through Tables[0].
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        tdramt = Convert.ToDouble(ds.Tables[0].Rows[0]["DRAMT"]).ToString("0.00");
                    }
                    else
                    {
                        tdramt = "0.00";
                    }
                    // In-range credits, with the same inclusive date bounds as the debit sum
                    // above.
                    string opreturnamt3 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as CRAMT from TELRONO_MISCELLANEOUSENTRY where CrLedgerId=@CrLedgerId and NULLIF(LedgerEntryNo, '') IS NOT NULL and LedgerEntryDate between @FromDate and @ToDate and Status<>@Status and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(opreturnamt3, con);
                    da.SelectCommand.Parameters.AddWithValue("@CrLedgerId", partycode);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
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
                    // In-range entries where the party is both the Dr and the Cr ledger, summed on
                    // the debit and credit amount columns.
                    string spretqu2 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerDebitAmount),0)),0) as DRAMT,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerCreditAmount),0)),0) as CRAMT from TELRONO_MISCELLANEOUSENTRY where DrLedgerId=@DrLedgerId and CrLedgerId=@CrLedgerId and NULLIF(LedgerEntryNo, '') IS NOT NULL and LedgerEntryDate between @FromDate and @ToDate and Status<>@Status and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(spretqu2, con);
                    da.SelectCommand.Parameters.AddWithValue("@DrLedgerId", partycode);
                    da.SelectCommand.Parameters.AddWithValue("@CrLedgerId", partycode);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "TELRONO_MISCELLANEOUSENTRY");
                    if (ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows.Count > 0)
                    {
                        teqldramt = Convert.ToDouble(ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows[0]["DRAMT"]).ToString("0.00");
                        teqlcramt = Convert.ToDouble(ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows[0]["CRAMT"]).ToString("0.00");
                    }
                    else
                    {
                        teqldramt = "0.00";
                        teqlcramt = "0.00";
                    }
                    // Net over all ten values: opening, before-range and in-range debits, plus
                    // both self-entry debit sums, minus the matching credits. For example, opening
                    // 100 Dr, before-range 50 Dr / 20 Cr and in-range 300 Dr / 80 Cr, with no
                    // self-entries, give 300+50+100+0+0−80−20−0−0−0 = 350.00.
                    tcrdr = (Convert.ToDouble(tdramt) + Convert.ToDouble(dtdramt) + Convert.ToDouble(dramt) + Convert.ToDouble(dteqldramt) + Convert.ToDouble(teqldramt) - Convert.ToDouble(tcramt) - Convert.ToDouble(dtcramt) - Convert.ToDouble(cramt) - Convert.ToDouble(dteqlcramt) - Convert.ToDouble(teqlcramt)).ToString("0.00");
                    // Detail rows for the range include entries where the party is on either side.
                    // A self-entry therefore appears once, matched through the OR.
                    string que = "select LedgerEntryNo,LedgerEntryDate,LedgerType,DrLedgerId,DrLedgerName,CrLedgerId,CrLedgerName,LedgerAmount,LedgerDebitAmount,LedgerCreditAmount,LedgerRemark,LedgerEntryType from TELRONO_MISCELLANEOUSENTRY where (DrLedgerId=@LedgerId or CrLedgerId=@LedgerId) and NULLIF(LedgerEntryNo, '') IS NOT NULL and LedgerEntryDate between @FromDate and @ToDate and Status<>@Status and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(que, con);
                    da.SelectCommand.Parameters.AddWithValue("@LedgerId", partycode);
                    da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // Both outcomes bind the same report with the same parameters. With no rows in
                    // range the report still shows the opening and carried-forward totals.
                    if (dt.Rows.Count > 0)
                    {
                        rd = new ReportDocument();
                        rd.Load(@"C:\LMSREPORTS\LEDGEROUTSTANDINGREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("LEDGERID", partycode);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("DRAMT", dramt);
                        rd.SetParameterValue("CRAMT", cramt);
                        rd.SetParameterValue("TRDR", tdramt);
                        rd.SetParameterValue("TRCR", tcramt);
                        rd.SetParameterValue("DTDR", dtdramt);
                        rd.SetParameterValue("DTCR", dtcramt);
                        rd.SetParameterValue("TCRDR", tcrdr);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        // An empty DataTable is passed as the data source here, so the report
                        // shows only its parameter-driven totals.
                        rd = new ReportDocument();
                        rd.Load(@"C:\LMSREPORTS\LEDGEROUTSTANDINGREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("LEDGERID", partycode);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("DRAMT", dramt);
                        rd.SetParameterValue("CRAMT", cramt);
                        rd.SetParameterValue("TRDR", tdramt);
                        rd.SetParameterValue("TRCR", tcramt);
                        rd.SetParameterValue("DTDR", dtdramt);
                        rd.SetParameterValue("DTCR", dtcramt);
                        rd.SetParameterValue("TCRDR", tcrdr);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
                else
                {
                    // Undated mode: all before-range values are zero, because the Dr and Cr sums
                    // below already cover the whole session with no date filter.
                    dtdramt = "0.00";
                    dtcramt = "0.00";
                    dteqldramt = "0.00";
                    dteqlcramt = "0.00";
                    // Debits over the whole session and firm: LedgerAmount summed where the party
                    // is the debit ledger.
                    string opreturnamt = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as DRAMT from TELRONO_MISCELLANEOUSENTRY where DrLedgerId=@DrLedgerId and NULLIF(LedgerEntryNo, '') IS NOT NULL and Status<>@Status and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(opreturnamt, con);
                    da.SelectCommand.Parameters.AddWithValue("@DrLedgerId", partycode);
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
                    // Credits over the whole session, where the party is the credit ledger.
                    string opreturnamt2 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerAmount),0)),0) as CRAMT from TELRONO_MISCELLANEOUSENTRY where CrLedgerId=@CrLedgerId and NULLIF(LedgerEntryNo, '') IS NOT NULL and Status<>@Status and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(opreturnamt2, con);
                    da.SelectCommand.Parameters.AddWithValue("@CrLedgerId", partycode);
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
                    // Whole-session entries with the party on both sides, kept apart from the
                    // Dr/Cr sums in the same way as in dated mode.
                    string spretqu2 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerDebitAmount),0)),0) as DRAMT,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),LedgerCreditAmount),0)),0) as CRAMT from TELRONO_MISCELLANEOUSENTRY where DrLedgerId=@DrLedgerId and CrLedgerId=@CrLedgerId and NULLIF(LedgerEntryNo, '') IS NOT NULL and Status<>@Status and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(spretqu2, con);
                    da.SelectCommand.Parameters.AddWithValue("@DrLedgerId", partycode);
                    da.SelectCommand.Parameters.AddWithValue("@CrLedgerId", partycode);
                    da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "TELRONO_MISCELLANEOUSENTRY");
                    if (ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows.Count > 0)
                    {
                        teqldramt = Convert.ToDouble(ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows[0]["DRAMT"]).ToString("0.00");
                        teqlcramt = Convert.ToDouble(ds.Tables["TELRONO_MISCELLANEOUSENTRY"].Rows[0]["CRAMT"]).ToString("0.00");
                    }
                    else
                    {
                        teqldramt = "0.00";
                        teqlcramt = "0.00";
                    }
                    // Uses the same ten-term net as the dated mode. The four before-range terms
                    // are zero here, so only the opening, whole-session and self-entry sums count.
                    tcrdr = (Convert.ToDouble(tdramt) + Convert.ToDouble(dtdramt) + Convert.ToDouble(dramt) + Convert.ToDouble(dteqldramt) + Convert.ToDouble(teqldramt) - Convert.ToDouble(tcramt) - Convert.ToDouble(dtcramt) - Convert.ToDouble(cramt) - Convert.ToDouble(dteqlcramt) - Convert.ToDouble(teqlcramt)).ToString("0.00");
                    // All session entries where the party is on either side, with no date bounds;
                    // the same filter as the sums above.
                    string que = "select LedgerEntryNo,LedgerEntryDate,LedgerType,DrLedgerId,DrLedgerName,CrLedgerId,CrLedgerName,LedgerAmount,LedgerDebitAmount,LedgerCreditAmount,LedgerRemark,LedgerEntryType from TELRONO_MISCELLANEOUSENTRY where (DrLedgerId=@LedgerId or CrLedgerId=@LedgerId) and NULLIF(LedgerEntryNo, '') IS NOT NULL and Status<>@Status and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(que, con);
                    da.SelectCommand.Parameters.AddWithValue("@LedgerId", partycode);
                    da.SelectCommand.Parameters.AddWithValue("@Status", "D");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);
                    // As in dated mode, the report is bound whether or not any rows were found.
                    if (dt.Rows.Count > 0)
                    {
                        rd = new ReportDocument();
                        rd.Load(@"C:\LMSREPORTS\LEDGEROUTSTANDINGREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("LEDGERID", partycode);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("DRAMT", dramt);
                        rd.SetParameterValue("CRAMT", cramt);
                        rd.SetParameterValue("TRDR", tdramt);
                        rd.SetParameterValue("TRCR", tcramt);
                        rd.SetParameterValue("DTDR", dtdramt);
                        rd.SetParameterValue("DTCR", dtcramt);
                        rd.SetParameterValue("TCRDR", tcrdr);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                    else
                    {
                        rd = new ReportDocument();
                        rd.Load(@"C:\LMSREPORTS\LEDGEROUTSTANDINGREPORT.rpt");
                        rd.SetDataSource(dt);
                        rd.SetParameterValue("FIRM", firm);
                        rd.SetParameterValue("LEDGERID", partycode);
                        rd.SetParameterValue("HEADER", header);
                        rd.SetParameterValue("DRAMT", dramt);
                        rd.SetParameterValue("CRAMT", cramt);
                        rd.SetParameterValue("TRDR", tdramt);
                        rd.SetParameterValue("TRCR", tcramt);
                        rd.SetParameterValue("DTDR", dtdramt);
                        rd.SetParameterValue("DTCR", dtcramt);
                        rd.SetParameterValue("TCRDR", tcrdr);
                        rd.SetParameterValue("SNO", sno);
                        crystalReportViewer1.ReportSource = rd;
                    }
                }
            }
            catch (SqlException sqlex)
            {
                // SQL errors are caught first so their server message is shown. The handler then
                // returns with whatever the viewer already had.
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                // Covers date and number parse failures, a missing report file, unknown report
                // parameters, and a null dw in the branch test.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every path. Fill has normally closed the connection already, and Close
                // on a closed connection does nothing.
                con.Close();
            }
        }
        /// <summary>
        /// KeyPreview is set on the form, so this handler sees Escape even while the report viewer
        /// has focus.
        /// </summary>
        private void LEDGEROUTSTANDINGFORM_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is handled; every other key passes through to the viewer unchanged.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dialogResult = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                // Cancel or closing the dialog leaves the form open; only OK closes it.
                if (dialogResult == DialogResult.OK) //if yes do...
                {
                    this.Close();
                }
            }
        }
    }
}

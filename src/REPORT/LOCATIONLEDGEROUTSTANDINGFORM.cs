/*
 * Shows a location's ledger outstanding report in a Crystal Reports viewer. A caller creates the
 * form, passes the period, location, session and firm through DATA or POFDATA, and then shows it.
 * The Load handler reads those fields and runs aggregate queries against the opening-balance and
 * miscellaneous-entry tables. It then binds the detail rows to the report and passes the computed
 * totals as report parameters. The dw field chooses between a date-bounded ledger, which splits
 * amounts into brought-forward and in-period parts, and a whole-session ledger; amounts pass
 * between steps as strings and are reparsed as doubles for the net balance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
namespace ElviRel.REPORT;

public class LOCATIONLEDGEROUTSTANDINGFORM : Form
{
	/// <summary>
	/// Reused for every query in Load; each query builds a fresh adapter and overwrites this one.
	/// </summary>
	private SqlDataAdapter da;

	/// <summary>
	/// Replaced before each aggregate query, so it only ever holds the latest one-row result.
	/// </summary>
	private DataSet ds;

	private DataSet dsledger;

	/// <summary>
	/// Detail entries bound as the report's data source.
	/// </summary>
	private DataTable dt;

	private DataTable dtallledger;

	private LOCATIONLEDGERREPORTFORM lOCATIONLEDGERREPORTFORM;

	/// <summary>
	/// Kept as text and parsed with Convert.ToDateTime only when a date-bounded query needs it.
	/// </summary>
	private string frmdt;

	private string todt;

	private string partyname;

	/// <summary>
	/// Only the exact text "WITH DATE" selects the date-bounded path in Load.
	/// </summary>
	private string dw;

	private string header;

	private string session;

	private string subfirm;

	private string firm;

	private string sno;

	private string type;

	private string partytype;

	/// <summary>
	/// Opening debit total for the location, filled from the opening-balance query.
	/// </summary>
	private string dramt;

	private string cramt;

	private string spreturn;

	/// <summary>
	/// Brought-forward debit from entries dated before the from date; zero on the whole-session
	/// path.
	/// </summary>
	private string dtdramt;

	private string dtcramt;

	/// <summary>
	/// Debit total for the reported range (or the whole session when undated).
	/// </summary>
	private string tdramt;

	private string tcramt;

	/// <summary>
	/// Net balance: all debits minus all credits across opening, brought-forward and period
	/// amounts.
	/// </summary>
	private string tcrdr;

	private string tspreturn;

	private CrystalReportViewer crystalReportViewer1;

	private IContainer components;

	/// <summary>
	/// Replaced by the second constructor with a connection built from the data-access helper's
	/// connection string.
	/// </summary>
	private SqlConnection con = new SqlConnection();

	private DataLAccess dlac = new DataLAccess();

	/// <summary>
	/// Filters every query by ledger location and also feeds the report header.
	/// </summary>
	private string location = "";

	private string reporttype = "";

	/// <summary>
	/// Leaves con without a connection string, so the first Fill in Load fails and its message is
	/// shown in a box.
	/// </summary>
	public LOCATIONLEDGEROUTSTANDINGFORM()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Copies the helper's connection string into a new SqlConnection owned by this form, so the
	/// connection closed in Load's finally block is this form's own.
	/// </summary>
	public LOCATIONLEDGEROUTSTANDINGFORM(LOCATIONLEDGERREPORTFORM lOCATIONLEDGERREPORTFORM)
	{
		dlac.CreateConnection();
		con = new SqlConnection(dlac.SqlCon.ConnectionString);
		this.lOCATIONLEDGERREPORTFORM = lOCATIONLEDGERREPORTFORM;
		InitializeComponent();
	}

	/// <summary>
	/// Must run before the form loads, because Load reads these fields. Clears reporttype and takes
	/// the sub-firm from the combo box's trimmed text. A null sdw makes dw.Equals throw in Load,
	/// which the general catch reports.
	/// </summary>
	public void DATA(string fdt, string tdt, string party, string pcode, string sdw, string pvtype, string ssn, ComboBox sbfm, string fm)
	{
		frmdt = fdt;
		todt = tdt;
		partyname = party;
		location = pcode;
		dw = sdw;
		partytype = pvtype;
		reporttype = "";
		session = ssn;
		subfirm = sbfm.Text.Trim();
		firm = fm;
	}

	/// <summary>
	/// Alternative to DATA that takes the location from a text box's trimmed text and sets a report
	/// type, but leaves subfirm as it was. Load reads only location, dw, session, firm and the two
	/// dates.
	/// </summary>
	public void POFDATA(string fdt, string tdt, string party, TextBox pcode, string sdw, string pvtype, string rpttype, string ssn, string fm)
	{
		frmdt = fdt;
		todt = tdt;
		partyname = party;
		location = pcode.Text.Trim();
		dw = sdw;
		partytype = pvtype;
		reporttype = rpttype;
		session = ssn;
		firm = fm;
	}

	private void LOCATIONLEDGEROUTSTANDINGFORM_Load(object sender, EventArgs e)
	{
		try
		{
			// Passed unchanged to the report's SNO parameter.
			sno = "Developed by TELRONO - +91-0000000000";
			header = "LEDGER OF " + location;
			// Sums active opening debits and credits over every party whose ledger location
			// matches. An aggregate without GROUP BY returns one row, and the ISNULL wrappers turn
			// a location with no rows into zeros rather than NULL.
			string selectCommandText = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),OpnDebit),0)),0) as OpnDebit,ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),OpnCredit),0)),0) as OpnCredit from TELRONO_POPNBAL INNER JOIN TELRONO_PARTYMASTER ON TELRONO_POPNBAL.OpnPCode=TELRONO_PARTYMASTER.PartyId where TELRONO_PARTYMASTER.LedgerLocation=@Location and TELRONO_POPNBAL.OpnActive=@OpnActive and TELRONO_POPNBAL.OpnSession=@OpnSession and TELRONO_POPNBAL.OpnFirm=@OpnFirm";
			da = new SqlDataAdapter(selectCommandText, con);
			da.SelectCommand.Parameters.AddWithValue("@Location", location);
			da.SelectCommand.Parameters.AddWithValue("@OpnActive", "Active");
			da.SelectCommand.Parameters.AddWithValue("@OpnSession", session);
			da.SelectCommand.Parameters.AddWithValue("@OpnFirm", firm);
			ds = new DataSet();
			da.Fill(ds, "TELRONO_POPNBAL");
			// With one guaranteed row, the empty-string checks and the else branch are fallbacks
			// that set "0.00".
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
				dramt = "0.00";
				cramt = "0.00";
			}
			// string.Equals is ordinal and case-sensitive, so "with date" or any other text takes
			// the whole-session branch.
			if (dw.Equals("WITH DATE"))
			{
				// Debit total with a strict less-than on the from date, giving the brought-forward
				// debit. Entries whose entry number is null or blank, and rows with Status 'D',
				// are excluded.
				string selectCommandText2 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),TELRONO_MISCELLANEOUSENTRY.LedgerAmount),0)),0) as DRAMT from TELRONO_MISCELLANEOUSENTRY where TELRONO_MISCELLANEOUSENTRY.DrLocation=@Location and NULLIF(TELRONO_MISCELLANEOUSENTRY.LedgerEntryNo, '') IS NOT NULL and TELRONO_MISCELLANEOUSENTRY.LedgerEntryDate < @FromDate and TELRONO_MISCELLANEOUSENTRY.Status<>'D' and TELRONO_MISCELLANEOUSENTRY.Session=@Session and TELRONO_MISCELLANEOUSENTRY.Firm=@Firm";
				da = new SqlDataAdapter(selectCommandText2, con);
				da.SelectCommand.Parameters.AddWithValue("@Location", location);
				// Parsed with the current culture; text that cannot be parsed throws
				// FormatException, which the general catch shows.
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
				// Same filters as the brought-forward debit query, but matched on the credit-side
				// location.
				string selectCommandText3 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),TELRONO_MISCELLANEOUSENTRY.LedgerAmount),0)),0) as CRAMT from TELRONO_MISCELLANEOUSENTRY where TELRONO_MISCELLANEOUSENTRY.CrLocation=@Location and NULLIF(TELRONO_MISCELLANEOUSENTRY.LedgerEntryNo, '') IS NOT NULL and TELRONO_MISCELLANEOUSENTRY.LedgerEntryDate < @FromDate and TELRONO_MISCELLANEOUSENTRY.Status<>'D' and TELRONO_MISCELLANEOUSENTRY.Session=@Session and TELRONO_MISCELLANEOUSENTRY.Firm=@Firm";
				da = new SqlDataAdapter(selectCommandText3, con);
				da.SelectCommand.Parameters.AddWithValue("@Location", location);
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
				// In-period debit total; BETWEEN includes both the from and the to date.
				string selectCommandText4 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),TELRONO_MISCELLANEOUSENTRY.LedgerAmount),0)),0) as DRAMT from TELRONO_MISCELLANEOUSENTRY where TELRONO_MISCELLANEOUSENTRY.DrLocation=@Location and NULLIF(TELRONO_MISCELLANEOUSENTRY.LedgerEntryNo, '') IS NOT NULL and TELRONO_MISCELLANEOUSENTRY.LedgerEntryDate between @FromDate and @ToDate and TELRONO_MISCELLANEOUSENTRY.Status<>'D' and TELRONO_MISCELLANEOUSENTRY.Session=@Session and TELRONO_MISCELLANEOUSENTRY.Firm=@Firm";
				da = new SqlDataAdapter(selectCommandText4, con);
				da.SelectCommand.Parameters.AddWithValue("@Location", location);
				da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
				da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
				da.SelectCommand.Parameters.AddWithValue("@Status", "D");
				da.SelectCommand.Parameters.AddWithValue("@Session", session);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				ds = new DataSet();
				// Filled without a table name, so the result is read back as Tables[0].
				da.Fill(ds);
				if (ds.Tables[0].Rows.Count > 0)
				{
					tdramt = Convert.ToDouble(ds.Tables[0].Rows[0]["DRAMT"]).ToString("0.00");
				}
				else
				{
					tdramt = "0.00";
				}
				// In-period credit total, matched on the credit-side location.
				string selectCommandText5 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),TELRONO_MISCELLANEOUSENTRY.LedgerAmount),0)),0) as CRAMT from TELRONO_MISCELLANEOUSENTRY where TELRONO_MISCELLANEOUSENTRY.CrLocation=@Location and NULLIF(TELRONO_MISCELLANEOUSENTRY.LedgerEntryNo, '') IS NOT NULL and TELRONO_MISCELLANEOUSENTRY.LedgerEntryDate between @FromDate and @ToDate and TELRONO_MISCELLANEOUSENTRY.Status<>'D' and TELRONO_MISCELLANEOUSENTRY.Session=@Session and TELRONO_MISCELLANEOUSENTRY.Firm=@Firm";
				da = new SqlDataAdapter(selectCommandText5, con);
				da.SelectCommand.Parameters.AddWithValue("@Location", location);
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
				// Example: opening 1000.00 Dr / 200.00 Cr, brought forward 300.00 / 100.00, period
				// 500.00 / 400.00 gives 500+300+1000-400-100-200 = 1100.00. A positive result
				// means debits exceed credits.
				tcrdr = (Convert.ToDouble(tdramt) + Convert.ToDouble(dtdramt) + Convert.ToDouble(dramt) - Convert.ToDouble(tcramt) - Convert.ToDouble(dtcramt) - Convert.ToDouble(cramt)).ToString("0.00");
				// Entries where the location is on either side. An entry with the location on both
				// sides appears once here but counts in both the debit and credit totals.
				string selectCommandText6 = "select TELRONO_MISCELLANEOUSENTRY.LedgerEntryNo,TELRONO_MISCELLANEOUSENTRY.LedgerEntryDate,TELRONO_MISCELLANEOUSENTRY.LedgerType,TELRONO_MISCELLANEOUSENTRY.DrLedgerId,TELRONO_MISCELLANEOUSENTRY.DrLedgerName,TELRONO_MISCELLANEOUSENTRY.DrLocation,TELRONO_MISCELLANEOUSENTRY.CrLedgerId,TELRONO_MISCELLANEOUSENTRY.CrLedgerName,TELRONO_MISCELLANEOUSENTRY.CrLocation,TELRONO_MISCELLANEOUSENTRY.LedgerAmount,TELRONO_MISCELLANEOUSENTRY.LedgerDebitAmount,TELRONO_MISCELLANEOUSENTRY.LedgerCreditAmount,TELRONO_MISCELLANEOUSENTRY.LedgerRemark,TELRONO_MISCELLANEOUSENTRY.LedgerEntryType from TELRONO_MISCELLANEOUSENTRY where (TELRONO_MISCELLANEOUSENTRY.DrLocation=@Location or TELRONO_MISCELLANEOUSENTRY.CrLocation=@Location) and NULLIF(TELRONO_MISCELLANEOUSENTRY.LedgerEntryNo, '') IS NOT NULL and TELRONO_MISCELLANEOUSENTRY.LedgerEntryDate between @FromDate and @ToDate and TELRONO_MISCELLANEOUSENTRY.Status<>'D' and TELRONO_MISCELLANEOUSENTRY.Session=@Session and TELRONO_MISCELLANEOUSENTRY.Firm=@Firm";
				da = new SqlDataAdapter(selectCommandText6, con);
				da.SelectCommand.Parameters.AddWithValue("@Location", location);
				da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
				da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
				da.SelectCommand.Parameters.AddWithValue("@Status", "D");
				da.SelectCommand.Parameters.AddWithValue("@Session", session);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				dt = new DataTable();
				da.Fill(dt);
				// With no detail rows no report is loaded, so the viewer stays empty and the
				// totals computed above are not shown.
				if (dt.Rows.Count > 0)
				{
					ReportDocument reportDocument = new ReportDocument();
					// Loaded from a fixed disk path; a missing file throws, and the general catch
					// shows the message.
					reportDocument.Load("C:\\LMSREPORTS\\LOCATIONOUTSTANDINGREPORT.rpt");
					// Parameter names below must match parameters defined in the .rpt file.
					reportDocument.SetDataSource(dt);
					reportDocument.SetParameterValue("FIRM", firm);
					reportDocument.SetParameterValue("LOCATION", location);
					reportDocument.SetParameterValue("HEADER", header);
					reportDocument.SetParameterValue("DRAMT", dramt);
					reportDocument.SetParameterValue("CRAMT", cramt);
					reportDocument.SetParameterValue("TRDR", tdramt);
					reportDocument.SetParameterValue("TRCR", tcramt);
					reportDocument.SetParameterValue("DTDR", dtdramt);
					reportDocument.SetParameterValue("DTCR", dtcramt);
					reportDocument.SetParameterValue("TCRDR", tcrdr);
					reportDocument.SetParameterValue("SNO", sno);
					crystalReportViewer1.ReportSource = reportDocument;
				}
			}
			else
			{
				// Brought-forward amounts are zeroed so the same net formula reduces to opening
				// plus session totals.
				dtdramt = "0.00";
				dtcramt = "0.00";
				// No date filter: debit total over the whole session and firm.
				string selectCommandText7 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),TELRONO_MISCELLANEOUSENTRY.LedgerAmount),0)),0) as DRAMT from TELRONO_MISCELLANEOUSENTRY where TELRONO_MISCELLANEOUSENTRY.DrLocation=@Location and NULLIF(TELRONO_MISCELLANEOUSENTRY.LedgerEntryNo, '') IS NOT NULL and TELRONO_MISCELLANEOUSENTRY.Status<>'D' and TELRONO_MISCELLANEOUSENTRY.Session=@Session and TELRONO_MISCELLANEOUSENTRY.Firm=@Firm";
				da = new SqlDataAdapter(selectCommandText7, con);
				da.SelectCommand.Parameters.AddWithValue("@Location", location);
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
				// Whole-session credit total, matched on the credit-side location.
				string selectCommandText8 = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),TELRONO_MISCELLANEOUSENTRY.LedgerAmount),0)),0) as CRAMT from TELRONO_MISCELLANEOUSENTRY where TELRONO_MISCELLANEOUSENTRY.CrLocation=@Location and NULLIF(TELRONO_MISCELLANEOUSENTRY.LedgerEntryNo, '') IS NOT NULL and TELRONO_MISCELLANEOUSENTRY.Status<>'D' and TELRONO_MISCELLANEOUSENTRY.Session=@Session and TELRONO_MISCELLANEOUSENTRY.Firm=@Firm";
				da = new SqlDataAdapter(selectCommandText8, con);
				da.SelectCommand.Parameters.AddWithValue("@Location", location);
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
				// Example: opening 1000.00 / 200.00 with session totals 800.00 / 500.00 gives
				// 800+0+1000-500-0-200 = 1100.00.
				tcrdr = (Convert.ToDouble(tdramt) + Convert.ToDouble(dtdramt) + Convert.ToDouble(dramt) - Convert.ToDouble(tcramt) - Convert.ToDouble(dtcramt) - Convert.ToDouble(cramt)).ToString("0.00");
				// Same columns as the dated detail query, without the date range.
				string selectCommandText9 = "select TELRONO_MISCELLANEOUSENTRY.LedgerEntryNo,TELRONO_MISCELLANEOUSENTRY.LedgerEntryDate,TELRONO_MISCELLANEOUSENTRY.LedgerType,TELRONO_MISCELLANEOUSENTRY.DrLedgerId,TELRONO_MISCELLANEOUSENTRY.DrLedgerName,TELRONO_MISCELLANEOUSENTRY.DrLocation,TELRONO_MISCELLANEOUSENTRY.CrLedgerId,TELRONO_MISCELLANEOUSENTRY.CrLedgerName,TELRONO_MISCELLANEOUSENTRY.CrLocation,TELRONO_MISCELLANEOUSENTRY.LedgerAmount,TELRONO_MISCELLANEOUSENTRY.LedgerDebitAmount,TELRONO_MISCELLANEOUSENTRY.LedgerCreditAmount,TELRONO_MISCELLANEOUSENTRY.LedgerRemark,TELRONO_MISCELLANEOUSENTRY.LedgerEntryType from TELRONO_MISCELLANEOUSENTRY where (TELRONO_MISCELLANEOUSENTRY.DrLocation=@Location or TELRONO_MISCELLANEOUSENTRY.CrLocation=@Location) and NULLIF(TELRONO_MISCELLANEOUSENTRY.LedgerEntryNo, '') IS NOT NULL and TELRONO_MISCELLANEOUSENTRY.Status<>'D' and TELRONO_MISCELLANEOUSENTRY.Session=@Session and TELRONO_MISCELLANEOUSENTRY.Firm=@Firm";
				da = new SqlDataAdapter(selectCommandText9, con);
				da.SelectCommand.Parameters.AddWithValue("@Location", location);
				da.SelectCommand.Parameters.AddWithValue("@Status", "D");
				da.SelectCommand.Parameters.AddWithValue("@Session", session);
				da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
				dt = new DataTable();
				da.Fill(dt);
				if (dt.Rows.Count > 0)
				{
					ReportDocument reportDocument2 = new ReportDocument();
					reportDocument2.Load("C:\\LMSREPORTS\\LOCATIONOUTSTANDINGREPORT.rpt");
					reportDocument2.SetDataSource(dt);
					reportDocument2.SetParameterValue("FIRM", firm);
					reportDocument2.SetParameterValue("LOCATION", location);
					reportDocument2.SetParameterValue("HEADER", header);
					reportDocument2.SetParameterValue("DRAMT", dramt);
					reportDocument2.SetParameterValue("CRAMT", cramt);
					reportDocument2.SetParameterValue("TRDR", tdramt);
					reportDocument2.SetParameterValue("TRCR", tcramt);
					reportDocument2.SetParameterValue("DTDR", dtdramt);
					reportDocument2.SetParameterValue("DTCR", dtcramt);
					reportDocument2.SetParameterValue("TCRDR", tcrdr);
					reportDocument2.SetParameterValue("SNO", sno);
					crystalReportViewer1.ReportSource = reportDocument2;
				}
			}
		}
		catch (SqlException ex)
		{
			// Database errors are caught first but are handled the same way as any other error:
			// only the message is shown and the form stays open.
			MessageBox.Show(ex.Message);
		}
		catch (Exception ex2)
		{
			MessageBox.Show(ex2.Message);
		}
		finally
		{
			// Fill opens a closed connection and closes it again itself; this Close also leaves
			// the connection closed after an error.
			con.Close();
		}
	}

	private void LOCATIONLEDGEROUTSTANDINGFORM_KeyDown(object sender, KeyEventArgs e)
	{
		// Escape asks for confirmation, and only OK closes; Cancel leaves the form open.
		if (e.KeyCode == Keys.Escape && MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
		{
			Close();
		}
	}

	protected override void Dispose(bool disposing)
	{
		// Disposes the designer container before the base form cleans up.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// KeyPreview is set so the form's KeyDown handler sees Escape even while the viewer has focus.
	/// The viewer's own close and refresh buttons are hidden.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(LOCATIONLEDGEROUTSTANDINGFORM));
		this.crystalReportViewer1 = new CrystalReportViewer();
		this.SuspendLayout();
		this.crystalReportViewer1.ActiveViewIndex = -1;
		this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
		this.crystalReportViewer1.Cursor = Cursors.Default;
		this.crystalReportViewer1.Dock = DockStyle.Fill;
		this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
		this.crystalReportViewer1.Name = "crystalReportViewer1";
		this.crystalReportViewer1.ShowCloseButton = false;
		this.crystalReportViewer1.ShowLogo = false;
		this.crystalReportViewer1.ShowRefreshButton = false;
		this.crystalReportViewer1.Size = new System.Drawing.Size(381, 324);
		this.crystalReportViewer1.TabIndex = 0;
		this.crystalReportViewer1.ToolPanelView = ToolPanelViewType.None;
		this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.White;
		this.ClientSize = new System.Drawing.Size(381, 324);
		base.Controls.Add(this.crystalReportViewer1);
		this.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		base.FormBorderStyle = FormBorderStyle.FixedDialog;
		base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
		base.KeyPreview = true;
		base.Name = "LOCATIONLEDGEROUTSTANDINGFORM";
		this.Text = "LOCATION LEDGER OUTSTANDING REPORT";
		base.WindowState = FormWindowState.Maximized;
		base.Load += new EventHandler(LOCATIONLEDGEROUTSTANDINGFORM_Load);
		base.KeyDown += new KeyEventHandler(LOCATIONLEDGEROUTSTANDINGFORM_KeyDown);
		this.ResumeLayout(false);
	}
}

using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
namespace ElviRel.REPORT;

/// <summary>
/// Shows the issue/purchase report. ISSUEPURCHASEDATA must be called before the form loads,
/// because Load reads only the fields it fills.
/// </summary>
public partial class PURCHASEFORM : Form
{
	private IContainer components = null;

	private CrystalReportViewer crystalReportViewer1;

	private SqlConnection con = new SqlConnection();

	private DataLAccess dlac = new DataLAccess();

	private SqlDataAdapter da;

	private DataTable dt;

	private string invoicetype;

	private string particulartype;

	private string particular;

	private string location;

	private string fromparty;

	private string toparty;

	private string fromvehicle;

	private string tovehicle;

	private string frmdt;

	private string todt;

	private string entrytype;

	private string reporttype;

	private string session;

	private string subfirm;

	private string firm;

	private string header;

	private string sno;

	public PURCHASEFORM()
	{
		dlac.CreateConnection();
		con = new SqlConnection(dlac.SqlCon.ConnectionString);
		InitializeComponent();
	}

	/// <summary>
	/// Bound through PURCHASEREPORT.delPASSTHD, so the parameters keep its order. The texts are
	/// copied here (trimmed), so later changes to the boxes have no effect on the report.
	/// </summary>
	public void ISSUEPURCHASEDATA(ComboBox reportetype, ComboBox invtype, ComboBox ptype, ComboBox particular, TextBox purloc, TextBox frmvp, TextBox tovp, TextBox frmvno, TextBox tovno, string frmdt, string todt, ComboBox cmbENTTYPE, ComboBox cmbRPTTYPE, string ssn, ComboBox sbfm, string fm)
	{
		invoicetype = invtype.Text.Trim();
		particulartype = ptype.Text.Trim();
		this.particular = particular.Text.Trim();
		location = purloc.Text.Trim();
		fromparty = frmvp.Text.Trim();
		toparty = tovp.Text.Trim();
		fromvehicle = frmvno.Text.Trim();
		tovehicle = tovno.Text.Trim();
		this.frmdt = frmdt;
		this.todt = todt;
		entrytype = cmbENTTYPE.Text.Trim();
		reporttype = cmbRPTTYPE.Text.Trim();
		session = ssn;
		subfirm = sbfm.Text.Trim();
		firm = fm;
	}

	/// <summary>
	/// Lists the current (not deleted) lines of the invoice type and particular type between the
	/// dates. An empty particular, location, party or vehicle box leaves that filter out; the
	/// party and vehicle ranges include both ends. "SUMMARY" sums the lines per particular, any
	/// other report type lists them. With no matching line the viewer gets no report.
	/// </summary>
	private void PURCHASEFORM_Load(object sender, EventArgs e)
	{
		try
		{
			sno = "Developed by TELRONO - +91-0000000000";
			// For example "PURCHASE REPORT(DETAILED) FROM 01 May 2026 TO 31 May 2026".
			header = invoicetype + " REPORT(" + reporttype + ") FROM " + frmdt + " TO " + todt;
			string filter = " from PCSNP_TRIPHISTORY where TH_Type=@TH_Type and TH_TripType=@TH_TripType and TH_Date between @FromDate and @ToDate and TH_THStatus<>@TH_THStatus and Session=@Session and SubFirm=@SubFirm and Firm=@Firm";
			if (!string.IsNullOrEmpty(particular))
			{
				filter += " and TH_PARTICULAR=@TH_PARTICULAR";
			}
			if (!string.IsNullOrEmpty(location))
			{
				filter += " and TH_FLocation=@TH_FLocation";
			}
			if (!string.IsNullOrEmpty(fromparty))
			{
				filter += " and TH_BillToId between @FromParty and @ToParty";
			}
			if (!string.IsNullOrEmpty(fromvehicle))
			{
				filter += " and TH_VehicleNo between @FromVehicle and @ToVehicle";
			}
			// The entry forms of this source write no entry type, so a line without one counts as
			// "TH". "ALL" leaves the filter out.
			if (!entrytype.Equals("ALL"))
			{
				filter += " and ISNULL(TH_EntryType,'TH')=@TH_EntryType";
			}
			string str;
			if (reporttype.Equals("SUMMARY"))
			{
				str = "select TH_PARTICULAR,SUM(TH_QUANTITY) as TH_QUANTITY,SUM(TH_DISCAMT) as TH_DISCAMT,SUM(TH_AMOUNT) as TH_AMOUNT,SUM(TH_TAXAMT) as TH_TAXAMT,SUM(TH_NONTAXAMT) as TH_NONTAXAMT,SUM(TH_TAX) as TH_TAX,SUM(TH_SGSTAMT) as TH_SGSTAMT,SUM(TH_CGSTAMT) as TH_CGSTAMT,SUM(TH_CESSAMT) as TH_CESSAMT" + filter + " group by TH_PARTICULAR order by TH_PARTICULAR";
			}
			else
			{
				str = "select TH_No,TH_Date,TH_InwardInvoiceNo,TH_BillToId,TH_FPartyId,TH_FPartyName,TH_FLocation,TH_SNO,TH_VehicleNo,TH_PARTICULAR,TH_MRP,TH_RATE,TH_QUANTITY,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAXAMT,TH_NONTAXAMT,TH_TAX,TH_SGSTAMT,TH_CGSTAMT,TH_CESSAMT,TH_ROUNDOFF,TH_TripType,TH_Remark" + filter + " order by TH_Date,TH_No,TH_ID";
			}
			da = new SqlDataAdapter(str, con);
			da.SelectCommand.Parameters.AddWithValue("@TH_Type", invoicetype);
			da.SelectCommand.Parameters.AddWithValue("@TH_TripType", particulartype);
			// The dates come as the pickers' text and are parsed with the current culture.
			da.SelectCommand.Parameters.AddWithValue("@FromDate", Convert.ToDateTime(frmdt));
			da.SelectCommand.Parameters.AddWithValue("@ToDate", Convert.ToDateTime(todt));
			da.SelectCommand.Parameters.AddWithValue("@TH_THStatus", "D");
			da.SelectCommand.Parameters.AddWithValue("@Session", session);
			da.SelectCommand.Parameters.AddWithValue("@SubFirm", subfirm);
			da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
			da.SelectCommand.Parameters.AddWithValue("@TH_PARTICULAR", particular);
			da.SelectCommand.Parameters.AddWithValue("@TH_FLocation", location);
			da.SelectCommand.Parameters.AddWithValue("@FromParty", fromparty);
			da.SelectCommand.Parameters.AddWithValue("@ToParty", toparty);
			da.SelectCommand.Parameters.AddWithValue("@FromVehicle", fromvehicle);
			da.SelectCommand.Parameters.AddWithValue("@ToVehicle", tovehicle);
			da.SelectCommand.Parameters.AddWithValue("@TH_EntryType", entrytype);
			dt = new DataTable();
			da.Fill(dt);
			if (dt.Rows.Count > 0)
			{
				ReportDocument reportDocument = new ReportDocument();
				if (reporttype.Equals("SUMMARY"))
				{
					reportDocument.Load("C:\\LMSREPORTS\\PURCHASESUMMARYREPORT.rpt");
				}
				else
				{
					reportDocument.Load("C:\\LMSREPORTS\\PURCHASEREPORT.rpt");
				}
				reportDocument.SetDataSource(dt);
				// The layouts must define the HEADER, FIRM and SNO parameters by these names.
				reportDocument.SetParameterValue("HEADER", header);
				reportDocument.SetParameterValue("FIRM", firm);
				reportDocument.SetParameterValue("SNO", sno);
				crystalReportViewer1.ReportSource = reportDocument;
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
}

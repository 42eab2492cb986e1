/*
 * Builds and shows a settlement report for a date range, session and firm. The caller passes its
 * filters through DATA, which stores them in fields; the form's Load handler then reads those
 * fields to pick one of four SQL queries, fills a DataTable and binds it to a Crystal Reports
 * document shown in the viewer. A status or settlement type of "ALL" drops that filter from the
 * query, and the type also chooses which .rpt file is loaded. Pressing Escape asks for
 * confirmation before closing.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace ElviRel.REPORT
{
    public partial class SETTLEMENTREPORTFORM : Form
    {
        /// <summary>
        /// Replaced in the constructor by a connection built from the connection string that dlac
        /// supplies.
        /// </summary>
        private SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private DataTable dt;
        /// <summary>
        /// Filled by DATA, or inside Load for sno and header, and read only by the Load handler, so
        /// DATA must run before the form is shown; otherwise status is null, status.Equals throws,
        /// and the error is shown in a message box.
        /// </summary>
        private string frmdate, todate, setttype, status, session, firm, sno, header;
        public SETTLEMENTREPORTFORM()
        {
            // CreateConnection must run first so that dlac.SqlCon exists; only its connection
            // string is reused, giving this form its own connection object.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Copies the combo boxes' Text at call time, so later changes to those controls do not
        /// reach the report.
        /// </summary>
        public void DATA(string fdt, string tdt, ComboBox cmbSettType, ComboBox st, string ssn, string fm)
        {
            frmdate = fdt;
            todate = tdt;
            setttype = cmbSettType.Text;
            status = st.Text;
            session = ssn;
            firm = fm;
        }

        /// <summary>
        /// The outer branch filters on status and the inner one on settlement type, so four queries
        /// are possible; all of them share the same date, form, session and firm filters and the
        /// same ordering.
        /// </summary>
        private void BILLSETTLEMENTREPORTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Fixed text passed to the report's SNO parameter.
                sno = "Developed by TELRONO - +91-0000000000";
                // For example, status P and dates A and B give "SETTLEMENT(P) FROM A TO B".
                header = "SETTLEMENT(" + status + ") FROM " + frmdate + " TO " + todate;
                // The comparison is exact and case-sensitive, so only the literal "ALL" removes
                // the status filter.
                if (status.Equals("ALL"))
                {
                    string str = "";
                    if (setttype.Equals("ALL"))
                    {
                        // BETWEEN includes both end dates. The ORDER BY sorts bill numbers by the
                        // text before their first digit and then by the numeric value of the rest,
                        // so "SB2" comes before "SB10": PATINDEX gives 3 for "SB10", LEFT yields
                        // "SB" and SUBSTRING yields "10", which becomes 10. This expects every
                        // bill number to hold a digit, with only digits from the first one on.
                        str = "select TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLDATE,TELRONO_SETTBILLMASTER.SETTDBTYPE,TELRONO_SETTBILLMASTER.SETTBILLMODE,TELRONO_SETTBILLMASTER.SETTBILLAMOUNT from TELRONO_SETTBILLMASTER where TELRONO_SETTBILLMASTER.SETTBILLDATE between @FRMDATE and @TODATE and (TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM1 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM2 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM3) and TELRONO_SETTBILLMASTER.SESSION=@SESSION and TELRONO_SETTBILLMASTER.FIRM=@FIRM order by LEFT(TELRONO_SETTBILLMASTER.SETTBILLNO,PATINDEX('%[0-9]%',TELRONO_SETTBILLMASTER.SETTBILLNO)-1), CONVERT(INT,SUBSTRING(TELRONO_SETTBILLMASTER.SETTBILLNO,PATINDEX('%[0-9]%',TELRONO_SETTBILLMASTER.SETTBILLNO),LEN(TELRONO_SETTBILLMASTER.SETTBILLNO)))";
                    }
                    else
                    {
                        str = "select TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLDATE,TELRONO_SETTBILLMASTER.SETTDBTYPE,TELRONO_SETTBILLMASTER.SETTBILLMODE,TELRONO_SETTBILLMASTER.SETTBILLAMOUNT from TELRONO_SETTBILLMASTER where TELRONO_SETTBILLMASTER.SETTBILLDATE between @FRMDATE and @TODATE and (TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM1 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM2 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM3) and TELRONO_SETTBILLMASTER.SETTDBTYPE=@SETTDBTYPE and TELRONO_SETTBILLMASTER.SESSION=@SESSION and TELRONO_SETTBILLMASTER.FIRM=@FIRM order by LEFT(TELRONO_SETTBILLMASTER.SETTBILLNO,PATINDEX('%[0-9]%',TELRONO_SETTBILLMASTER.SETTBILLNO)-1), CONVERT(INT,SUBSTRING(TELRONO_SETTBILLMASTER.SETTBILLNO,PATINDEX('%[0-9]%',TELRONO_SETTBILLMASTER.SETTBILLNO),LEN(TELRONO_SETTBILLMASTER.SETTBILLNO)))";
                    }
                    // Both queries take the same parameter list, so @SETTDBTYPE is added even when
                    // the chosen query has no such placeholder.
                    this.da = new SqlDataAdapter(str, this.con);
                    // The date strings are parsed with the current culture; text that cannot be
                    // parsed throws FormatException, which the general catch reports.
                    this.da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(this.frmdate));
                    this.da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(this.todate));
                    // Only bills from these three settlement forms are included.
                    this.da.SelectCommand.Parameters.AddWithValue("@SETTFORM1", "RECEIPT SETTLEMENT");
                    this.da.SelectCommand.Parameters.AddWithValue("@SETTFORM2", "PAYMENT SETTLEMENT");
                    this.da.SelectCommand.Parameters.AddWithValue("@SETTFORM3", "CONTRA SETTLEMENT");
                    this.da.SelectCommand.Parameters.AddWithValue("@SETTDBTYPE", this.setttype);
                    this.da.SelectCommand.Parameters.AddWithValue("@SESSION", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@FIRM", this.firm);
                    this.dt = new DataTable();
                    // Fill opens the connection itself when it is closed and closes it again
                    // afterwards.
                    this.da.Fill(this.dt);
                    // When nothing matches, no report is bound and the viewer stays empty, with no
                    // message to the user.
                    if (this.dt.Rows.Count > 0)
                    {
                        CrystalDecisions.CrystalReports.Engine.ReportDocument doc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        // "ALL" loads the general layout; any other type T loads
                        // TSETTLEMENTREPORT.rpt from the same folder, so every type value needs a
                        // matching file there.
                        if (setttype.Equals("ALL"))
                        {
                            doc.Load("C:\\LMSREPORTS\\SETTLEMENTREPORT.rpt");
                        }
                        else
                        {
                            doc.Load("C:\\LMSREPORTS\\" + setttype + "SETTLEMENTREPORT.rpt");
                        }
                        // HEADER, FIRM and SNO must exist as parameters in the loaded .rpt, or
                        // SetParameterValue fails and the catch reports it.
                        doc.SetDataSource(this.dt);
                        doc.SetParameterValue("HEADER", this.header);
                        doc.SetParameterValue("FIRM", this.firm);
                        doc.SetParameterValue("SNO", this.sno);
                        crystalReportViewer1.ReportSource = doc;
                    }
                }
                else
                {
                    // Same as the "ALL" branch above, except that the query also matches
                    // SETTBILLSTATUS against the chosen status.
                    string str;
                    if (setttype.Equals("ALL"))
                    {
                        str = "select TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLDATE,TELRONO_SETTBILLMASTER.SETTDBTYPE,TELRONO_SETTBILLMASTER.SETTBILLMODE,TELRONO_SETTBILLMASTER.SETTBILLAMOUNT from TELRONO_SETTBILLMASTER where TELRONO_SETTBILLMASTER.SETTBILLDATE between @FRMDATE and @TODATE and (TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM1 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM2 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM3) and TELRONO_SETTBILLMASTER.SETTBILLSTATUS=@STATUS and TELRONO_SETTBILLMASTER.SESSION=@SESSION and TELRONO_SETTBILLMASTER.FIRM=@FIRM order by LEFT(TELRONO_SETTBILLMASTER.SETTBILLNO,PATINDEX('%[0-9]%',TELRONO_SETTBILLMASTER.SETTBILLNO)-1), CONVERT(INT,SUBSTRING(TELRONO_SETTBILLMASTER.SETTBILLNO,PATINDEX('%[0-9]%',TELRONO_SETTBILLMASTER.SETTBILLNO),LEN(TELRONO_SETTBILLMASTER.SETTBILLNO)))";
                    }
                    else
                    {
                        str = "select TELRONO_SETTBILLMASTER.SETTBILLNO,TELRONO_SETTBILLMASTER.SETTBILLDATE,TELRONO_SETTBILLMASTER.SETTDBTYPE,TELRONO_SETTBILLMASTER.SETTBILLMODE,TELRONO_SETTBILLMASTER.SETTBILLAMOUNT from TELRONO_SETTBILLMASTER where TELRONO_SETTBILLMASTER.SETTBILLDATE between @FRMDATE and @TODATE and (TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM1 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM2 OR TELRONO_SETTBILLMASTER.SETTFORM=@SETTFORM3) and TELRONO_SETTBILLMASTER.SETTBILLSTATUS=@STATUS and TELRONO_SETTBILLMASTER.SETTDBTYPE=@SETTDBTYPE and TELRONO_SETTBILLMASTER.SESSION=@SESSION and TELRONO_SETTBILLMASTER.FIRM=@FIRM order by LEFT(TELRONO_SETTBILLMASTER.SETTBILLNO,PATINDEX('%[0-9]%',TELRONO_SETTBILLMASTER.SETTBILLNO)-1), CONVERT(INT,SUBSTRING(TELRONO_SETTBILLMASTER.SETTBILLNO,PATINDEX('%[0-9]%',TELRONO_SETTBILLMASTER.SETTBILLNO),LEN(TELRONO_SETTBILLMASTER.SETTBILLNO)))";
                    }
                    this.da = new SqlDataAdapter(str, this.con);
                    this.da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(this.frmdate));
                    this.da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(this.todate));
                    this.da.SelectCommand.Parameters.AddWithValue("@SETTFORM1", "RECEIPT SETTLEMENT");
                    this.da.SelectCommand.Parameters.AddWithValue("@SETTFORM2", "PAYMENT SETTLEMENT");
                    this.da.SelectCommand.Parameters.AddWithValue("@SETTFORM3", "CONTRA SETTLEMENT");
                    this.da.SelectCommand.Parameters.AddWithValue("@SETTDBTYPE", this.setttype);
                    // Holds the combo text exactly as selected, so it must equal the stored
                    // SETTBILLSTATUS values.
                    this.da.SelectCommand.Parameters.AddWithValue("@STATUS", this.status);
                    this.da.SelectCommand.Parameters.AddWithValue("@SESSION", this.session);
                    this.da.SelectCommand.Parameters.AddWithValue("@FIRM", this.firm);
                    this.dt = new DataTable();
                    this.da.Fill(this.dt);
                    if (this.dt.Rows.Count > 0)
                    {
                        CrystalDecisions.CrystalReports.Engine.ReportDocument doc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        if (setttype.Equals("ALL"))
                        {
                            doc.Load("C:\\LMSREPORTS\\SETTLEMENTREPORT.rpt");
                        }
                        else
                        {
                            doc.Load("C:\\LMSREPORTS\\" + setttype + "SETTLEMENTREPORT.rpt");
                        }
                        doc.SetDataSource(this.dt);
                        doc.SetParameterValue("HEADER", this.header);
                        doc.SetParameterValue("FIRM", this.firm);
                        doc.SetParameterValue("SNO", this.sno);
                        crystalReportViewer1.ReportSource = doc;
                    }
                }
            }
            catch (SqlException boModError)
            {
                // SQL errors, such as a bill number whose digit part cannot be converted to INT,
                // are only shown here and the form stays open.
                MessageBox.Show(boModError.Message);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            finally
            {
                // Runs on every path, so the connection is closed whether the load succeeded or
                // failed.
                this.con.Close();
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so Escape reaches this handler even while the viewer has
        /// focus.
        /// </summary>
        private void SETTLEMENTREPORTFORM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }
    }
}

/*
 * Shows a work-order report for one firm and financial year, narrowed to a department, to a
 * department and zone, or to a department, zone and division. A caller first passes the chosen
 * combo-box texts and a report type through DEPTDATA, ZONEDATA or DIVISIONDATA, which only store
 * them in fields. The form's Load handler then reads those fields to pick a branch and runs two
 * SQL queries over the shared connection. It hands the results to a Crystal Reports document shown
 * in the docked viewer. The first query lists billed work orders with their matching payments; the
 * second lists EMD payments for the same filter and feeds the bill layout's first subreport.
 * Dispose closes whatever report the viewer still holds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;

namespace ElviRel.REPORT
{
    /// <summary>
    /// The form holds no filter until one of the DATA methods runs, and Load fires once, before the
    /// form is first shown, so the filter must be set before Show or ShowDialog. Changes to the
    /// fields after that point are not reflected in the report.
    /// </summary>
    public class WORKORDERFORM : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created in InitializeComponent; Load sets its ReportSource, and Dispose reads that
        /// source back to release the document.
        /// </summary>
        CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Helper whose CreateConnection must run before SqlCon is read, as the constructor does;
        /// only its connection string is used by this form.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Separate connection built from the helper's string and shared by every query in Load;
        /// Load's finally block closes it.
        /// </summary>
        SqlConnection con;
        /// <summary>
        /// Reassigned for each query, so after Load it holds the EMD adapter of whichever branch
        /// ran, or the main adapter if no rows came back.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Rows of the main work-order query; its row count decides whether any report is built at
        /// all.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Filled by the EMD query into its first table; only the bill layouts read it.
        /// </summary>
        DataSet dsEMD;
        /// <summary>
        /// Trimmed combo-box texts used as SQL parameters and in the header; zone and division stay
        /// null until ZONEDATA or DIVISIONDATA sets them.
        /// </summary>
        string department;
        string zone;
        string division;
        string firm;
        string finyear;
        /// <summary>
        /// Selects both the branch and the layout in Load. Its empty default matches none of the
        /// department or zone values, so a form shown without a setter call goes down the division
        /// branch.
        /// </summary>
        string reporttype = "";
        /// <summary>
        /// Built in Load from the filter values and passed to the report's Header parameter.
        /// </summary>
        string header = "";
        private System.ComponentModel.IContainer components;
        public WORKORDERFORM()
        {
            // CreateConnection runs first so that dlac.SqlCon exists when its connection string is
            // copied. InitializeComponent follows and wires Load, which does not fire until the
            // form is shown.
            dlac.CreateConnection();
            // A new SqlConnection object built from the copied string, so closing it in Load does
            // not close the helper's own SqlCon object.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Stores the department-level filter. Load's department branch handles rpttype
        /// "Department" (bill layout) and "Department WO" (work-order layout). Zone and division
        /// keep whatever they held, and the department branch never reads them.
        /// </summary>
        public void DEPTDATA(System.Windows.Forms.ComboBox cmbdept, System.Windows.Forms.ComboBox cmbfirm, System.Windows.Forms.ComboBox cmbfinyear, string rpttype)
        {
            // Trim drops padding around the visible text, so "Civil " and "Civil" both query as
            // "Civil".
            department = cmbdept.Text.Trim();
            firm = cmbfirm.Text.Trim();
            finyear = cmbfinyear.Text.Trim();
            reporttype = rpttype;
        }
        /// <summary>
        /// Zone-level filter; Load's zone branch handles rpttype "Zone" or "Zone WO" and reads
        /// department, zone, firm and finyear. Division is left untouched.
        /// </summary>
        public void ZONEDATA(System.Windows.Forms.ComboBox cmbdept, System.Windows.Forms.ComboBox cmbzone, System.Windows.Forms.ComboBox cmbfirm, System.Windows.Forms.ComboBox cmbfinyear, string rpttype)
        {
            department = cmbdept.Text.Trim();
            zone = cmbzone.Text.Trim();
            firm = cmbfirm.Text.Trim();
            finyear = cmbfinyear.Text.Trim();
            reporttype = rpttype;
        }
        /// <summary>
        /// Division-level filter. Every rpttype other than the four department and zone values
        /// reaches Load's last branch, where "Division WO" picks the work-order layout and anything
        /// else picks the bill layout.
        /// </summary>
        public void DIVISIONDATA(System.Windows.Forms.ComboBox cmbdept, System.Windows.Forms.ComboBox cmbzone, System.Windows.Forms.ComboBox cmbdivision, System.Windows.Forms.ComboBox cmbfirm, System.Windows.Forms.ComboBox cmbfinyear, string rpttype)
        {
            department = cmbdept.Text.Trim();
            zone = cmbzone.Text.Trim();
            division = cmbdivision.Text.Trim();
            firm = cmbfirm.Text.Trim();
            finyear = cmbfinyear.Text.Trim();
            reporttype = rpttype;
        }
        /// <summary>
        /// Builds and shows the report in one pass: it chooses the branch from reporttype and fills
        /// dt with the main query. Only if dt has rows does it fill dsEMD, load the layout, bind
        /// data and parameters, and assign the viewer. When the main query returns no rows, nothing
        /// is assigned and the viewer stays empty without a message. All three branches share the
        /// same column list and differ only in their filters and header text.
        /// </summary>
        private void WORKORDERFORM_Load(object sender, System.EventArgs e)
        {
            try
            {
                // String Equals is exact and case-sensitive, so "department" or "Department "
                // falls through to the later branches.
                if (reporttype.Equals("Department") || reporttype.Equals("Department WO"))
                {
                    // For department "Civil" the header reads "Department (Civil) wise Work
                    // Order".
                    header = "Department (" + department + ") wise Work Order";
                    // Main query: every billed work order of the department, firm and year, LEFT
                    // JOINed to payments sharing firm, year, department, zone, division and WO
                    // number whose bill number equals the order's or is null or blank. An order
                    // with bill B1 and payments tagged B1, blank and B2 yields two rows, one for
                    // B1 and one for blank. An order with no such payment still yields one row
                    // with null payment columns. BillNo<>'' drops orders whose bill number is
                    // empty or null.
                    String selectwo = "select TELRONO_WORKORDER.WorkId,TELRONO_WORKORDER.Firm,TELRONO_WORKORDER.FinYear,TELRONO_WORKORDER.Department," +
                        "TELRONO_WORKORDER.Zone,TELRONO_WORKORDER.Division,TELRONO_WORKORDER.WONo,TELRONO_WORKORDER.WorkName,TELRONO_WORKORDER.WorkDate," +
                        "TELRONO_WORKORDER.TenderAmount,TELRONO_WORKORDER.PercentageType,TELRONO_WORKORDER.TALess,TELRONO_WORKORDER.ContactualAmount," +
                        "TELRONO_WORKORDER.AccountHead,TELRONO_WORKORDER.EMD,TELRONO_WORKORDER.ReceivedEMD,TELRONO_WORKORDER.CompletionTime," +
                        "TELRONO_WORKORDER.ActStartDate,TELRONO_WORKORDER.StartDate,TELRONO_WORKORDER.ActCompletionDate,TELRONO_WORKORDER.CompletionDate," +
                        "TELRONO_WORKORDER.Remark,TELRONO_WORKORDER.BillDate,TELRONO_WORKORDER.BillNo,TELRONO_WORKORDER.GrossAmount,TELRONO_WORKORDER.Security," +
                        "TELRONO_WORKORDER.TDS,TELRONO_WORKORDER.SGST,TELRONO_WORKORDER.CGST,TELRONO_WORKORDER.IGST,TELRONO_WORKORDER.LabourCess,TELRONO_WORKORDER.TestingCharges," +
                        "TELRONO_WORKORDER.MiscExpenses,TELRONO_WORKORDER.NetAmount,TELRONO_WORKORDER.BillRemark,TELRONO_WORKORDER.Status,TELRONO_WORKORDER.EntryDate," +
                        "TELRONO_WORKORDER.ModifyDate,TELRONO_WORKORDERPAYMENT.WorkReceiveId,TELRONO_WORKORDERPAYMENT.Firm as Firm1,TELRONO_WORKORDERPAYMENT.FinYear as FinYear1," +
                        "TELRONO_WORKORDERPAYMENT.Department as Department1,TELRONO_WORKORDERPAYMENT.Zone as Zone1,TELRONO_WORKORDERPAYMENT.Division as Division1,TELRONO_WORKORDERPAYMENT.WONo as WONo1,TELRONO_WORKORDERPAYMENT.BillNo as BillNo1," +
                        "TELRONO_WORKORDERPAYMENT.ReceivedDate,TELRONO_WORKORDERPAYMENT.ReceivedAmount,TELRONO_WORKORDERPAYMENT.ReceivedType," +
                        "TELRONO_WORKORDERPAYMENT.ReceivedRemark,TELRONO_WORKORDERPAYMENT.Status as Status,TELRONO_WORKORDERPAYMENT.EntryDate as EntryDate1, " +
                        "TELRONO_WORKORDERPAYMENT.ModifyDate as ModifyDate1 from TELRONO_WORKORDER LEFT JOIN TELRONO_WORKORDERPAYMENT on " +
                        "TELRONO_WORKORDER.Firm = TELRONO_WORKORDERPAYMENT.Firm and TELRONO_WORKORDER.FinYear=TELRONO_WORKORDERPAYMENT.FinYear and " +
                        "TELRONO_WORKORDER.Department=TELRONO_WORKORDERPAYMENT.Department and TELRONO_WORKORDER.Zone=TELRONO_WORKORDERPAYMENT.Zone and " +
                        "TELRONO_WORKORDER.Division=TELRONO_WORKORDERPAYMENT.Division and TELRONO_WORKORDER.WONo=TELRONO_WORKORDERPAYMENT.WONo and " +
                        "(TELRONO_WORKORDER.BillNo=TELRONO_WORKORDERPAYMENT.BillNo or IsNull(TELRONO_WORKORDERPAYMENT.BillNo, '') = '') " +
                        "where TELRONO_WORKORDER.BillNo<>'' and TELRONO_WORKORDER.Department=@Department and " +
                        "TELRONO_WORKORDER.FinYear=@FinYear and TELRONO_WORKORDER.Firm=@Firm";
                    // Parameters keep the filter values out of the SQL text; AddWithValue infers
                    // each parameter's type from the string it is given.
                    da = new SqlDataAdapter(selectwo, con);
                    da.SelectCommand.Parameters.AddWithValue("@Department", department);
                    da.SelectCommand.Parameters.AddWithValue("@FinYear", finyear);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    dt = new System.Data.DataTable();
                    // Fill opens con if it is closed and closes it again after reading, so no
                    // explicit Open is needed here.
                    da.Fill(dt);

                    // Guards everything that follows: the EMD query, the layout load and the
                    // viewer assignment run only when at least one billed work order matched.
                    if (dt.Rows.Count > 0)
                    {
                        // EMD query: the same join, but without the bill-number condition and
                        // without the BillNo<>'' filter, keeping only payments whose ReceivedType
                        // is exactly 'EMD'. Because the WHERE tests a payment column, work orders
                        // without such a payment drop out, so each row is one EMD payment with its
                        // order's columns. It runs for both layouts, though only the bill layout
                        // uses it.
                        String selectemd = "select TELRONO_WORKORDER.WorkId,TELRONO_WORKORDER.Firm,TELRONO_WORKORDER.FinYear,TELRONO_WORKORDER.Department," +
                            "TELRONO_WORKORDER.Zone,TELRONO_WORKORDER.Division,TELRONO_WORKORDER.WONo,TELRONO_WORKORDER.WorkName,TELRONO_WORKORDER.WorkDate," +
                            "TELRONO_WORKORDER.TenderAmount,TELRONO_WORKORDER.PercentageType,TELRONO_WORKORDER.TALess,TELRONO_WORKORDER.ContactualAmount," +
                            "TELRONO_WORKORDER.AccountHead,TELRONO_WORKORDER.EMD,TELRONO_WORKORDER.ReceivedEMD,TELRONO_WORKORDER.CompletionTime," +
                            "TELRONO_WORKORDER.ActStartDate,TELRONO_WORKORDER.StartDate,TELRONO_WORKORDER.ActCompletionDate,TELRONO_WORKORDER.CompletionDate," +
                            "TELRONO_WORKORDER.Remark,TELRONO_WORKORDER.BillDate,TELRONO_WORKORDER.BillNo,TELRONO_WORKORDER.GrossAmount,TELRONO_WORKORDER.Security," +
                            "TELRONO_WORKORDER.TDS,TELRONO_WORKORDER.SGST,TELRONO_WORKORDER.CGST,TELRONO_WORKORDER.IGST,TELRONO_WORKORDER.LabourCess,TELRONO_WORKORDER.TestingCharges," +
                            "TELRONO_WORKORDER.MiscExpenses,TELRONO_WORKORDER.NetAmount,TELRONO_WORKORDER.BillRemark,TELRONO_WORKORDER.Status,TELRONO_WORKORDER.EntryDate," +
                            "TELRONO_WORKORDER.ModifyDate,TELRONO_WORKORDERPAYMENT.WorkReceiveId,TELRONO_WORKORDERPAYMENT.Firm as Firm1,TELRONO_WORKORDERPAYMENT.FinYear as FinYear1," +
                            "TELRONO_WORKORDERPAYMENT.Department as Department1,TELRONO_WORKORDERPAYMENT.Zone as Zone1,TELRONO_WORKORDERPAYMENT.Division as Division1,TELRONO_WORKORDERPAYMENT.WONo as WONo1,TELRONO_WORKORDERPAYMENT.BillNo as BillNo1," +
                            "TELRONO_WORKORDERPAYMENT.ReceivedDate,TELRONO_WORKORDERPAYMENT.ReceivedAmount,TELRONO_WORKORDERPAYMENT.ReceivedType," +
                            "TELRONO_WORKORDERPAYMENT.ReceivedRemark,TELRONO_WORKORDERPAYMENT.Status as Status,TELRONO_WORKORDERPAYMENT.EntryDate as EntryDate1, " +
                            "TELRONO_WORKORDERPAYMENT.ModifyDate as ModifyDate1 from TELRONO_WORKORDER LEFT JOIN TELRONO_WORKORDERPAYMENT on " +
                            "TELRONO_WORKORDER.Firm = TELRONO_WORKORDERPAYMENT.Firm and TELRONO_WORKORDER.FinYear=TELRONO_WORKORDERPAYMENT.FinYear and " +
                            "TELRONO_WORKORDER.Department=TELRONO_WORKORDERPAYMENT.Department and TELRONO_WORKORDER.Zone=TELRONO_WORKORDERPAYMENT.Zone and " +
                            "TELRONO_WORKORDER.Division=TELRONO_WORKORDERPAYMENT.Division and TELRONO_WORKORDER.WONo=TELRONO_WORKORDERPAYMENT.WONo " +
                            "where TELRONO_WORKORDERPAYMENT.ReceivedType='EMD' and TELRONO_WORKORDER.Department=@Department and " +
                            "TELRONO_WORKORDER.FinYear=@FinYear and TELRONO_WORKORDER.Firm=@Firm";
                        // The adapter is replaced rather than reused because the query text
                        // changes, and the parameters are added again because they belong to the
                        // new command.
                        da = new SqlDataAdapter(selectemd, con);
                        da.SelectCommand.Parameters.AddWithValue("@Department", department);
                        da.SelectCommand.Parameters.AddWithValue("@FinYear", finyear);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        // A DataSet is filled so the result lands in Tables[0], which the
                        // subreport binding reads below.
                        dsEMD = new DataSet();
                        da.Fill(dsEMD);
                        // A new document is built on each load. The viewer keeps it after Load
                        // returns, and Dispose later takes it back from the viewer and closes it.
                        ReportDocument report = new ReportDocument();
                        // The "WO" type loads the layout without a subreport binding; plain
                        // "Department" loads the bill layout, whose first subreport receives the
                        // EMD rows.
                        if (reporttype.Equals("Department WO"))
                        {
                            // Layout files are read from a fixed absolute path on the local drive;
                            // if the file is missing, Load throws and the general catch below
                            // shows the error.
                            report.Load("C:\\LMSREPORTS\\WORKORDER.rpt");
                        }
                        else
                        {
                            report.Load("C:\\LMSREPORTS\\WORKORDERBILL.rpt");
                            // Subreports[0] is bound by position, so the layout's first subreport
                            // must be the one designed for these EMD columns.
                            report.Subreports[0].SetDataSource(dsEMD.Tables[0]);
                        }
                        // The main data and three parameters are set for both layouts, so each
                        // .rpt must declare Header, Firm and FinYear parameters under exactly
                        // these names.
                        report.SetDataSource(dt);
                        // Firm and year go in as the same field values the queries filtered on, so
                        // the printed values match the data shown.
                        report.SetParameterValue("Header", header);
                        report.SetParameterValue("Firm", firm);
                        report.SetParameterValue("FinYear", finyear);
                        // Assigning ReportSource makes the viewer render the bound document.
                        crystalReportViewer1.ReportSource = report;
                    }
                }
                else if (reporttype.Equals("Zone") || reporttype.Equals("Zone WO"))
                {
                    // For department "Civil" and zone "North" this reads "Department (Civil) &
                    // Zone (North) wise Work Order".
                    header = "Department (" + department + ") & Zone (" + zone + ") wise Work Order";
                    // Identical to the department query except for the extra
                    // TELRONO_WORKORDER.Zone=@Zone filter. The rule for payments with a blank bill
                    // number and the BillNo<>'' rule apply here too.
                    String selectwo = "select TELRONO_WORKORDER.WorkId,TELRONO_WORKORDER.Firm,TELRONO_WORKORDER.FinYear,TELRONO_WORKORDER.Department," +
                        "TELRONO_WORKORDER.Zone,TELRONO_WORKORDER.Division,TELRONO_WORKORDER.WONo,TELRONO_WORKORDER.WorkName,TELRONO_WORKORDER.WorkDate," +
                        "TELRONO_WORKORDER.TenderAmount,TELRONO_WORKORDER.PercentageType,TELRONO_WORKORDER.TALess,TELRONO_WORKORDER.ContactualAmount," +
                        "TELRONO_WORKORDER.AccountHead,TELRONO_WORKORDER.EMD,TELRONO_WORKORDER.ReceivedEMD,TELRONO_WORKORDER.CompletionTime," +
                        "TELRONO_WORKORDER.ActStartDate,TELRONO_WORKORDER.StartDate,TELRONO_WORKORDER.ActCompletionDate,TELRONO_WORKORDER.CompletionDate," +
                        "TELRONO_WORKORDER.Remark,TELRONO_WORKORDER.BillDate,TELRONO_WORKORDER.BillNo,TELRONO_WORKORDER.GrossAmount,TELRONO_WORKORDER.Security," +
                        "TELRONO_WORKORDER.TDS,TELRONO_WORKORDER.SGST,TELRONO_WORKORDER.CGST,TELRONO_WORKORDER.IGST,TELRONO_WORKORDER.LabourCess,TELRONO_WORKORDER.TestingCharges," +
                        "TELRONO_WORKORDER.MiscExpenses,TELRONO_WORKORDER.NetAmount,TELRONO_WORKORDER.BillRemark,TELRONO_WORKORDER.Status,TELRONO_WORKORDER.EntryDate," +
                        "TELRONO_WORKORDER.ModifyDate,TELRONO_WORKORDERPAYMENT.WorkReceiveId,TELRONO_WORKORDERPAYMENT.Firm as Firm1,TELRONO_WORKORDERPAYMENT.FinYear as FinYear1," +
                        "TELRONO_WORKORDERPAYMENT.Department as Department1,TELRONO_WORKORDERPAYMENT.Zone as Zone1,TELRONO_WORKORDERPAYMENT.Division as Division1,TELRONO_WORKORDERPAYMENT.WONo as WONo1,TELRONO_WORKORDERPAYMENT.BillNo as BillNo1," +
                        "TELRONO_WORKORDERPAYMENT.ReceivedDate,TELRONO_WORKORDERPAYMENT.ReceivedAmount,TELRONO_WORKORDERPAYMENT.ReceivedType," +
                        "TELRONO_WORKORDERPAYMENT.ReceivedRemark,TELRONO_WORKORDERPAYMENT.Status as Status,TELRONO_WORKORDERPAYMENT.EntryDate as EntryDate1, " +
                        "TELRONO_WORKORDERPAYMENT.ModifyDate as ModifyDate1 from TELRONO_WORKORDER LEFT JOIN TELRONO_WORKORDERPAYMENT on " +
                        "TELRONO_WORKORDER.Firm = TELRONO_WORKORDERPAYMENT.Firm and TELRONO_WORKORDER.FinYear=TELRONO_WORKORDERPAYMENT.FinYear and " +
                        "TELRONO_WORKORDER.Department=TELRONO_WORKORDERPAYMENT.Department and TELRONO_WORKORDER.Zone=TELRONO_WORKORDERPAYMENT.Zone and " +
                        "TELRONO_WORKORDER.Division=TELRONO_WORKORDERPAYMENT.Division and TELRONO_WORKORDER.WONo=TELRONO_WORKORDERPAYMENT.WONo and " +
                        "(TELRONO_WORKORDER.BillNo=TELRONO_WORKORDERPAYMENT.BillNo or IsNull(TELRONO_WORKORDERPAYMENT.BillNo, '') = '') " +
                        "where TELRONO_WORKORDER.BillNo<>'' and TELRONO_WORKORDER.Department=@Department and TELRONO_WORKORDER.Zone=@Zone and " +
                        "TELRONO_WORKORDER.FinYear=@FinYear and TELRONO_WORKORDER.Firm=@Firm";
                    // Every placeholder in selectwo needs its parameter here. If one is missing,
                    // Fill throws and the SqlException catch shows the error.
                    da = new SqlDataAdapter(selectwo, con);
                    da.SelectCommand.Parameters.AddWithValue("@Department", department);
                    da.SelectCommand.Parameters.AddWithValue("@Zone", zone);
                    da.SelectCommand.Parameters.AddWithValue("@FinYear", finyear);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    dt = new System.Data.DataTable();
                    da.Fill(dt);

                    if (dt.Rows.Count > 0)
                    {
                        // Same EMD query as the department branch with the zone filter added;
                        // ReceivedType='EMD' still removes orders without an EMD payment.
                        String selectemd = "select TELRONO_WORKORDER.WorkId,TELRONO_WORKORDER.Firm,TELRONO_WORKORDER.FinYear,TELRONO_WORKORDER.Department," +
                            "TELRONO_WORKORDER.Zone,TELRONO_WORKORDER.Division,TELRONO_WORKORDER.WONo,TELRONO_WORKORDER.WorkName,TELRONO_WORKORDER.WorkDate," +
                            "TELRONO_WORKORDER.TenderAmount,TELRONO_WORKORDER.PercentageType,TELRONO_WORKORDER.TALess,TELRONO_WORKORDER.ContactualAmount," +
                            "TELRONO_WORKORDER.AccountHead,TELRONO_WORKORDER.EMD,TELRONO_WORKORDER.ReceivedEMD,TELRONO_WORKORDER.CompletionTime," +
                            "TELRONO_WORKORDER.ActStartDate,TELRONO_WORKORDER.StartDate,TELRONO_WORKORDER.ActCompletionDate,TELRONO_WORKORDER.CompletionDate," +
                            "TELRONO_WORKORDER.Remark,TELRONO_WORKORDER.BillDate,TELRONO_WORKORDER.BillNo,TELRONO_WORKORDER.GrossAmount,TELRONO_WORKORDER.Security," +
                            "TELRONO_WORKORDER.TDS,TELRONO_WORKORDER.SGST,TELRONO_WORKORDER.CGST,TELRONO_WORKORDER.IGST,TELRONO_WORKORDER.LabourCess,TELRONO_WORKORDER.TestingCharges," +
                            "TELRONO_WORKORDER.MiscExpenses,TELRONO_WORKORDER.NetAmount,TELRONO_WORKORDER.BillRemark,TELRONO_WORKORDER.Status,TELRONO_WORKORDER.EntryDate," +
                            "TELRONO_WORKORDER.ModifyDate,TELRONO_WORKORDERPAYMENT.WorkReceiveId,TELRONO_WORKORDERPAYMENT.Firm as Firm1,TELRONO_WORKORDERPAYMENT.FinYear as FinYear1," +
                            "TELRONO_WORKORDERPAYMENT.Department as Department1,TELRONO_WORKORDERPAYMENT.Zone as Zone1,TELRONO_WORKORDERPAYMENT.Division as Division1,TELRONO_WORKORDERPAYMENT.WONo as WONo1,TELRONO_WORKORDERPAYMENT.BillNo as BillNo1," +
                            "TELRONO_WORKORDERPAYMENT.ReceivedDate,TELRONO_WORKORDERPAYMENT.ReceivedAmount,TELRONO_WORKORDERPAYMENT.ReceivedType," +
                            "TELRONO_WORKORDERPAYMENT.ReceivedRemark,TELRONO_WORKORDERPAYMENT.Status as Status,TELRONO_WORKORDERPAYMENT.EntryDate as EntryDate1, " +
                            "TELRONO_WORKORDERPAYMENT.ModifyDate as ModifyDate1 from TELRONO_WORKORDER LEFT JOIN TELRONO_WORKORDERPAYMENT on " +
                            "TELRONO_WORKORDER.Firm = TELRONO_WORKORDERPAYMENT.Firm and TELRONO_WORKORDER.FinYear=TELRONO_WORKORDERPAYMENT.FinYear and " +
                            "TELRONO_WORKORDER.Department=TELRONO_WORKORDERPAYMENT.Department and TELRONO_WORKORDER.Zone=TELRONO_WORKORDERPAYMENT.Zone and " +
                            "TELRONO_WORKORDER.Division=TELRONO_WORKORDERPAYMENT.Division and TELRONO_WORKORDER.WONo=TELRONO_WORKORDERPAYMENT.WONo " +
                            "where TELRONO_WORKORDERPAYMENT.ReceivedType='EMD' and TELRONO_WORKORDER.Department=@Department and TELRONO_WORKORDER.Zone=@Zone and " +
                            "TELRONO_WORKORDER.FinYear=@FinYear and TELRONO_WORKORDER.Firm=@Firm";
                        // Zone is added alongside the department-branch parameters to match the
                        // extra @Zone placeholder in selectemd.
                        da = new SqlDataAdapter(selectemd, con);
                        da.SelectCommand.Parameters.AddWithValue("@Department", department);
                        da.SelectCommand.Parameters.AddWithValue("@Zone", zone);
                        da.SelectCommand.Parameters.AddWithValue("@FinYear", finyear);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dsEMD = new DataSet();
                        da.Fill(dsEMD);
                        ReportDocument report = new ReportDocument();
                        // "Zone WO" takes the work-order layout; "Zone" takes the bill layout with
                        // its EMD subreport.
                        if (reporttype.Equals("Zone WO"))
                        {
                            report.Load("C:\\LMSREPORTS\\WORKORDER.rpt");
                        }
                        else
                        {
                            report.Load("C:\\LMSREPORTS\\WORKORDERBILL.rpt");
                            report.Subreports[0].SetDataSource(dsEMD.Tables[0]);
                        }
                        report.SetDataSource(dt);
                        report.SetParameterValue("Header", header);
                        report.SetParameterValue("Firm", firm);
                        report.SetParameterValue("FinYear", finyear);
                        crystalReportViewer1.ReportSource = report;
                    }
                }
                else
                {
                    // This branch is the fallback for every other reporttype and always filters on
                    // department, zone and division. With "Civil", "North" and "D1" the header
                    // reads "Department (Civil) & Zone (North) & Division (D1) wise Work Order".
                    header = "Department (" + department + ") & Zone (" + zone + ") & Division (" + division + ") wise Work Order";
                    // Identical to the zone query with TELRONO_WORKORDER.Division=@Division added.
                    String selectwo = "select TELRONO_WORKORDER.WorkId,TELRONO_WORKORDER.Firm,TELRONO_WORKORDER.FinYear,TELRONO_WORKORDER.Department," +
                        "TELRONO_WORKORDER.Zone,TELRONO_WORKORDER.Division,TELRONO_WORKORDER.WONo,TELRONO_WORKORDER.WorkName,TELRONO_WORKORDER.WorkDate," +
                        "TELRONO_WORKORDER.TenderAmount,TELRONO_WORKORDER.PercentageType,TELRONO_WORKORDER.TALess,TELRONO_WORKORDER.ContactualAmount," +
                        "TELRONO_WORKORDER.AccountHead,TELRONO_WORKORDER.EMD,TELRONO_WORKORDER.ReceivedEMD,TELRONO_WORKORDER.CompletionTime," +
                        "TELRONO_WORKORDER.ActStartDate,TELRONO_WORKORDER.StartDate,TELRONO_WORKORDER.ActCompletionDate,TELRONO_WORKORDER.CompletionDate," +
                        "TELRONO_WORKORDER.Remark,TELRONO_WORKORDER.BillDate,TELRONO_WORKORDER.BillNo,TELRONO_WORKORDER.GrossAmount,TELRONO_WORKORDER.Security," +
                        "TELRONO_WORKORDER.TDS,TELRONO_WORKORDER.SGST,TELRONO_WORKORDER.CGST,TELRONO_WORKORDER.IGST,TELRONO_WORKORDER.LabourCess,TELRONO_WORKORDER.TestingCharges," +
                        "TELRONO_WORKORDER.MiscExpenses,TELRONO_WORKORDER.NetAmount,TELRONO_WORKORDER.BillRemark,TELRONO_WORKORDER.Status,TELRONO_WORKORDER.EntryDate," +
                        "TELRONO_WORKORDER.ModifyDate,TELRONO_WORKORDERPAYMENT.WorkReceiveId,TELRONO_WORKORDERPAYMENT.Firm as Firm1,TELRONO_WORKORDERPAYMENT.FinYear as FinYear1," +
                        "TELRONO_WORKORDERPAYMENT.Department as Department1,TELRONO_WORKORDERPAYMENT.Zone as Zone1,TELRONO_WORKORDERPAYMENT.Division as Division1,TELRONO_WORKORDERPAYMENT.WONo as WONo1,TELRONO_WORKORDERPAYMENT.BillNo as BillNo1," +
                        "TELRONO_WORKORDERPAYMENT.ReceivedDate,TELRONO_WORKORDERPAYMENT.ReceivedAmount,TELRONO_WORKORDERPAYMENT.ReceivedType," +
                        "TELRONO_WORKORDERPAYMENT.ReceivedRemark,TELRONO_WORKORDERPAYMENT.Status as Status,TELRONO_WORKORDERPAYMENT.EntryDate as EntryDate1, " +
                        "TELRONO_WORKORDERPAYMENT.ModifyDate as ModifyDate1 from TELRONO_WORKORDER LEFT JOIN TELRONO_WORKORDERPAYMENT on " +
                        "TELRONO_WORKORDER.Firm = TELRONO_WORKORDERPAYMENT.Firm and TELRONO_WORKORDER.FinYear=TELRONO_WORKORDERPAYMENT.FinYear and " +
                        "TELRONO_WORKORDER.Department=TELRONO_WORKORDERPAYMENT.Department and TELRONO_WORKORDER.Zone=TELRONO_WORKORDERPAYMENT.Zone and " +
                        "TELRONO_WORKORDER.Division=TELRONO_WORKORDERPAYMENT.Division and TELRONO_WORKORDER.WONo=TELRONO_WORKORDERPAYMENT.WONo and " +
                        "(TELRONO_WORKORDER.BillNo=TELRONO_WORKORDERPAYMENT.BillNo or IsNull(TELRONO_WORKORDERPAYMENT.BillNo, '') = '') " +
                        "where TELRONO_WORKORDER.BillNo<>'' and TELRONO_WORKORDER.Department=@Department and TELRONO_WORKORDER.Zone=@Zone and " +
                        "TELRONO_WORKORDER.Division=@Division and TELRONO_WORKORDER.FinYear=@FinYear and TELRONO_WORKORDER.Firm=@Firm";
                    // Five parameters here, one for each placeholder, including @Division, which
                    // only this branch's queries contain.
                    da = new SqlDataAdapter(selectwo, con);
                    da.SelectCommand.Parameters.AddWithValue("@Department", department);
                    da.SelectCommand.Parameters.AddWithValue("@Zone", zone);
                    da.SelectCommand.Parameters.AddWithValue("@Division", division);
                    da.SelectCommand.Parameters.AddWithValue("@FinYear", finyear);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                    dt = new System.Data.DataTable();
                    da.Fill(dt);

                    if (dt.Rows.Count > 0)
                    {
                        // EMD rows filtered to the same department, zone and division as the main
                        // query, again without any bill-number condition.
                        String selectemd = "select TELRONO_WORKORDER.WorkId,TELRONO_WORKORDER.Firm,TELRONO_WORKORDER.FinYear,TELRONO_WORKORDER.Department," +
                            "TELRONO_WORKORDER.Zone,TELRONO_WORKORDER.Division,TELRONO_WORKORDER.WONo,TELRONO_WORKORDER.WorkName,TELRONO_WORKORDER.WorkDate," +
                            "TELRONO_WORKORDER.TenderAmount,TELRONO_WORKORDER.PercentageType,TELRONO_WORKORDER.TALess,TELRONO_WORKORDER.ContactualAmount," +
                            "TELRONO_WORKORDER.AccountHead,TELRONO_WORKORDER.EMD,TELRONO_WORKORDER.ReceivedEMD,TELRONO_WORKORDER.CompletionTime," +
                            "TELRONO_WORKORDER.ActStartDate,TELRONO_WORKORDER.StartDate,TELRONO_WORKORDER.ActCompletionDate,TELRONO_WORKORDER.CompletionDate," +
                            "TELRONO_WORKORDER.Remark,TELRONO_WORKORDER.BillDate,TELRONO_WORKORDER.BillNo,TELRONO_WORKORDER.GrossAmount,TELRONO_WORKORDER.Security," +
                            "TELRONO_WORKORDER.TDS,TELRONO_WORKORDER.SGST,TELRONO_WORKORDER.CGST,TELRONO_WORKORDER.IGST,TELRONO_WORKORDER.LabourCess,TELRONO_WORKORDER.TestingCharges," +
                            "TELRONO_WORKORDER.MiscExpenses,TELRONO_WORKORDER.NetAmount,TELRONO_WORKORDER.BillRemark,TELRONO_WORKORDER.Status,TELRONO_WORKORDER.EntryDate," +
                            "TELRONO_WORKORDER.ModifyDate,TELRONO_WORKORDERPAYMENT.WorkReceiveId,TELRONO_WORKORDERPAYMENT.Firm as Firm1,TELRONO_WORKORDERPAYMENT.FinYear as FinYear1," +
                            "TELRONO_WORKORDERPAYMENT.Department as Department1,TELRONO_WORKORDERPAYMENT.Zone as Zone1,TELRONO_WORKORDERPAYMENT.Division as Division1,TELRONO_WORKORDERPAYMENT.WONo as WONo1,TELRONO_WORKORDERPAYMENT.BillNo as BillNo1," +
                            "TELRONO_WORKORDERPAYMENT.ReceivedDate,TELRONO_WORKORDERPAYMENT.ReceivedAmount,TELRONO_WORKORDERPAYMENT.ReceivedType," +
                            "TELRONO_WORKORDERPAYMENT.ReceivedRemark,TELRONO_WORKORDERPAYMENT.Status as Status,TELRONO_WORKORDERPAYMENT.EntryDate as EntryDate1, " +
                            "TELRONO_WORKORDERPAYMENT.ModifyDate as ModifyDate1 from TELRONO_WORKORDER LEFT JOIN TELRONO_WORKORDERPAYMENT on " +
                            "TELRONO_WORKORDER.Firm = TELRONO_WORKORDERPAYMENT.Firm and TELRONO_WORKORDER.FinYear=TELRONO_WORKORDERPAYMENT.FinYear and " +
                            "TELRONO_WORKORDER.Department=TELRONO_WORKORDERPAYMENT.Department and TELRONO_WORKORDER.Zone=TELRONO_WORKORDERPAYMENT.Zone and " +
                            "TELRONO_WORKORDER.Division=TELRONO_WORKORDERPAYMENT.Division and TELRONO_WORKORDER.WONo=TELRONO_WORKORDERPAYMENT.WONo " +
                            "where TELRONO_WORKORDERPAYMENT.ReceivedType='EMD' and TELRONO_WORKORDER.Department=@Department and TELRONO_WORKORDER.Zone=@Zone and " +
                            "TELRONO_WORKORDER.Division=@Division and TELRONO_WORKORDER.FinYear=@FinYear and TELRONO_WORKORDER.Firm=@Firm";
                        da = new SqlDataAdapter(selectemd, con);
                        da.SelectCommand.Parameters.AddWithValue("@Department", department);
                        da.SelectCommand.Parameters.AddWithValue("@Zone", zone);
                        da.SelectCommand.Parameters.AddWithValue("@Division", division);
                        da.SelectCommand.Parameters.AddWithValue("@FinYear", finyear);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        dsEMD = new DataSet();
                        da.Fill(dsEMD);
                        ReportDocument report = new ReportDocument();
                        // Only the exact text "Division WO" picks the work-order layout;
                        // "Division" and any unrecognised type get the bill layout with the EMD
                        // subreport.
                        if (reporttype.Equals("Division WO"))
                        {
                            report.Load("C:\\LMSREPORTS\\WORKORDER.rpt");
                        }
                        else
                        {
                            report.Load("C:\\LMSREPORTS\\WORKORDERBILL.rpt");
                            report.Subreports[0].SetDataSource(dsEMD.Tables[0]);
                        }
                        report.SetDataSource(dt);
                        report.SetParameterValue("Header", header);
                        report.SetParameterValue("Firm", firm);
                        report.SetParameterValue("FinYear", finyear);
                        crystalReportViewer1.ReportSource = report;
                    }
                }
            }
            catch (SqlException sqlEx)
            {
                // SqlException is caught before Exception, as C# requires of the more specific
                // type. Both handlers show the full exception text, stack trace included, and
                // leave the viewer without a report.
                MessageBox.Show(sqlEx.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs on success, on failure and on the no-rows path alike; Close on an
                // already-closed connection does nothing, so this is harmless after Fill has
                // closed it.
                con.Close();
            }
        }
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is disposed only on an explicit
            // Dispose, not on the finalizer path where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && crystalReportViewer1 != null)
            {
                // The document assigned in Load is read back from the viewer, detached, then
                // closed and disposed. If Load never assigned one, the cast gives null and nothing
                // is released.
                ReportDocument shownReport = crystalReportViewer1.ReportSource as ReportDocument;
                // Detaching first means the viewer no longer references the document when it is
                // closed below.
                crystalReportViewer1.ReportSource = null;
                if (shownReport != null)
                {
                    shownReport.Close();
                    shownReport.Dispose();
                }
            }
            // Base disposal runs last, after the report has been released, and disposes the form's
            // controls, including the viewer.
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// Designer layout: the viewer fills the whole form with its close and refresh buttons,
        /// logo and tool panel hidden, and the form opens maximized as a fixed dialog. The last
        /// wiring step attaches WORKORDERFORM_Load, which runs the queries when the form is first
        /// shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WORKORDERFORM));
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(659, 419);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // WORKORDERFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(659, 419);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "WORKORDERFORM";
            this.Text = "WORK ORDER REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.WORKORDERFORM_Load);
            this.ResumeLayout(false);
        }
    }
}

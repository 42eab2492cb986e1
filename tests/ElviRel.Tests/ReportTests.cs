using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using ElviRel.REPORT;
using ElviRel.REPORT.TRIPHISTORYSETTableAdapters;
using Xunit;

namespace ElviRel.Tests
{
    /// <summary>
    /// Each report started as the program starts it (its start form owned by LOGIN at
    /// its dashboard, OK clicked), with the figures read back from the report it hands over.
    /// </summary>
    [Collection("Company")]
    public class ReportTests
    {
        /// <summary>
        /// Both ends of the period are inclusive: RPT-3 on 5 May and RPT-4 on 20 May fall inside,
        /// RPT-2 on 20 April and RPT-5 on 10 June outside.
        /// </summary>
        static readonly DateTime May1 = new DateTime(2026, 5, 1), May31 = new DateTime(2026, 5, 31);

        /// <summary>
        /// Five entries between RAM TRADERS (L-2, booked at KANPUR; opening Dr 1200.00) and CASH
        /// (L-1, booked at AGRA): one each way before May, one each way in May, one after.
        /// </summary>
        static void WriteEntries()
        {
            Entry("RPT-1", new DateTime(2026, 4, 10), "L-2", "KANPUR", "L-1", "AGRA", 300);
            Entry("RPT-2", new DateTime(2026, 4, 20), "L-1", "AGRA", "L-2", "KANPUR", 100);
            Entry("RPT-3", new DateTime(2026, 5, 5), "L-2", "KANPUR", "L-1", "AGRA", 500);
            Entry("RPT-4", new DateTime(2026, 5, 20), "L-1", "AGRA", "L-2", "KANPUR", 200);
            Entry("RPT-5", new DateTime(2026, 6, 10), "L-2", "KANPUR", "L-1", "AGRA", 999);
        }

        /// <summary>An entry as the vouchers write it: the amount in LedgerAmount and LedgerCreditAmount.</summary>
        static void Entry(string no, DateTime date, string dr, string drLocation, string cr, string crLocation, decimal amount)
        {
            Company.Execute("insert into TELRONO_MISCELLANEOUSENTRY(LedgerEntryNo,LedgerEntryDate,LedgerType,DrLedgerId,DrLocation,CrLedgerId,CrLocation,LedgerAmount,LedgerDebitAmount,LedgerCreditAmount,LedgerRemark,LedgerEntryType,Status,Session,SubFirm,Firm) values(@No,@Date,'',@Dr,@DrLoc,@Cr,@CrLoc,@Amount,0,@Amount,'',@Type,'C',@Ssn,@Org,@Org)",
                "@No", no, "@Date", date, "@Dr", dr, "@DrLoc", drLocation, "@Cr", cr, "@CrLoc", crLocation, "@Amount", amount, "@Type", "PAYMENT", "@Ssn", Company.Session, "@Org", Company.Organization);
        }

        static void Clean()
        {
            Company.Execute("delete from TELRONO_MISCELLANEOUSENTRY where LedgerEntryNo like 'RPT-%'");
            Company.Execute("update TELRONO_LOGIN set Logged='0'");
        }

        /// <summary>The report that the newest open report form of type T shows.</summary>
        static ReportDocument Report<T>() where T : Form
        {
            // Last picks the form opened most recently, which matters when one test runs the same
            // report twice.
            T form = Application.OpenForms.OfType<T>().Last();
            return (ReportDocument)Ui.Get<CrystalReportViewer>(form, "crystalReportViewer1").ReportSource;
        }

        /// <summary>The named parameters as "NAME=value" lines, to compare in one go.</summary>
        static string Figures(ReportDocument report, params string[] names)
        {
            return string.Join("\n", names.Select(n => n + "=" + Convert.ToString(report.ParameterValues[n])));
        }

        static string Column(DataTable table, string column)
        {
            return string.Join(",", table.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[column])));
        }

        static void Dates(Form start, DateTime from, DateTime to)
        {
            Ui.Get<DateTimePicker>(start, "dateFROM").Value = from;
            Ui.Get<DateTimePicker>(start, "dateTO").Value = to;
        }

        [Fact]
        public void ExportAllLedgerWritesOneFilePerPartyWithEntriesIntoTheConfiguredFolder()
        {
            // The setting file sits at a fixed path shared with the program, so its earlier
            // content is kept here and put back in finally. The folder name is unique per run.
            string ini = @"C:\LMSREPORTS\SETTING.ini", folder = Path.GetFullPath("ledgers-" + Guid.NewGuid().ToString("N"));
            string before = File.Exists(ini) ? File.ReadAllText(ini) : null;
            Directory.CreateDirectory(folder);
            // The folder is given without a closing separator.
            File.WriteAllText(ini, "[SP]\nPATH=" + folder + "\n");
            WriteEntries();
            try
            {
                Ui.Run(() =>
                {
                    EXPORTALLLEDGER export = Company.Open<EXPORTALLLEDGER>(Company.Login(), "btnEXPORTALLLEDGER");
                    Ui.Get<RadioButton>(export, "rbtnWOD").Checked = true;
                    Ui.Click(export, "btnOK");
                });
                Assert.Contains("ALL LEDGER EXPORTED SUCCESSFULLY", Ui.Messages);
                string ram = File.ReadAllText(Path.Combine(folder, "LEDGER OF RAM TRADERS(L-2).pdf"));
                // RAM TRADERS over the whole session: Dr 300 + 500 + 999 = 1799, Cr 100 + 200 =
                // 300, closing 1200 + 1799 - 300 = 2699.
                Assert.Contains("TRDR = 1799.00\nTRCR = 300.00\nDTDR = 0.00\nDTCR = 0.00\nTCRDR = 2699.00\n", ram);
                Assert.Contains("DRAMT = 1200.00\nCRAMT = 0.00\n", ram);
                string cash = File.ReadAllText(Path.Combine(folder, "LEDGER OF CASH(L-1).pdf"));
                Assert.Contains("TRDR = 300.00\nTRCR = 1799.00\nDTDR = 0.00\nDTCR = 0.00\nTCRDR = 3501.00\n", cash);
                // L-3 has no entries, so no file is written for it.
                Assert.False(File.Exists(Path.Combine(folder, "LEDGER OF SHYAM SUPPLIERS(L-3).pdf")));
            }
            finally
            {
                if (before == null) File.Delete(ini); else File.WriteAllText(ini, before);
                Clean();
            }
        }

        static ReportDocument LedgerReport(bool withDate)
        {
            ReportDocument report = null;
            WriteEntries();
            try
            {
                Ui.Run(() =>
                {
                    LEDGERREPORTFORM start = Company.Open<LEDGERREPORTFORM>(Company.Login(), "btnPARTYOUTSTANDING");
                    Ui.Get<RadioButton>(start, withDate ? "rbtnWD" : "rbtnWOD").Checked = true;
                    Dates(start, May1, May31);
                    TextBox ledger = Ui.Get<TextBox>(start, "txtLEDGERID");
                    ledger.Text = "L-2";
                    // Setting Text from code raises no Leave, and the party name in HEADER is only
                    // filled in on leaving the box.
                    Ui.Raise(ledger, "OnLeave", EventArgs.Empty);
                    Ui.Click(start, "btnOK");
                    report = Report<LEDGEROUTSTANDINGFORM>();
                });
            }
            finally
            {
                Clean();
            }
            // The checks follow finally so the rows are removed even when the report fails to
            // open.
            Assert.Empty(Ui.Messages);
            Assert.Equal(@"C:\LMSREPORTS\LEDGEROUTSTANDINGREPORT.rpt", report.FileName);
            Assert.Equal("LEDGER OF RAM TRADERS(L-2)", report.ParameterValues["HEADER"]);
            return report;
        }

        [Fact]
        public void LedgerOutstandingWithDatesCarriesTheEarlierEntriesIntoTheOpening()
        {
            ReportDocument report = LedgerReport(true);
            // Opening 1200 plus April's Dr 300 less Cr 100, then May's Dr 500 less Cr 200: 1200 +
            // 300 - 100 + 500 - 200 = 1700. Only the May rows are listed.
            Assert.Equal("DRAMT=1200.00\nCRAMT=0.00\nDTDR=300.00\nDTCR=100.00\nTRDR=500.00\nTRCR=200.00\nTCRDR=1700.00",
                Figures(report, "DRAMT", "CRAMT", "DTDR", "DTCR", "TRDR", "TRCR", "TCRDR"));
            Assert.Equal("RPT-3,RPT-4", Column(report.DataSource, "LedgerEntryNo"));
        }

        [Fact]
        public void LedgerOutstandingWithoutDatesSumsTheWholeSession()
        {
            ReportDocument report = LedgerReport(false);
            // Without dates every entry, the June one included, counts as the period: Dr 300 + 500
            // + 999, Cr 100 + 200, closing 1200 + 1799 - 300 = 2699.
            Assert.Equal("DRAMT=1200.00\nCRAMT=0.00\nDTDR=0.00\nDTCR=0.00\nTRDR=1799.00\nTRCR=300.00\nTCRDR=2699.00",
                Figures(report, "DRAMT", "CRAMT", "DTDR", "DTCR", "TRDR", "TRCR", "TCRDR"));
            Assert.Equal(5, report.DataSource.Rows.Count);
        }

        [Fact]
        public void LocationLedgerOutstandingSubtractsTheCreditsFromTheClosingBalance()
        {
            ReportDocument report = null;
            WriteEntries();
            try
            {
                Ui.Run(() =>
                {
                    LOCATIONLEDGERREPORTFORM start = Company.Open<LOCATIONLEDGERREPORTFORM>(Company.Login(), "btnLOCATIONLEDGER");
                    Dates(start, May1, May31);
                    // Entries are picked by the location on the KANPUR side, which is L-2's side
                    // of all five.
                    Ui.Get<TextBox>(start, "txtLOCATION").Text = Company.Location;
                    Ui.Click(start, "btnOK");
                    report = Report<LOCATIONLEDGEROUTSTANDINGFORM>();
                });
            }
            finally
            {
                Clean();
            }
            Assert.Empty(Ui.Messages);
            // The opening is that of every party of the location: Dr 5000 + 1200, Cr 800.
            Assert.Equal("LOCATION=KANPUR\nDRAMT=6200.00\nCRAMT=800.00\nDTDR=300.00\nDTCR=100.00\nTRDR=500.00\nTRCR=200.00\nTCRDR=5900.00",
                Figures(report, "LOCATION", "DRAMT", "CRAMT", "DTDR", "DTCR", "TRDR", "TRCR", "TCRDR"));
            // 6200 - 800 + 300 - 100 + 500 - 200 = 5900, the credits of both the opening and the
            // period taken off.
            Assert.Equal("RPT-3,RPT-4", Column(report.DataSource, "LedgerEntryNo"));
        }

        [Fact]
        public void SettlementReportListsTheSettlementsOfAllStatusesOrOfOne()
        {
            ReportDocument all = null, clear = null;
            // The rows go in out of date order, and SR10 sorts before SR2 as a string, so the
            // expected order SR1, SR2, SR10 shows that the listing follows SETTBILLDATE. SR4 lies
            // outside May. SR3, a bill settlement, is expected in neither listing.
            foreach (string[] s in new[]
            {
                new[] { "SR10", "2026-05-12", "RECEIPT SETTLEMENT", "CLEAR" },
                new[] { "SR2", "2026-05-08", "PAYMENT SETTLEMENT", "PENDING" },
                new[] { "SR1", "2026-05-02", "CONTRA SETTLEMENT", "CLEAR" },
                new[] { "SR3", "2026-05-09", "BILL SETTLEMENT", "CLEAR" },
                new[] { "SR4", "2026-06-02", "RECEIPT SETTLEMENT", "CLEAR" },
            })
            {
                Company.Execute("insert into TELRONO_SETTBILLMASTER(SETTDBTYPE,SETTFORM,SETTBILLNO,SETTBILLDATE,SETTBILLMODE,SETTBILLAMOUNT,SETTBILLSTATUS,SESSION,SUBFIRM,FIRM) values('CASH',@Form,@No,@Date,'CASH',100,@Status,@Ssn,@Org,@Org)",
                    "@Form", s[2], "@No", s[0], "@Date", DateTime.Parse(s[1], System.Globalization.CultureInfo.InvariantCulture), "@Status", s[3], "@Ssn", Company.Session, "@Org", Company.Organization);
            }
            try
            {
                Ui.Run(() =>
                {
                    SETTLEMENTREPORT start = Company.Open<SETTLEMENTREPORT>(Company.Login(), "btnSETTLEMENTREPORT");
                    Dates(start, May1, May31);
                    Ui.Click(start, "btnOK");
                    all = Report<SETTLEMENTREPORTFORM>();
                    // The first run keeps the status box as it opened, which the header shows as
                    // ALL. Only this second run narrows to CLEAR and drops the pending SR2.
                    Ui.Get<ComboBox>(start, "cmbSTATUS").SelectedItem = "CLEAR";
                    Ui.Click(start, "btnOK");
                    clear = Report<SETTLEMENTREPORTFORM>();
                });
            }
            finally
            {
                Company.Execute("delete from TELRONO_SETTBILLMASTER where SETTBILLNO like 'SR%'");
                Clean();
            }
            Assert.Empty(Ui.Messages);
            Assert.Equal(@"C:\LMSREPORTS\SETTLEMENTREPORT.rpt", all.FileName);
            Assert.Equal("SETTLEMENT(ALL) FROM 01 May 2026 TO 31 May 2026", all.ParameterValues["HEADER"]);
            Assert.Equal("SR1,SR2,SR10", Column(all.DataSource, "SETTBILLNO"));
            Assert.Equal("SETTLEMENT(CLEAR) FROM 01 May 2026 TO 31 May 2026", clear.ParameterValues["HEADER"]);
            Assert.Equal("SR1,SR10", Column(clear.DataSource, "SETTBILLNO"));
        }

        [Fact]
        public void AllLedgerOutstandingGivesEachPartyOfTheGroupItsOpeningAndPeriodTotals()
        {
            ReportDocument report = null;
            foreach (string[] p in new[] { new[] { "G-1", "NORTH BRANCH" }, new[] { "G-2", "SOUTH BRANCH" } })
            {
                Company.Execute("insert into TELRONO_PARTYMASTER(PartyId,PartyName,GroupType,SubGroupType,LedgerLocation,Status,PartyForm) values(@Id,@Name,'Branch Accounts','Branch Accounts',@Loc,'Active','PartyMaster')",
                    "@Id", p[0], "@Name", p[1], "@Loc", Company.Location);
            }
            Company.Execute("insert into TELRONO_POPNBAL(OpnType,OpnPCode,OpnBalType,OpnDebit,OpnCredit,OpnFirm,OpnSession,OpnActive) values('Ledger','G-1','Dr',700,0,@Org,@Ssn,'Active')",
                "@Org", Company.Organization, "@Ssn", Company.Session);
            // The April entry of 80 falls before the period and is expected in none of the
            // figures: G-1's opening stays at the 700 written above.
            Entry("RPT-G1", new DateTime(2026, 4, 15), "G-1", "KANPUR", "G-2", "KANPUR", 80);
            Entry("RPT-G2", new DateTime(2026, 5, 3), "G-1", "KANPUR", "G-2", "KANPUR", 250);
            Entry("RPT-G3", new DateTime(2026, 5, 15), "G-2", "KANPUR", "G-1", "KANPUR", 50);
            try
            {
                Ui.Run(() =>
                {
                    ALLLEDGEROUTSTANDINGFORM start = Company.Open<ALLLEDGEROUTSTANDINGFORM>(Company.Login(), "btnCDOUTSTANDING");
                    Ui.Get<ComboBox>(start, "cmbGROUP").Text = "Branch Accounts";
                    Dates(start, May1, May31);
                    Ui.Click(start, "btnOK");
                    report = Report<ALLLEDGEROUTSTANDINGREPORTFORM>();
                });
            }
            finally
            {
                Company.Execute("delete from TELRONO_PARTYMASTER where PartyId in ('G-1','G-2')");
                Company.Execute("delete from TELRONO_POPNBAL where OpnPCode in ('G-1','G-2')");
                Clean();
            }
            Assert.Empty(Ui.Messages);
            Assert.Equal("LEDGER OUTSTANDING(SUMMARY) FROM 01 May 2026 TO 31 May 2026", report.ParameterValues["HEADER"]);
            // Each row is party id, name, opening Dr, opening Cr, period Dr, period Cr. G-1 has
            // 250 debited and 50 credited in May, and G-2 the mirror of that.
            Assert.Equal(new[] { "G-1 NORTH BRANCH 700.00 0.00 250.00 50.00", "G-2 SOUTH BRANCH 0.00 0.00 50.00 250.00" },
                report.DataSource.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)).ToArray());
        }

        [Fact]
        public void WorkOrderReportBindsTheBilledOrdersAndForTheBillLayoutTheEmdRows()
        {
            ReportDocument department = null, zone = null;
            Company.Execute("insert into TELRONO_FIRMFINMASTER(FIRMFINYEAR,FIRMFINTYPE) values('ELVI BUILDERS','Firm')");
            Company.Execute("insert into TELRONO_FIRMFINMASTER(FIRMFINYEAR,FIRMFINTYPE) values('2026-27','FinYear')");
            // WO-3 is in zone NORTH but has no bill number, so neither layout is expected to list
            // it. WO-2 is in SOUTH, so only the department layout lists it.
            foreach (string[] w in new[] { new[] { "WO-1", "NORTH", "B-1" }, new[] { "WO-2", "SOUTH", "B-2" }, new[] { "WO-3", "NORTH", "" } })
            {
                Company.Execute("insert into TELRONO_WORKORDER(Firm,FinYear,Department,Zone,Division,WONo,WorkName,BillNo,NetAmount,Status) values('ELVI BUILDERS','2026-27','PWD',@Zone,'D-1',@No,'ROAD',@Bill,1000,'Active')",
                    "@Zone", w[1], "@No", w[0], "@Bill", w[2]);
            }
            // The EMD payment has no bill number and the bill payment is tied to B-1, both on
            // WO-1.
            foreach (string[] p in new[] { new[] { "", "5000", "EMD" }, new[] { "B-1", "20000", "BILL" } })
            {
                Company.Execute("insert into TELRONO_WORKORDERPAYMENT(Firm,FinYear,Department,Zone,Division,WONo,BillNo,ReceivedAmount,ReceivedType,Status) values('ELVI BUILDERS','2026-27','PWD','NORTH','D-1','WO-1',@Bill,@Amount,@Type,'Active')",
                    "@Bill", p[0], "@Amount", decimal.Parse(p[1]), "@Type", p[2]);
            }
            try
            {
                Ui.Run(() =>
                {
                    WORKORDERREPORT start = Company.Open<WORKORDERREPORT>(Company.Login(), "wORKORDERREPORTToolStripMenuItem");
                    Ui.Get<ComboBox>(start, "cmbDEPARTMENT").Text = "PWD";
                    Ui.Get<ComboBox>(start, "cmbZONE").Text = "NORTH";
                    Ui.Get<ComboBox>(start, "cmbFIRM").Text = "ELVI BUILDERS";
                    Ui.Get<ComboBox>(start, "cmbFINYEAR").Text = "2026-27";
                    Ui.Click(start, "btnOK");
                    department = Report<WORKORDERFORM>();
                    // Picking Zone WO switches to WORKORDER.rpt, narrows to the NORTH zone and
                    // binds no subreport.
                    Ui.Get<ComboBox>(start, "cmbREPORTTYPE").SelectedItem = "Zone WO";
                    Ui.Click(start, "btnOK");
                    zone = Report<WORKORDERFORM>();
                });
            }
            finally
            {
                Company.Execute("delete from TELRONO_WORKORDERPAYMENT where Firm='ELVI BUILDERS'");
                Company.Execute("delete from TELRONO_WORKORDER where Firm='ELVI BUILDERS'");
                Company.Execute("delete from TELRONO_FIRMFINMASTER where FIRMFINYEAR in ('ELVI BUILDERS','2026-27')");
                Clean();
            }
            Assert.Empty(Ui.Messages);
            Assert.Equal(@"C:\LMSREPORTS\WORKORDERBILL.rpt", department.FileName);
            Assert.Equal("Department (PWD) wise Work Order", department.ParameterValues["Header"]);
            // WO-1's bill with its EMD (no bill number) and its bill payment, WO-2's bill alone.
            Assert.Equal(new[] { "WO-1 B-1 20000.00", "WO-1 B-1 5000.00", "WO-2 B-2 " },
                department.DataSource.Rows.Cast<DataRow>().Select(r => r["WONo"] + " " + r["BillNo"] + " " + r["ReceivedAmount"]).OrderBy(s => s, StringComparer.Ordinal).ToArray());
            Assert.Equal("EMD 5000.00", string.Join(",", department.Subreports[0].DataSource.Rows.Cast<DataRow>().Select(r => r["ReceivedType"] + " " + r["ReceivedAmount"])));
            Assert.Equal(@"C:\LMSREPORTS\WORKORDER.rpt", zone.FileName);
            Assert.Equal("Department (PWD) & Zone (NORTH) wise Work Order", zone.ParameterValues["Header"]);
            Assert.Equal("WO-1,WO-1", Column(zone.DataSource, "WONo"));
            Assert.Equal(0, zone.Subreports.Count);
        }

        [Fact]
        public void TripHistoryTableAdapterReturnsTheRowsOfItsQuery()
        {
            Company.Execute("insert into TELRONO_TRIPHISTORY(TH_No,TH_Date,TH_VehicleNo,TH_Type,Session,SubFirm,Firm) values('TRIP-1',@Date,'UP78AB1234','TRIP',@Ssn,@Org,@Org)",
                "@Date", May1, "@Ssn", Company.Session, "@Org", Company.Organization);
            Company.Execute("insert into TELRONO_THPUMPPRDETAIL(TH_THNo,TH_PumpName,TH_FuelAmount) values('TRIP-1','HP PUMP',1500)");
            Company.Execute("insert into TELRONO_DRIVERMASTER(DRIVERNAME,DRIVERSTATUS) values('SURESH','Active')");
            Company.Execute("insert into TELRONO_SETTBILLMASTER(SETTBILLNO,SETTBILLAMOUNT) values('TRIP-S1',1500)");
            Company.Execute("insert into TELRONO_VEHICLEMASTER(VEHICLENO,VEHICLESTATUS) values('UP78AB1234','Active')");
            Company.Execute("insert into TELRONO_EMPSS(SalEmp_Id,SalEmp_Name) values('E-1','MOHAN')");
            try
            {
                decimal expected = 1;
                // The expected count is the product of the row counts of the eight tables, so
                // every combination of their rows is expected. PARTYMASTER and POPNBAL get no row
                // here. If either is empty, the product is 0 and the Contains check below fails.
                foreach (string table in new[] { "TRIPHISTORY", "THPUMPPRDETAIL", "DRIVERMASTER", "PARTYMASTER", "SETTBILLMASTER", "POPNBAL", "VEHICLEMASTER", "EMPSS" })
                    expected *= Company.Decimal("select count(*) from PCSNP_" + table);
                // The adapter's connection is the setting TMSCONN (App.config); it names this run's stand-in.
                ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(LOGIN).Assembly.GetType("ElviRel.Properties.Settings").GetProperty("Default").GetValue(null);
                // This is set before the adapter is created, so the adapter's connection is built
                // from this value.
                settings["TMSCONN"] = Company.Connect().ConnectionString;
                TRIPHISTORYSET.TRIPHISTORYDataTable trips = new TRIPHISTORYTableAdapter().GetData();
                Assert.Equal(expected, trips.Rows.Count);
                Assert.Contains(trips.Rows.Cast<DataRow>(), r => r["TH_No"].Equals("TRIP-1") && r["TH_PumpName"].Equals("HP PUMP") && r["DRIVERNAME"].Equals("SURESH") && r["SalEmp_Name"].Equals("MOHAN"));
            }
            finally
            {
                Company.Execute("delete from TELRONO_TRIPHISTORY where TH_No='TRIP-1'");
                Company.Execute("delete from TELRONO_THPUMPPRDETAIL where TH_THNo='TRIP-1'");
                Company.Execute("delete from TELRONO_DRIVERMASTER where DRIVERNAME='SURESH'");
                Company.Execute("delete from TELRONO_SETTBILLMASTER where SETTBILLNO='TRIP-S1'");
                Company.Execute("delete from TELRONO_VEHICLEMASTER where VEHICLENO='UP78AB1234'");
                Company.Execute("delete from TELRONO_EMPSS where SalEmp_Id='E-1'");
            }
        }
    }
}

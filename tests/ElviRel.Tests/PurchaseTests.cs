using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using ElviRel.REPORT;
using Xunit;

namespace ElviRel.Tests
{
    /// <summary>
    /// The purchase entry and the issue/purchase report, opened from LOGIN. BOLT is
    /// bought at 50.00 under IGST12 (12% on the value, extra); NUT at 21.00 under PGST5 (2.5% +
    /// 2.5% on tax, extra). Their sale rate and tax differ, so a purchase that read them would
    /// show. The suppliers are the purchase's own, so the ledgers of the other tests keep their
    /// figures.
    /// </summary>
    [Collection("Company")]
    public class PurchaseTests : IDisposable
    {
        static readonly DateTime May1 = new DateTime(2026, 5, 1), May31 = new DateTime(2026, 5, 31);
        static bool seeded;

        public PurchaseTests()
        {
            if (seeded)
                return;
            seeded = true;
            foreach (string[] party in new[] { new[] { "PS-1", "GANESH METALS", "Sundry Creditors" }, new[] { "PS-2", "KRISHNA HARDWARE", "Sundry Creditors" }, new[] { "PS-3", "ZENITH STEEL", "Sundry Creditors" }, new[] { "PP-1", "PURCHASE ACCOUNT", "Purchase Accounts" } })
                Company.Execute("insert into TELRONO_PARTYMASTER(PartyId,PartyName,City,StateType,GroupType,SubGroupType,LedgerLocation,Status) values(@Id,@Name,'Kanpur','INTRA',@Group,@Group,@Loc,'Active')",
                    "@Id", party[0], "@Name", party[1], "@Group", party[2], "@Loc", Company.Location);
            Company.Execute("insert into TELRONO_POPNBAL(OpnType,OpnPCode,OpnPLocation,OpnBalType,OpnDebit,OpnCredit,OpnFirm,OpnSession,OpnActive,OpnDate) values('Ledger','PS-1',@Loc,'Cr','0','500.00',@Org,@Ssn,'Active',@Date)",
                "@Loc", Company.Location, "@Org", Company.Organization, "@Ssn", Company.Session, "@Date", new DateTime(2026, 4, 1));
            Company.Execute("insert into TELRONO_TAXSTRUCTURE(Tax_Structure_Code,Tax_Serial_No,S_No,Tax_Code,Tax_Type,Status,Cummulative_Type,Factor,STax,TaxOn,STType) values('IGST12',0,963,'IGST','T-Taxable','Active','Percentage','12','Extra','On Value','INTRA')");
            Company.Execute("insert into TELRONO_TAXSTRUCTURE(Tax_Structure_Code,Tax_Serial_No,S_No,Tax_Code,Tax_Type,Status,Cummulative_Type,Factor,STax,TaxOn,STType) values('PSGST25',0,961,'SGST','T-Taxable','Active','Percentage','2.5','Extra','On Value','INTRA')");
            Company.Execute("insert into TELRONO_TAXSTRUCTURE(Tax_Structure_Code,Tax_Serial_No,S_No,Tax_Code,Tax_Type,Status,Cummulative_Type,Factor,STax,TaxOn,STType) values('PGST5',961,962,'CGST','T-Taxable','Active','Percentage','2.5','Extra','On Tax','INTRA')");
            Company.Execute("insert into TELRONO_PRODUCTMASTER(PRODUCTNAME,HSN,UOM,MRP,PURRATE,PURTAX,TAX,SALERATE,DISCPER,QOH,TYPE) values('BOLT','7318','NOS',70,50,'IGST12','NT',65,0,10,'PRODUCT')");
            Company.Execute("insert into TELRONO_PRODUCTMASTER(PRODUCTNAME,HSN,UOM,MRP,PURRATE,PURTAX,TAX,SALERATE,DISCPER,QOH,TYPE) values('NUT','7318','NOS',30,21,'PGST5','NT',25,0,10,'PRODUCT')");
        }

        public void Dispose()
        {
            Ui.Answer = DialogResult.OK;
            Company.Execute("delete from TELRONO_MISCELLANEOUSENTRY where LedgerEntryType='PURCHASE'");
            Company.Execute("update TELRONO_LOGIN set Logged='0'");
        }

        static decimal Qoh(string product) => Company.Decimal("select QOH from TELRONO_PRODUCTMASTER where PRODUCTNAME=@P", "@P", product);

        static string Series() => (string)Company.Scalar("select Reference_No from TELRONO_TRANSACTION where Transaction_Description='PR Reference'");

        static PURCHASEENTRY Open() => Company.Open<PURCHASEENTRY>(Company.Login(), "btnPURCHASEENTRY");

        /// <summary>Takes the first row of the newest look-up a form opened, after typing a search, as Enter does.</summary>
        static void Pick(Form caller, string search)
        {
            SEARCHFORM look = caller.OwnedForms.OfType<SEARCHFORM>().Last();
            Ui.Get<TextBox>(look, "txtSEARCH").Text = search;
            Ui.Raise(look, "OnKeyUp", new KeyEventArgs(Keys.Enter));
        }

        /// <summary>Types a search into a box and takes the first row of the list it offers, as Enter does.</summary>
        static void Choose(TextBox box, string search)
        {
            box.Text = search;
            Ui.Raise(box, "OnKeyUp", new KeyEventArgs(Keys.A));
            Ui.Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
        }

        /// <summary>The product chosen and left (its Leave fetches the product, as typing it would), then ADD.</summary>
        static void Add(PURCHASEENTRY purchase, string product, string quantity)
        {
            purchase.cmbPARTICULAR.Text = product;
            Ui.Raise(purchase.cmbPARTICULAR, "OnLeave", EventArgs.Empty);
            Ui.Get<TextBox>(purchase, "txtQUANTITY").Text = quantity;
            Ui.Click(purchase, "btnADD");
        }

        /// <summary>A purchase from the supplier, on the date, posted to the ledger or not; returns its number.</summary>
        static string NewPurchase(PURCHASEENTRY purchase, string supplier, DateTime date, bool ledger, params string[] lines)
        {
            string no = purchase.txtREFERENCENO.Text;
            int said = Ui.Messages.Count;
            purchase.dateINVOICE.Value = date;
            Choose(Ui.Get<TextBox>(purchase, "txtSUPPLIER"), supplier);
            Choose(purchase.txtDRLEDGERID, "PURCHASE ACCOUNT");
            purchase.txtINVOICENO.Text = "B/" + no;
            purchase.chkISLEDGER.Checked = ledger;
            for (int i = 0; i < lines.Length; i += 2)
                Add(purchase, lines[i], lines[i + 1]);
            Ui.Click(purchase, "btnSAVE");
            Assert.Equal(new[] { "PURCHASE ENTRY SAVED SUCCESSFULLY" }, Ui.Messages.Skip(said));
            return no;
        }

        /// <summary>Modify mode, F1, the purchase picked by its number.</summary>
        static void Reopen(PURCHASEENTRY purchase, string no)
        {
            Ui.Get<RadioButton>(purchase, "rbtnMODIFY").Checked = true;
            Ui.Raise(purchase, "OnKeyDown", new KeyEventArgs(Keys.F1));
            Pick(purchase, no);
        }

        [Fact]
        public void APurchaseOfTwoProductsFromALookedUpSupplierSavesItsLinesStockLedgerAndSeries()
        {
            string series = Series(), no = null;
            decimal bolt = Qoh("BOLT"), nut = Qoh("NUT");
            Ui.Run(() =>
            {
                PURCHASEENTRY purchase = Open();
                no = purchase.txtREFERENCENO.Text;
                Assert.Equal("PR-" + series, no);
                Choose(Ui.Get<TextBox>(purchase, "txtSUPPLIER"), "GANESH");
                Assert.Equal("PS-1", purchase.txtSUPPLIERID.Text);
                Assert.Equal("GANESH METALS", Ui.Get<TextBox>(purchase, "txtSUPPLIER").Text);
                Assert.Equal("500.00 Cr.", Ui.Get<Label>(purchase, "label26").Text);
                Choose(purchase.txtDRLEDGERID, "PURCHASE ACCOUNT");
                Assert.Equal("PP-1", purchase.txtDRLEDGERID.Text);
                Assert.Equal("PURCHASE ACCOUNT", purchase.txtDRLEDGERNAME.Text);
                purchase.txtINVOICENO.Text = "GM/771";
                Add(purchase, "BOLT", "4");
                Add(purchase, "NUT", "10");
                Assert.Equal("0.50", Ui.Get<TextBox>(purchase, "txtROUNDOFF").Text);
                Assert.Equal("445.00", Ui.Get<TextBox>(purchase, "txtGROSSAMOUNT").Text);
                Ui.Click(purchase, "btnSAVE");
                Assert.Contains("PURCHASE ENTRY SAVED SUCCESSFULLY", Ui.Messages);
                Assert.Equal("PR-" + (int.Parse(series) + 1), purchase.txtREFERENCENO.Text);
            });
            DataTable lines = Company.Query("select TH_PARTICULAR,TH_RATE,TH_QUANTITY,TH_AMOUNT,TH_TAXCODE,TH_TAX,TH_SGSTAMT,TH_CGSTAMT,TH_ROUNDOFF,TH_BillToId,TH_FPartyId,TH_InwardInvoiceNo,TH_TripType from TELRONO_TRIPHISTORY where TH_No=@No and TH_Type='PURCHASE' and TH_THStatus='C' order by TH_ID", "@No", no);
            Assert.Equal(2, lines.Rows.Count);
            Assert.Equal(new object[] { "BOLT", 50m, 4m, 200m, "IGST12", 24m, 0m, 0m, 0.50m, "PS-1", "PP-1", "GM/771", "PRODUCT" }, lines.Rows[0].ItemArray);
            Assert.Equal(new object[] { "NUT", 21m, 10m, 210m, "PGST5", 10.50m, 5.25m, 5.25m, 0.50m, "PS-1", "PP-1", "GM/771", "PRODUCT" }, lines.Rows[1].ItemArray);
            DataTable ledger = Company.Query("select DrLedgerId,CrLedgerId,LedgerAmount,LedgerDebitAmount,LedgerCreditAmount,Status from TELRONO_MISCELLANEOUSENTRY where LedgerEntryNo=@No and LedgerEntryType='PURCHASE'", "@No", no);
            Assert.Equal(new object[] { "PP-1", "PS-1", 445m, 445m, 0m, "C" }, ledger.Rows.Cast<DataRow>().Single().ItemArray);
            Assert.Equal(new[] { bolt + 4, nut + 10 }, new[] { Qoh("BOLT"), Qoh("NUT") });
            Assert.Equal((int.Parse(series) + 1).ToString(), Series());
        }

        [Fact]
        public void APurchaseChangedThroughPurchaseProfileAndThenDeletedLeavesTheStockRight()
        {
            decimal bolt = Qoh("BOLT");
            string no = null;
            Ui.Run(() =>
            {
                PURCHASEENTRY purchase = Open();
                no = NewPurchase(purchase, "KRISHNA", DateTime.Today, true, "BOLT", "4");
                Assert.Equal(bolt + 4, Qoh("BOLT"));

                Reopen(purchase, no);
                Assert.Equal(no, purchase.txtREFERENCENO.Text);
                Assert.Equal("PS-2", purchase.txtSUPPLIERID.Text);
                Assert.Equal("B/" + no, purchase.txtINVOICENO.Text);
                Assert.Equal("4.00", purchase.dgvITEM.Rows[0].Cells[6].FormattedValue);
                Assert.Equal("224.00", Ui.Get<TextBox>(purchase, "txtGROSSAMOUNT").Text);
                Add(purchase, "BOLT", "6");
                Ui.Click(purchase, "btnSAVE");
                Assert.Contains("PURCHASE ENTRY UPDATED SUCCESSFULLY", Ui.Messages);
                Assert.Equal(6m, Company.Decimal("select TH_QUANTITY from TELRONO_TRIPHISTORY where TH_No=@No and TH_Type='PURCHASE'", "@No", no));
                Assert.Equal(336m, Company.Decimal("select LedgerAmount from TELRONO_MISCELLANEOUSENTRY where LedgerEntryNo=@No and LedgerEntryType='PURCHASE'", "@No", no));
                Assert.Equal(bolt + 6, Qoh("BOLT"));

                Reopen(purchase, no);
                Ui.Answer = DialogResult.Yes;
                Ui.Click(purchase, "btnDELETE");
                Assert.Contains("PURCHASE ENTRY DELETED SUCCESSFULLY", Ui.Messages);
            });
            Assert.Equal("D", Company.Scalar("select distinct TH_THStatus from TELRONO_TRIPHISTORY where TH_No=@No", "@No", no));
            Assert.Equal("D", Company.Scalar("select Status from TELRONO_MISCELLANEOUSENTRY where LedgerEntryNo=@No", "@No", no));
            Assert.Equal(bolt, Qoh("BOLT"));
        }

        /// <summary>
        /// A quantity too large for the database's amount column fails the second line: the new
        /// purchase stores nothing and the changed one stays as it was stored. A contra entry
        /// that shares the purchase's number keeps its own status when the purchase's ledger box
        /// is unticked and when the purchase is deleted.
        /// </summary>
        [Fact]
        public void APurchaseRefusedPartWayChangesNothingAndAnotherEntryOfItsNumberKeepsItsStatus()
        {
            decimal bolt = Qoh("BOLT"), nut = Qoh("NUT");
            string refused = null, no = null;
            Ui.Run(() =>
            {
                PURCHASEENTRY purchase = Open();
                refused = purchase.txtREFERENCENO.Text;
                Choose(Ui.Get<TextBox>(purchase, "txtSUPPLIER"), "KRISHNA");
                Choose(purchase.txtDRLEDGERID, "PURCHASE ACCOUNT");
                purchase.txtINVOICENO.Text = "K/1";
                Add(purchase, "BOLT", "1");
                Add(purchase, "NUT", "1000000000000");
                Ui.Click(purchase, "btnSAVE");
                Assert.Equal(new[] { "Arithmetic overflow" }, Ui.Messages.Select(m => m.Substring(0, 19)));
                Assert.Equal(new[] { bolt, nut }, new[] { Qoh("BOLT"), Qoh("NUT") });

                purchase.Close();
                purchase = Open();
                no = NewPurchase(purchase, "KRISHNA", DateTime.Today, true, "BOLT", "2");
                Company.ContraOfTheSameNumber(no);
                Reopen(purchase, no);
                Add(purchase, "BOLT", "3");
                Add(purchase, "NUT", "1000000000000");
                Ui.Click(purchase, "btnSAVE");
                Assert.Equal("Arithmetic overflow", Ui.Messages.Last().Substring(0, 19));
                Assert.Equal(new[] { bolt + 2, nut }, new[] { Qoh("BOLT"), Qoh("NUT") });
                Assert.Equal(2m, Company.Decimal("select TH_QUANTITY from TELRONO_TRIPHISTORY where TH_No=@No and TH_Type='PURCHASE'", "@No", no));

                Reopen(purchase, no);
                purchase.chkISLEDGER.Checked = false;
                Ui.Click(purchase, "btnSAVE");
                Assert.Contains("PURCHASE ENTRY UPDATED SUCCESSFULLY", Ui.Messages);
                Assert.Equal("C", Company.Scalar("select Status from TELRONO_MISCELLANEOUSENTRY where LedgerEntryNo=@No and LedgerEntryType='CONTRA'", "@No", no));
                Reopen(purchase, no);
                Ui.Answer = DialogResult.Yes;
                Ui.Click(purchase, "btnDELETE");
                Assert.Contains("PURCHASE ENTRY DELETED SUCCESSFULLY", Ui.Messages);
            });
            Assert.Equal("C", Company.Scalar("select Status from TELRONO_MISCELLANEOUSENTRY where LedgerEntryNo=@No and LedgerEntryType='CONTRA'", "@No", no));
            Company.Execute("delete from TELRONO_MISCELLANEOUSENTRY where LedgerEntryType='CONTRA'");
            Assert.Equal(0, Company.Scalar("select count(*) from TELRONO_TRIPHISTORY where TH_No=@No", "@No", refused));
            Assert.Equal("D", Company.Scalar("select Status from TELRONO_MISCELLANEOUSENTRY where LedgerEntryNo=@No and LedgerEntryType='PURCHASE'", "@No", no));
            Assert.Equal(new[] { bolt, nut }, new[] { Qoh("BOLT"), Qoh("NUT") });
        }

        /// <summary>
        /// May's purchases from GANESH (PS-1) and KRISHNA (PS-2) are in the report; ZENITH's (PS-3)
        /// in May and GANESH's in June are not. None is posted to the ledger.
        /// </summary>
        [Fact]
        public void ThePurchaseReportForADateAndPartyRangeBindsTheMatchingLinesAndTheirSums()
        {
            ReportDocument detailed = null, summary = null;
            string[] nos = new string[2];
            Ui.Run(() =>
            {
                LOGIN login = Company.Login();
                PURCHASEENTRY purchase = Company.Open<PURCHASEENTRY>(login, "btnPURCHASEENTRY");
                nos[0] = NewPurchase(purchase, "GANESH", new DateTime(2026, 5, 10), false, "BOLT", "4", "NUT", "10");
                nos[1] = NewPurchase(purchase, "KRISHNA", new DateTime(2026, 5, 20), false, "BOLT", "1");
                NewPurchase(purchase, "ZENITH", new DateTime(2026, 5, 15), false, "NUT", "7");
                NewPurchase(purchase, "GANESH", new DateTime(2026, 6, 5), false, "BOLT", "9");
                purchase.Close();

                PURCHASEREPORT start = Company.Open<PURCHASEREPORT>(login, "btnISSUEPURCHASEREPORT");
                Ui.Raise(Ui.Get<PictureBox>(start, "pbTHSFROMVP"), "OnClick", EventArgs.Empty);
                Pick(start, "PS-1");
                Ui.Raise(Ui.Get<PictureBox>(start, "pbTHSTOVP"), "OnClick", EventArgs.Empty);
                Pick(start, "PS-2");
                Assert.Equal("PS-1 PS-2", start.txtFVP.Text + " " + start.txtTVP.Text);
                start.dateFROM.Value = May1;
                Ui.Get<DateTimePicker>(start, "dateTO").Value = May31;
                Ui.Click(start, "btnOK");
                detailed = (ReportDocument)Ui.Get<CrystalReportViewer>(Application.OpenForms.OfType<PURCHASEFORM>().Last(), "crystalReportViewer1").ReportSource;
                Ui.Get<ComboBox>(start, "cmbREPORTTYPE").Text = "SUMMARY";
                Ui.Click(start, "btnOK");
                summary = (ReportDocument)Ui.Get<CrystalReportViewer>(Application.OpenForms.OfType<PURCHASEFORM>().Last(), "crystalReportViewer1").ReportSource;
            });
            Assert.All(Ui.Messages, m => Assert.Equal("PURCHASE ENTRY SAVED SUCCESSFULLY", m));
            Assert.Equal(0, Company.Scalar("select count(*) from TELRONO_MISCELLANEOUSENTRY where LedgerEntryType='PURCHASE'"));
            Assert.Equal("PURCHASE REPORT(DETAILED) FROM 01 May 2026 TO 31 May 2026", detailed.ParameterValues["HEADER"]);
            Assert.Equal(Company.Organization, detailed.ParameterValues["FIRM"]);
            Assert.Equal(new[] { nos[0] + " PS-1 BOLT 4.00", nos[0] + " PS-1 NUT 10.00", nos[1] + " PS-2 BOLT 1.00" },
                detailed.DataSource.Rows.Cast<DataRow>().Select(r => r["TH_No"] + " " + r["TH_BillToId"] + " " + r["TH_PARTICULAR"] + " " + r["TH_QUANTITY"]).ToArray());
            Assert.Equal(@"C:\LMSREPORTS\PURCHASESUMMARYREPORT.rpt", summary.FileName);
            Assert.Equal(new[] { "BOLT 5.00 250.00", "NUT 10.00 210.00" },
                summary.DataSource.Rows.Cast<DataRow>().Select(r => r["TH_PARTICULAR"] + " " + r["TH_QUANTITY"] + " " + r["TH_TAXAMT"]).ToArray());
        }
    }
}

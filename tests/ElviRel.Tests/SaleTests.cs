using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ElviRel.Tests
{
    /// <summary>
    /// The sale entry, opened from LOGIN. WIDGET sells at 100.00 with 10% discount under
    /// GST18E (9% + 9% on the discounted value, extra); GADGET at 236.00 under GST18I (the same,
    /// inclusive). Their purchase rate and tax differ, so a sale that read them would show.
    /// </summary>
    [Collection("Company")]
    public class SaleTests : IDisposable
    {
        static bool seeded;

        public SaleTests()
        {
            if (seeded)
                return;
            seeded = true;
            foreach (string[] party in new[] { new[] { "SP-1", "RAHUL STORES", "Sundry Debtors" }, new[] { "SP-2", "SALES ACCOUNT", "Sales Account" } })
                Company.Execute("insert into TELRONO_PARTYMASTER(PartyId,PartyName,City,StateType,GroupType,SubGroupType,LedgerLocation,Status) values(@Id,@Name,'Kanpur','INTRA',@Group,@Group,@Loc,'Active')",
                    "@Id", party[0], "@Name", party[1], "@Group", party[2], "@Loc", Company.Location);
            foreach (string stax in new[] { "E", "I" })
            {
                int sno = stax == "E" ? 901 : 903;
                string kind = stax == "E" ? "Extra" : "Inclusive";
                Company.Execute("insert into TELRONO_TAXSTRUCTURE(Tax_Structure_Code,Tax_Serial_No,S_No,Tax_Code,Tax_Type,Status,Cummulative_Type,Factor,STax,TaxOn,STType) values(@Code,0,@Sno,'SGST','T-Taxable','Active','Percentage','9',@STax,'On Discounted Value','INTRA')",
                    "@Code", "SGST9" + stax, "@Sno", sno, "@STax", kind);
                Company.Execute("insert into TELRONO_TAXSTRUCTURE(Tax_Structure_Code,Tax_Serial_No,S_No,Tax_Code,Tax_Type,Status,Cummulative_Type,Factor,STax,TaxOn,STType) values(@Code,@Base,@Sno,'CGST','T-Taxable','Active','Percentage','9',@STax,'On Tax','INTRA')",
                    "@Code", "GST18" + stax, "@Base", sno, "@Sno", sno + 1, "@STax", kind);
            }
            Company.Execute("insert into TELRONO_PRODUCTMASTER(PRODUCTNAME,HSN,UOM,MRP,PURRATE,PURTAX,TAX,SALERATE,DISCPER,QOH,TYPE) values('WIDGET','8471','NOS',120,80,'GST18I','GST18E',100,10,100,'GOODS')");
            Company.Execute("insert into TELRONO_PRODUCTMASTER(PRODUCTNAME,HSN,UOM,MRP,PURRATE,PURTAX,TAX,SALERATE,DISCPER,QOH,TYPE) values('GADGET','8517','NOS',250,180,'GST18E','GST18I',236,0,100,'GOODS')");
        }

        public void Dispose()
        {
            Ui.Answer = DialogResult.OK;
            Company.Execute("update TELRONO_LOGIN set Logged='0'");
        }

        static decimal Qoh(string product) => Company.Decimal("select QOH from TELRONO_PRODUCTMASTER where PRODUCTNAME=@P", "@P", product);

        static string Series() => (string)Company.Scalar("select Reference_No from TELRONO_TRANSACTION where Transaction_Description='SR Reference'");

        static SALEENTRY Open() => Company.Open<SALEENTRY>(Company.Login(), "btnSALEENTRY");

        /// <summary>Takes the first row of a look-up opened on the sale, after typing a search, as Enter does.</summary>
        static void Pick(SALEENTRY sale, string search)
        {
            SEARCHFORM look = sale.OwnedForms.OfType<SEARCHFORM>().Last();
            Ui.Get<TextBox>(look, "txtSEARCH").Text = search;
            Ui.Raise(look, "OnKeyUp", new KeyEventArgs(Keys.Enter));
        }

        /// <summary>Party through its look-up (F2 picture), Cr ledger through the list its box offers.</summary>
        static void Parties(SALEENTRY sale)
        {
            Ui.Raise(Ui.Get<PictureBox>(sale, "pbSUPPHELP"), "OnClick", EventArgs.Empty);
            Pick(sale, "RAHUL");
            sale.txtCRLEDGERID.Text = "SALES";
            Ui.Raise(sale.txtCRLEDGERID, "OnKeyUp", new KeyEventArgs(Keys.A));
            Ui.Raise(sale.txtCRLEDGERID, "OnKeyDown", new KeyEventArgs(Keys.Return));
        }

        static void Add(SALEENTRY sale, string product, string quantity)
        {
            sale.cmbPARTICULAR.Text = product;
            Ui.Get<TextBox>(sale, "txtQUANTITY").Text = quantity;
            Ui.Click(sale, "btnADD");
        }

        static string NewSale(SALEENTRY sale, string product, string quantity)
        {
            string no = sale.txtREFERENCENO.Text;
            Parties(sale);
            Add(sale, product, quantity);
            Ui.Click(sale, "btnSAVE");
            Assert.Contains("SALE ENTRY SAVED SUCCESSFULLY", Ui.Messages);
            return no;
        }

        static object[] Contra(string no)
        {
            object[] contra = Company.Query("select LedgerAmount,LedgerEntryType,Status from TELRONO_MISCELLANEOUSENTRY where LedgerEntryNo=@No and LedgerEntryType='CONTRA'", "@No", no).Rows.Cast<DataRow>().Single().ItemArray;
            Company.Execute("delete from TELRONO_MISCELLANEOUSENTRY where LedgerEntryType='CONTRA'");
            return contra;
        }

        /// <summary>Modify mode, F1, the sale picked by its number.</summary>
        static void Reopen(SALEENTRY sale, string no)
        {
            Ui.Get<RadioButton>(sale, "rbtnMODIFY").Checked = true;
            Ui.Raise(sale, "OnKeyDown", new KeyEventArgs(Keys.F1));
            Pick(sale, no);
        }

        [Fact]
        public void ANewSaleOfAnExtraAndAnInclusiveProductSavesItsLinesLedgerStockAndSeries()
        {
            string series = Series(), no = null;
            decimal widget = Qoh("WIDGET"), gadget = Qoh("GADGET");
            Ui.Run(() =>
            {
                SALEENTRY sale = Open();
                no = sale.txtREFERENCENO.Text;
                Assert.Equal("SR-" + series, no);
                Parties(sale);
                Assert.Equal("SP-1", sale.txtSUPPLIERID.Text);
                Assert.Equal("SALES ACCOUNT", sale.txtCRLEDGERNAME.Text);
                Add(sale, "WIDGET", "3");
                Add(sale, "GADGET", "2");
                Assert.Equal("0.40", Ui.Get<TextBox>(sale, "txtROUNDOFF").Text);
                Assert.Equal("791.00", Ui.Get<TextBox>(sale, "txtGROSSAMOUNT").Text);
                Ui.Click(sale, "btnSAVE");
                Assert.Contains("SALE ENTRY SAVED SUCCESSFULLY", Ui.Messages);
                Assert.Equal("SR-" + (int.Parse(series) + 1), sale.txtREFERENCENO.Text);
            });
            DataTable lines = Company.Query("select TH_PARTICULAR,TH_RATE,TH_QUANTITY,TH_DISCAMT,TH_AMOUNT,TH_TAXCODE,TH_TAX,TH_SGSTAMT,TH_CGSTAMT,TH_ROUNDOFF,TH_BillToId,TH_FPartyId from TELRONO_TRIPHISTORY where TH_No=@No and TH_Type='SALE' and TH_THStatus='C' order by TH_ID", "@No", no);
            Assert.Equal(new object[] { "WIDGET", 100m, 3m, 30m, 270m, "GST18E", 48.60m, 24.30m, 24.30m, 0.40m, "SP-1", "SP-2" }, lines.Rows[0].ItemArray);
            Assert.Equal(new object[] { "GADGET", 236m, 2m, 0m, 400m, "GST18I", 72m, 36m, 36m, 0.40m, "SP-1", "SP-2" }, lines.Rows[1].ItemArray);
            Assert.Equal(2, lines.Rows.Count);
            DataTable ledger = Company.Query("select DrLedgerId,CrLedgerId,LedgerAmount,LedgerCreditAmount,Status from TELRONO_MISCELLANEOUSENTRY where LedgerEntryNo=@No and LedgerEntryType='SALE'", "@No", no);
            Assert.Equal(new object[] { "SP-1", "SP-2", 791m, 791m, "C" }, ledger.Rows.Cast<DataRow>().Single().ItemArray);
            Assert.Equal(new[] { widget - 3, gadget - 2 }, new[] { Qoh("WIDGET"), Qoh("GADGET") });
            Assert.Equal((int.Parse(series) + 1).ToString(), Series());
        }

        [Fact]
        public void TheSameProductAddedTwiceStaysOneLineWithTheLastQuantity()
        {
            Ui.Run(() =>
            {
                SALEENTRY sale = Open();
                Add(sale, "WIDGET", "2");
                Add(sale, "WIDGET", "5");
                Assert.Equal(1, sale.dgvITEM.Rows.Count);
                Assert.Equal("5", sale.dgvITEM.Rows[0].Cells[6].FormattedValue);
                Assert.Equal(450d, Convert.ToDouble(sale.dgvITEM.Rows[0].Cells[12].Value));
                Assert.Equal("5", Ui.Get<TextBox>(sale, "txtTOTQTY").Text);
            });
        }

        [Fact]
        public void ASaleReopenedThroughSaleProfileTakesANewQuantityAndTheStockFollowsAndLeavesAnotherEntryOfItsNumber()
        {
            decimal widget = Qoh("WIDGET");
            string no = null;
            object[] contra = null;
            Ui.Run(() =>
            {
                SALEENTRY sale = Open();
                no = NewSale(sale, "WIDGET", "4");
                Company.ContraOfTheSameNumber(no);
                Reopen(sale, no);
                Assert.Equal(no, sale.txtREFERENCENO.Text);
                Assert.Equal("SP-1", sale.txtSUPPLIERID.Text);
                Assert.Equal("4.00", sale.dgvITEM.Rows[0].Cells[6].FormattedValue);
                Assert.Equal("425.00", Ui.Get<TextBox>(sale, "txtGROSSAMOUNT").Text);
                Add(sale, "WIDGET", "1");
                Ui.Click(sale, "btnSAVE");
                Assert.Contains("SALE ENTRY UPDATED SUCCESSFULLY", Ui.Messages);
                Assert.Equal(106m, Company.Decimal("select LedgerAmount from TELRONO_MISCELLANEOUSENTRY where LedgerEntryNo=@No and LedgerEntryType='SALE'", "@No", no));

                Reopen(sale, no);
                sale.chkISLEDGER.Checked = false;
                Ui.Click(sale, "btnSAVE");
                contra = Contra(no);
            });
            Assert.Equal(1m, Company.Decimal("select TH_QUANTITY from TELRONO_TRIPHISTORY where TH_No=@No and TH_Type='SALE'", "@No", no));
            Assert.Equal("D", Company.Scalar("select Status from TELRONO_MISCELLANEOUSENTRY where LedgerEntryNo=@No and LedgerEntryType='SALE'", "@No", no));
            Assert.Equal(new object[] { 55m, "CONTRA", "C" }, contra);
            Assert.Equal(widget - 1, Qoh("WIDGET"));
        }

        [Fact]
        public void DeletingASaleMarksItAndItsEntryDeletedAndPutsTheStockBack()
        {
            decimal gadget = Qoh("GADGET");
            string no = null;
            Ui.Run(() =>
            {
                SALEENTRY sale = Open();
                no = NewSale(sale, "GADGET", "3");
                Company.ContraOfTheSameNumber(no);
                Reopen(sale, no);
                Ui.Answer = DialogResult.Yes;
                Ui.Click(sale, "btnDELETE");
                Assert.Contains("SALE ENTRY DELETED SUCCESSFULLY", Ui.Messages);
            });
            Assert.Equal("D", Company.Scalar("select distinct TH_THStatus from TELRONO_TRIPHISTORY where TH_No=@No", "@No", no));
            Assert.Equal("D", Company.Scalar("select Status from TELRONO_MISCELLANEOUSENTRY where LedgerEntryNo=@No and LedgerEntryType='SALE'", "@No", no));
            Assert.Equal(new object[] { 55m, "CONTRA", "C" }, Contra(no));
            Assert.Equal(gadget, Qoh("GADGET"));
        }

        /// <summary>
        /// A quantity too large for the database's amount column fails the second line: the new
        /// sale stores nothing, and the changed sale stays as it was stored.
        /// </summary>
        [Fact]
        public void ASaleWhoseSecondLineTheDatabaseRefusesLeavesNothingChanged()
        {
            decimal widget = Qoh("WIDGET"), gadget = Qoh("GADGET");
            string refused = null, no = null;
            Ui.Run(() =>
            {
                SALEENTRY sale = Open();
                refused = sale.txtREFERENCENO.Text;
                Parties(sale);
                Add(sale, "WIDGET", "1");
                Add(sale, "GADGET", "100000000000");
                Ui.Click(sale, "btnSAVE");
                Assert.Equal(new[] { "Arithmetic overflow" }, Ui.Messages.Select(m => m.Substring(0, 19)));
                Assert.Equal(new[] { widget, gadget }, new[] { Qoh("WIDGET"), Qoh("GADGET") });

                sale.Close();
                sale = Open();
                no = NewSale(sale, "WIDGET", "2");
                Reopen(sale, no);
                Add(sale, "WIDGET", "3");
                Add(sale, "GADGET", "100000000000");
                Ui.Click(sale, "btnSAVE");
                Assert.Equal("Arithmetic overflow", Ui.Messages.Last().Substring(0, 19));
            });
            Assert.Equal(0, Company.Scalar("select count(*) from TELRONO_TRIPHISTORY where TH_No=@No", "@No", refused));
            Assert.Equal(0, Company.Scalar("select count(*) from TELRONO_MISCELLANEOUSENTRY where LedgerEntryNo=@No", "@No", refused));
            Assert.Equal("WIDGET 2.00", Company.Query("select TH_PARTICULAR,TH_QUANTITY from TELRONO_TRIPHISTORY where TH_No=@No", "@No", no).Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]).Single());
            Assert.Equal(new[] { widget - 2, gadget }, new[] { Qoh("WIDGET"), Qoh("GADGET") });
        }

        [Fact]
        public void ASaleWithoutPartyOrWithoutLinesIsRefused()
        {
            string series = Series(), no = null;
            Ui.Run(() =>
            {
                SALEENTRY sale = Open();
                no = sale.txtREFERENCENO.Text;
                Add(sale, "WIDGET", "1");
                Ui.Click(sale, "btnSAVE");
                Assert.Equal("EMPTY", Ui.Get<ToolTip>(sale, "toolTip").ToolTipTitle);
                Parties(sale);
                Ui.Raise(sale.dgvITEM, "OnCellContentClick", new DataGridViewCellEventArgs(0, 0));
                Ui.Click(sale, "btnSAVE");
                Assert.Contains("MUST BE ONE PARTICULAR IN A SALE", Ui.Messages);
            });
            Assert.Equal(0, Company.Scalar("select count(*) from TELRONO_TRIPHISTORY where TH_No=@No", "@No", no));
            Assert.Equal(series, Series());
        }
    }
}

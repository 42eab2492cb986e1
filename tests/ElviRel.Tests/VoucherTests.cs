using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace ElviRel.Tests
{
    /// <summary>The multi-ledger payment and receipt vouchers, from LOGIN's menu.</summary>
    [Collection("Company")]
    public class VoucherTests
    {
        /// <summary>Types a search into a ledger box and takes the first ledger the list offers, as Enter does.</summary>
        static void PickLedger(Form voucher, string box, string search)
        {
            // KeyUp fills the list from the search text. Enter then takes the first entry, so the
            // order of the two events matters.
            TextBox text = Ui.Get<TextBox>(voucher, box);
            text.Text = search;
            Ui.Raise(text, "OnKeyUp", new KeyEventArgs(Keys.A));
            Ui.Raise(text, "OnKeyDown", new KeyEventArgs(Keys.Return));
        }

        static int Number(object entryNo)
        {
            // Drops the first two characters and parses the rest. For example, "AB12" gives 12.
            // Throws on a non-string value or a non-numeric tail.
            return Convert.ToInt32(((string)entryNo).Substring(2));
        }

        [Fact]
        public void APaymentOfTwoLinesIsSavedAsTwoNumberedEntriesAndTheBalanceFollows()
        {
            DataTable entries = null;
            Ui.Run(() =>
            {
                MULTIVOUCHERMULTILEDGERPAYMENT payment = Company.Open<MULTIVOUCHERMULTILEDGERPAYMENT>(Company.Login(), "mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem");
                foreach (string[] line in new[] { new[] { "RAM", "300" }, new[] { "SHYAM", "200" }, new[] { "CASH", "50" } })
                {
                    PickLedger(payment, "txtDRLEDGERID", line[0]);
                    Ui.Get<TextBox>(payment, "txtDEBITAMOUNT").Text = line[1];
                    Ui.Click(payment, "btnADDLEDGER");
                }
                DataGridView lines = Ui.Get<DataGridView>(payment, "dgvLEDGERINFO");
                Assert.Equal(3, lines.Rows.Count);
                // Clicking column 0 of row 2 drops the third line, CASH 50. The total falls from
                // 550 to 300 + 200 = 500, shown in brackets.
                Ui.Raise(lines, "OnCellContentClick", new DataGridViewCellEventArgs(0, 2));
                Assert.Equal("(500.00)", Ui.Get<TextBox>(payment, "txtTOTALCREDIT").Text);

                PickLedger(payment, "txtCRLEDGERID", "CASH");
                // The box shows the ledger's ID, not the name that was searched.
                Assert.Equal("L-1", Ui.Get<TextBox>(payment, "txtCRLEDGERID").Text);
                Ui.Click(payment, "btnSAVE");
                Assert.Contains("MULTIPLE PAYMENT VOUCHER SAVED SUCCESSFULLY", Ui.Messages);

                entries = Company.Query("select LedgerEntryNo,CrLedgerId,DrLedgerId,LedgerAmount,LedgerDebitAmount,LedgerCreditAmount from TELRONO_MISCELLANEOUSENTRY where LedgerEntryType='PAYMENT' and CrLedgerId='L-1' order by MEId");
                Ui.Get<TextBox>(payment, "txtCRLEDGERID").Text = "L-1";
                // Leaving the box refreshes label7 with the balance of L-1 after the save.
                Ui.Raise(Ui.Get<TextBox>(payment, "txtCRLEDGERID"), "OnLeave", EventArgs.Empty);
                Assert.Equal("4500.00 Dr.", Ui.Get<Label>(payment, "label7").Text);
            });
            Assert.Equal(2, entries.Rows.Count);
            // Lines saved in one voucher take consecutive entry numbers.
            Assert.Equal(Number(entries.Rows[0]["LedgerEntryNo"]) + 1, Number(entries.Rows[1]["LedgerEntryNo"]));
            // A payment puts the amount on the credit side. RAM is L-2 and SHYAM is L-3.
            Assert.Equal(new object[] { "L-2", 300.00m, 0.00m, 300.00m }, new[] { entries.Rows[0]["DrLedgerId"], entries.Rows[0]["LedgerAmount"], entries.Rows[0]["LedgerDebitAmount"], entries.Rows[0]["LedgerCreditAmount"] });
            Assert.Equal(new object[] { "L-3", 200.00m }, new[] { entries.Rows[1]["DrLedgerId"], entries.Rows[1]["LedgerAmount"] });
            // These reset the shared database and log the user out, so the next test can log in
            // again.
            Company.Execute("delete from TELRONO_MISCELLANEOUSENTRY where LedgerEntryType='PAYMENT'");
            Company.Execute("update TELRONO_LOGIN set Logged='0'");
        }

        [Fact]
        public void AReceiptOfTwoLinesIsSavedAsTwoNumberedEntries()
        {
            Ui.Run(() =>
            {
                MULTIVOUCHERMULTILEDGERRECEIPT receipt = Company.Open<MULTIVOUCHERMULTILEDGERRECEIPT>(Company.Login(), "mULTIPLEVOUCHERMULTILEDGERRECEIPTToolStripMenuItem");
                PickLedger(receipt, "txtDRLEDGERID", "CASH");
                PickLedger(receipt, "txtCRLEDGERID", "RAM");
                Ui.Get<TextBox>(receipt, "txtCREDITAMOUNT").Text = ".";
                Ui.Click(receipt, "btnADDLEDGER");
                // An amount of only "." is refused as empty. On this form the tooltip control is
                // named "toolTip", not "tooltip".
                Assert.Equal("EMPTY", Ui.Get<ToolTip>(receipt, "toolTip").ToolTipTitle);
                foreach (string[] line in new[] { new[] { "RAM", "150" }, new[] { "SHYAM", "75.50" } })
                {
                    PickLedger(receipt, "txtCRLEDGERID", line[0]);
                    Ui.Get<TextBox>(receipt, "txtCREDITAMOUNT").Text = line[1];
                    Ui.Click(receipt, "btnADDLEDGER");
                }
                Ui.Click(receipt, "btnSAVE");
                Assert.Contains("MULTIPLE RECEIPT VOUCHER SAVED SUCCESSFULLY", Ui.Messages);
            });
            DataTable entries = Company.Query("select LedgerEntryNo,DrLedgerId,CrLedgerId,LedgerAmount,LedgerDebitAmount,LedgerCreditAmount from TELRONO_MISCELLANEOUSENTRY where LedgerEntryType='RECEIPT' order by MEId");
            Assert.Equal(2, entries.Rows.Count);
            Assert.Equal(Number(entries.Rows[0]["LedgerEntryNo"]) + 1, Number(entries.Rows[1]["LedgerEntryNo"]));
            // A receipt puts the amount on the debit side, the mirror of a payment.
            Assert.Equal(new object[] { "L-1", "L-2", 150.00m, 150.00m, 0.00m }, new[] { entries.Rows[0]["DrLedgerId"], entries.Rows[0]["CrLedgerId"], entries.Rows[0]["LedgerAmount"], entries.Rows[0]["LedgerDebitAmount"], entries.Rows[0]["LedgerCreditAmount"] });
            Assert.Equal(new object[] { "L-3", 75.50m }, new[] { entries.Rows[1]["CrLedgerId"], entries.Rows[1]["LedgerAmount"] });
            Company.Execute("delete from TELRONO_MISCELLANEOUSENTRY where LedgerEntryType='RECEIPT'");
            Company.Execute("update TELRONO_LOGIN set Logged='0'");
        }

        [Fact]
        public void AnAmountOfOnlyAPointAnUnknownLedgerAMissingPaymentLedgerAndNoLinesAreRefused()
        {
            Ui.Run(() =>
            {
                MULTIVOUCHERMULTILEDGERPAYMENT payment = Company.Open<MULTIVOUCHERMULTILEDGERPAYMENT>(Company.Login(), "mULTIPLEVOUCHERMULTILEDGERPAYMENTToolStripMenuItem");
                ToolTip tip = Ui.Get<ToolTip>(payment, "toolTip");
                PickLedger(payment, "txtDRLEDGERID", "RAM");
                Ui.Get<TextBox>(payment, "txtDEBITAMOUNT").Text = ".";
                Ui.Click(payment, "btnADDLEDGER");
                Assert.Equal("EMPTY", tip.ToolTipTitle);
                // A typed ID that matches no ledger is refused, and no line is added.
                Ui.Get<TextBox>(payment, "txtDRLEDGERID").Text = "L-99";
                Ui.Get<TextBox>(payment, "txtDEBITAMOUNT").Text = "10";
                Ui.Click(payment, "btnADDLEDGER");
                Assert.Equal("WRONG INPUT", tip.ToolTipTitle);
                Assert.Equal(0, Ui.Get<DataGridView>(payment, "dgvLEDGERINFO").Rows.Count);

                // Save checks the cash ledger box before it checks for lines.
                Ui.Click(payment, "btnSAVE");
                Assert.Equal("EMPTY", tip.ToolTipTitle);
                PickLedger(payment, "txtCRLEDGERID", "CASH");
                Ui.Click(payment, "btnSAVE");
                Assert.Contains("LEDGER INFO SHOULDN'T EMPTY", Ui.Messages);
            });
            // None of the refusals may write an entry.
            Assert.Equal(0, Company.Scalar("select count(*) from TELRONO_MISCELLANEOUSENTRY where LedgerEntryType='PAYMENT'"));
            Company.Execute("update TELRONO_LOGIN set Logged='0'");
        }
    }
}

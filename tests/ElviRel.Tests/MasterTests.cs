using System.Windows.Forms;
using Xunit;

namespace ElviRel.Tests
{
    /// <summary>The firm and financial-year master, from LOGIN's menu.</summary>
    [Collection("Company")]
    public class MasterTests
    {
        [Fact]
        public void AFirmIsAddedADuplicateRefusedAndTheFirmDeletedFromTheGrid()
        {
            Ui.Run(() =>
            {
                // Opening the master through LOGIN's menu logs in as the supervisor first.
                FIRMFINYEARMASTER master = Company.Open<FIRMFINYEARMASTER>(Company.Login(), "fIRMFINYEARMASTERToolStripMenuItem");
                ComboBox firm = Ui.Get<ComboBox>(master, "cmbFIRM");
                ToolTip tip = Ui.Get<ToolTip>(master, "tooltip");

                // A name of only a space counts as empty.
                firm.Text = " ";
                Ui.Click(master, "btnSAVE");
                Assert.Equal("EMPTY", tip.ToolTipTitle);

                firm.Text = "NORTH BRANCH";
                Ui.Click(master, "btnSAVE");
                Assert.Contains("FIRM SAVED SUCCESSFULLY", Ui.Messages);
                // The same name in lower case must be refused as a duplicate, so the comparison
                // ignores case. The row count stays 1 under the upper-case name.
                firm.Text = "north branch";
                Ui.Click(master, "btnSAVE");
                Assert.Equal("DUPLICATE", tip.ToolTipTitle);
                Assert.Equal(1, Company.Scalar("select count(*) from TELRONO_FIRMFINMASTER where FIRMFINYEAR='NORTH BRANCH' and FIRMFINTYPE='Firm'"));

                DataGridView grid = Ui.Get<DataGridView>(master, "dgvFIRMMASTER");
                // Both start at -1 and are set by the loops below. If no row or image column
                // matches, the event gets an index of -1.
                int row = -1, image = -1;
                foreach (DataGridViewRow r in grid.Rows)
                    if ((string)r.Cells[1].FormattedValue == "NORTH BRANCH")
                        row = r.Index;
                foreach (DataGridViewColumn c in grid.Columns)
                    if (c is DataGridViewImageColumn)
                        image = c.Index;
                // A click on the grid's image column deletes that row's firm.
                Ui.Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(image, row));
                Assert.Equal(0, Company.Scalar("select count(*) from TELRONO_FIRMFINMASTER where FIRMFINYEAR='NORTH BRANCH'"));
            });
            // The supervisor login from Company.Open is left logged in, so Logged is reset.
            Company.Execute("update TELRONO_LOGIN set Logged='0'");
        }
    }
}

/*
 * Turns the entry boxes and the tax settings held in form fields into one computed line of the
 * dgvITEM grid. GETCALCULATE finds the last grid row matching the entry's particular, MRP, rate
 * and type, fills whichever of amount or quantity is missing, then derives taxable value, tax, its
 * two halves and cess from cumtype, taxon, taxon1, stax and the rate fields. It then rewrites the
 * matched row or appends a new line, going through the bound DataTable when rbtnNEW is unchecked
 * and a data source is set. Discount, rates and type strings must be set before the call.
 */
namespace ElviRel
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Management;
    using System.Windows.Forms;

    public partial class SALEENTRY : Form
    {
        /// <summary>
        /// Ends in one of five outcomes. With rbtnNEW checked it updates the matched row or appends
        /// a grid row. With it unchecked it updates the matched row, appends a grid row to an
        /// unbound grid, or adds a DataRow to a bound one. Each outcome repeats the same amount,
        /// tax and value steps, so a change to those rules has to be made in all five blocks.
        /// </summary>
        private void GETCALCULATE()
        {
            try
            {
                // Stays 0 in the two update paths; only the append paths set it, to the next
                // serial number.
                int rowno = 0;
                // -1 marks no match, and the branches below choose update or append from it. Being
                // a field, the matched index is left in it after the call.
                this.prowindex = -1;
                // Cleared here because the tax blocks below assign cessamt only when cumtype is
                // "Percentage" and a taxon and stax case matches. Without this, a line with any
                // other setting would carry the previous line's cess into column 20 and into
                // value.
                this.cessamt = 0.0;
                // The loop does not stop at a hit, so when several rows match, the last one wins:
                // matches at rows 2 and 5 leave prowindex at 5.
                foreach (DataGridViewRow row in this.dgvITEM.Rows)
                {
                    // A row matches only when all four tests hold. Particular and cell 21 are
                    // compared as ordinal, case-sensitive strings, with the box text trimmed but
                    // the cell text not. MRP and rate are compared after both sides are formatted
                    // to two decimals, so "12.5" in the grid matches "12.50" in the box. The &&
                    // chain short-circuits, so the numeric cells and boxes are converted only for
                    // rows whose particular already matches, and text there that is not a number
                    // throws.
                    if (row.Cells[3].FormattedValue.ToString().Equals(this.cmbPARTICULAR.Text.Trim()) && (Convert.ToDouble(row.Cells[4].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(this.txtMRP.Text.Trim()).ToString("0.00")) && (Convert.ToDouble(row.Cells[5].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(this.txtPURCOST.Text.Trim()).ToString("0.00")) && row.Cells[21].FormattedValue.ToString().Equals(this.particulartype))))
                    {
                        this.prowindex = row.Index;
                    }
                }
                // With rbtnNEW checked, a match updates that row and no match appends a grid row.
                if (this.rbtnNEW.Checked)
                {
                    // A matching row already holds this particular, MRP, rate and type, so the
                    // entry recomputes and overwrites it instead of adding a second line.
                    if (this.prowindex != -1)
                    {
                        // Amount and quantity are completed from each other. With an empty amount
                        // box, amount is quantity times rate. With an amount present, quantity is
                        // rederived from amount and rate, so a typed quantity is replaced in that
                        // case.
                        if (string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                        {
                            // If either quantity or rate is blank there is nothing to multiply, so
                            // amount becomes "0.00" and total is 0 below.
                            if (!(!string.IsNullOrEmpty(this.txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(this.txtPURCOST.Text.Trim())))
                            {
                                this.txtAMOUNT.Text = "0.00";
                            }
                            else
                            {
                                // Example: quantity 3 and rate 12.50 give "37.50". The product is
                                // stored as two-decimal text, and total is later read back from
                                // this text, so total carries the rounded figure.
                                this.txtAMOUNT.Text = (Convert.ToDouble(this.txtQUANTITY.Text.Trim()) * Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                        }
                        else if (!string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                        {
                            // Example: amount 100 and rate 8 give quantity "12.50". Amount 100 and
                            // rate 3 give "33.33", so the quantity shown and stored in column 6 is
                            // rounded to two decimals while total keeps the full amount.
                            this.txtQUANTITY.Text = (Convert.ToDouble(this.txtAMOUNT.Text.Trim()) / Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                        }
                        else
                        {
                            // Reached when amount is filled but rate is blank; the typed amount is
                            // kept and quantity becomes "0.00".
                            this.txtQUANTITY.Text = "0.00";
                        }
                        this.total = Convert.ToDouble(this.txtAMOUNT.Text.Trim());
                        // All results are cleared before each computation because every case
                        // assigns only some of them. The non-split cases leave calVAT1 and calVAT2
                        // at 0, only the Inclusive discounted cases set gettt, and a cumtype other
                        // than "Percentage" assigns none.
                        this.gettt = 0.0;
                        this.calTaxAmt = 0.0;
                        this.nontax = 0.0;
                        this.calVAT = 0.0;
                        this.calVAT1 = 0.0;
                        this.calVAT2 = 0.0;
                        // With any other cumtype none of the cases below runs, so calTaxAmt, all
                        // tax amounts and cess stay 0. value then becomes 0 when stax is
                        // "Inclusive", or total minus caldiscount otherwise.
                        if (this.cumtype == "Percentage")
                        {
                            // The three taxon tests are separate ifs on distinct strings, so at
                            // most one case runs, and an unrecognised taxon or stax string leaves
                            // the results at 0. "On Value" computes tax on the full amount, before
                            // any discount.
                            if (this.taxon == "On Value")
                            {
                                // Extra adds tax on top of the amount. Example: total 200, vat 12
                                // and cessper 1 give calTaxAmt 200, calVAT 24 and cessamt 2.
                                if (this.stax == "Extra")
                                {
                                    this.calTaxAmt = this.total;
                                    this.calVAT = (this.total * this.vat) / 100.0;
                                    this.cessamt = (this.total * this.cessper) / 100.0;
                                }
                                if (this.stax == "Inclusive")
                                {
                                    // Inclusive treats the amount as already containing tax and
                                    // cess, so the taxable part is backed out by dividing by 100
                                    // plus both rates. Example: total 118, vat 18 and cessper 0
                                    // give 100 and calVAT 18. Total 119 with cessper 1 also gives
                                    // 100, calVAT 18 and cessamt 1.
                                    this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                            }
                            // caldiscount is an amount taken off before tax, not a percentage;
                            // discper is only copied into column 7.
                            if (this.taxon == "On Discounted Value")
                            {
                                if (this.stax == "Extra")
                                {
                                    // Example: total 500, caldiscount 50 and vat 5 give calTaxAmt
                                    // 450 and calVAT 22.5.
                                    this.calTaxAmt = this.total - this.caldiscount;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                                if (this.stax == "Inclusive")
                                {
                                    // gettt holds the discounted amount that is split. Example:
                                    // total 250, caldiscount 14, vat 18 and cessper 0 give gettt
                                    // 236, calTaxAmt 200 and calVAT 36.
                                    this.gettt = this.total - this.caldiscount;
                                    this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                            }
                            // "On Tax" splits the tax into two parts at vat1 and vat2, and taxon1
                            // then chooses the base the same way taxon does above. Only these
                            // branches fill calVAT1 and calVAT2; in the other taxon cases columns
                            // 16 and 18 get 0.
                            if (this.taxon == "On Tax")
                            {
                                if (this.taxon1 == "On Value")
                                {
                                    if (this.stax == "Extra")
                                    {
                                        this.calTaxAmt = this.total;
                                        // The vat field plays no part in this case's arithmetic,
                                        // because calVAT is only the sum of the rounded halves set
                                        // just below. Example: total 1000 at 9% and 9% gives
                                        // halves of 90 and 90 and calVAT 180.
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                        // Total tax is the sum of the two halves, each already
                                        // rounded to paisa, so column 14 matches columns 16 plus
                                        // 18. Example: taxable 100.05 at 9% + 9% gives 9.0045
                                        // per half, 9.00 each, and tax 18.00. Taking 18% of the
                                        // whole would round to 18.01.
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    // In the Inclusive split, the back-calculation divides by vat,
                                    // not vat1 plus vat2, and calVAT comes from vat directly. So
                                    // columns 16 and 18 add up to column 14 only when vat equals
                                    // vat1 + vat2 and neither half needs rounding. Example: total
                                    // 112, vat 12, halves 6 and 6 give calTaxAmt 100, calVAT 12,
                                    // and calVAT1 and calVAT2 of 6 each.
                                    if (this.stax == "Inclusive")
                                    {
                                        this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                        this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    }
                                }
                                // Same split as above, taken on the amount after caldiscount.
                                if (this.taxon1 == "On Discounted Value")
                                {
                                    if (this.stax == "Extra")
                                    {
                                        // Example: total 1050, caldiscount 50, vat1 2.5 and vat2
                                        // 2.5 give calTaxAmt 1000, halves of 25 each and calVAT
                                        // 50.
                                        this.calTaxAmt = this.total - this.caldiscount;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    // The discounted Inclusive split first backs out the taxable
                                    // value, then recomputes it below from the rounded figures.
                                    if (this.stax == "Inclusive")
                                    {
                                        this.gettt = this.total - this.caldiscount;
                                        this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        // The taxable value is replaced by the rounded discounted
                                        // amount minus the two rounded halves, so taxable plus tax
                                        // equals the discounted amount to the paisa. Example:
                                        // gettt 100, vat 18, halves 9 and 9, cessper 0. The first
                                        // pass gives 84.7458 and halves of 7.6271, rounded to 7.63
                                        // each, so calTaxAmt becomes 100.00 - 15.26 = 84.74.
                                        this.calTaxAmt = Math.Round(this.gettt, 2, MidpointRounding.ToEven) - (Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven));
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                        // Cess is taken after that replacement, so it uses the
                                        // adjusted base: cessper 1 on 84.74 gives 0.8474, written
                                        // as 0.85.
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    }
                                }
                            }
                        }
                        // value is the line total after tax. Inclusive rebuilds it from its parts,
                        // so in the example above 84.74 + 15.26 + 0 gives "100.00" in subvalue1.
                        if (this.stax == "Inclusive")
                        {
                            this.value = (this.calTaxAmt + this.calVAT) + this.cessamt;
                            // subvalue1 holds value as two-decimal text; 106.2 becomes "106.20".
                            this.subvalue1 = this.value.ToString("0.00");
                        }
                        else
                        {
                            // Extra adds tax and cess to the discounted amount. Example: total
                            // 100, caldiscount 10, "On Discounted Value" and vat 18 give 90 + 16.2
                            // + 0 = 106.20.
                            this.value = ((this.total - this.caldiscount) + this.calVAT) + this.cessamt;
                            this.subvalue1 = this.value.ToString("0.00");
                        }
                        Convert.ToDouble(this.subvalue1);
                        // Structaxtype decides whether the base counts as taxable or non-taxable.
                        // With any other string, nontax stays 0 from the reset and the base stays
                        // in calTaxAmt.
                        if (this.Structaxtype.Equals("T-Taxable"))
                        {
                            this.nontax = 0.0;
                        }
                        // The base moves from calTaxAmt to nontax, so column 12 gets 0.00 and
                        // column 13 gets the base.
                        if (this.Structaxtype.Equals("N-NonTaxable"))
                        {
                            this.nontax = this.calTaxAmt;
                            this.calTaxAmt = 0.0;
                        }
                        // Columns 1–3 and 21 are left alone. The serial number stays, and
                        // particular and type already equal the entry because they were match
                        // keys. MRP and rate are rewritten with the box text as typed, not at the
                        // two decimals used for matching.
                        this.dgvITEM[4, this.prowindex].Value = this.txtMRP.Text.Trim();
                        this.dgvITEM[5, this.prowindex].Value = this.txtPURCOST.Text.Trim();
                        // Quantity goes in as the box text, which the amount step may have just
                        // rewritten.
                        this.dgvITEM[6, this.prowindex].Value = this.txtQUANTITY.Text.Trim();
                        // Discount percent and amount are stored as held in the fields, without
                        // rounding.
                        this.dgvITEM[7, this.prowindex].Value = this.discper;
                        this.dgvITEM[8, this.prowindex].Value = this.caldiscount;
                        // Column 9 holds the base however it is classed, because after the step
                        // above one of calTaxAmt and nontax is always 0. Example: a base of
                        // 84.7458 gives 84.75 here, and 84.75 in column 12 for "T-Taxable" or in
                        // column 13 for "N-NonTaxable".
                        this.dgvITEM[9, this.prowindex].Value = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(this.nontax, 2, MidpointRounding.ToEven);
                        // The tax code is stored as text only. The rates used above come from vat,
                        // vat1, vat2 and cessper, which are written next to their amounts in
                        // columns 11, 15, 17 and 19.
                        this.dgvITEM[10, this.prowindex].Value = this.cmbTAX.Text.Trim();
                        this.dgvITEM[11, this.prowindex].Value = this.vat;
                        // Amounts are rounded to two places with banker's rounding: 0.125 becomes
                        // 0.12 and 0.375 becomes 0.38, where rounding half away from zero would
                        // give 0.13 for the first.
                        this.dgvITEM[12, this.prowindex].Value = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven);
                        this.dgvITEM[13, this.prowindex].Value = Math.Round(this.nontax, 2, MidpointRounding.ToEven);
                        this.dgvITEM[14, this.prowindex].Value = Math.Round(this.calVAT, 2, MidpointRounding.ToEven);
                        this.dgvITEM[15, this.prowindex].Value = this.vat1;
                        this.dgvITEM[16, this.prowindex].Value = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven);
                        this.dgvITEM[17, this.prowindex].Value = this.vat2;
                        this.dgvITEM[18, this.prowindex].Value = Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                        this.dgvITEM[19, this.prowindex].Value = this.cessper;
                        // Cess is rounded only here; value above used the unrounded cessamt.
                        this.dgvITEM[20, this.prowindex].Value = Math.Round(this.cessamt, 2, MidpointRounding.ToEven);
                    }
                    else
                    {
                        // The new line's serial is one more than the highest serial in column 1.
                        // The Count check is needed because Max throws on an empty sequence.
                        if (this.dgvITEM.Rows.Count > 0)
                        {
                            // Example: serials 1, 2 and 5 give 6, so gaps are not refilled. A cell
                            // with no value counts as 0, since Convert.ToInt32(null) is 0, and
                            // text that is not a whole number throws.
                            rowno = this.dgvITEM.Rows.Cast<DataGridViewRow>().Max<DataGridViewRow>(r => Convert.ToInt32(r.Cells[1].Value));
                            rowno++;
                        }
                        else
                        {
                            // An empty grid starts numbering at 1.
                            rowno = 1;
                        }
                        // From here to the row add, the steps match the update path exactly; only
                        // the place the results go differs.
                        if (string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                        {
                            if (!(!string.IsNullOrEmpty(this.txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(this.txtPURCOST.Text.Trim())))
                            {
                                this.txtAMOUNT.Text = "0.00";
                            }
                            else
                            {
                                this.txtAMOUNT.Text = (Convert.ToDouble(this.txtQUANTITY.Text.Trim()) * Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                        }
                        else if (!string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                        {
                            // Example: amount 45 and rate 15 give quantity "3.00".
                            this.txtQUANTITY.Text = (Convert.ToDouble(this.txtAMOUNT.Text.Trim()) / Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                        }
                        else
                        {
                            this.txtQUANTITY.Text = "0.00";
                        }
                        this.total = Convert.ToDouble(this.txtAMOUNT.Text.Trim());
                        this.gettt = 0.0;
                        this.calTaxAmt = 0.0;
                        this.nontax = 0.0;
                        this.calVAT = 0.0;
                        this.calVAT1 = 0.0;
                        this.calVAT2 = 0.0;
                        // Same cases as in the update path. Example of the Extra "On Value" case:
                        // total 80, vat 5 and cessper 0.5 give calVAT 4 and cessamt 0.4.
                        if (this.cumtype == "Percentage")
                        {
                            if (this.taxon == "On Value")
                            {
                                if (this.stax == "Extra")
                                {
                                    this.calTaxAmt = this.total;
                                    this.calVAT = (this.total * this.vat) / 100.0;
                                    this.cessamt = (this.total * this.cessper) / 100.0;
                                }
                                if (this.stax == "Inclusive")
                                {
                                    // Example: total 105, vat 5 and cessper 0 give calTaxAmt 100
                                    // and calVAT 5.
                                    this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                            }
                            if (this.taxon == "On Discounted Value")
                            {
                                if (this.stax == "Extra")
                                {
                                    // Example: total 80, caldiscount 8 and vat 12 give calTaxAmt
                                    // 72 and calVAT 8.64.
                                    this.calTaxAmt = this.total - this.caldiscount;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                                if (this.stax == "Inclusive")
                                {
                                    this.gettt = this.total - this.caldiscount;
                                    // Example: total 128 and caldiscount 10 give gettt 118, and at
                                    // vat 18 calTaxAmt is 100.
                                    this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                            }
                            if (this.taxon == "On Tax")
                            {
                                if (this.taxon1 == "On Value")
                                {
                                    if (this.stax == "Extra")
                                    {
                                        this.calTaxAmt = this.total;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (this.stax == "Inclusive")
                                    {
                                        this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                        // As in the update path, calVAT here is worked from vat
                                        // and not from the two halves.
                                        this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    }
                                }
                                if (this.taxon1 == "On Discounted Value")
                                {
                                    if (this.stax == "Extra")
                                    {
                                        this.calTaxAmt = this.total - this.caldiscount;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (this.stax == "Inclusive")
                                    {
                                        this.gettt = this.total - this.caldiscount;
                                        this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        // The base absorbs the rounding of the halves. Example:
                                        // gettt 50, vat 5 split 2.5 and 2.5. The first pass gives
                                        // 47.619 and halves of 1.1905, rounded to 1.19 each, so
                                        // calTaxAmt becomes 50.00 - 2.38 = 47.62.
                                        this.calTaxAmt = Math.Round(this.gettt, 2, MidpointRounding.ToEven) - (Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven));
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    }
                                }
                            }
                        }
                        // value and subvalue1 are worked out as in the update path and left in the
                        // fields; no grid column receives either.
                        if (this.stax == "Inclusive")
                        {
                            this.value = (this.calTaxAmt + this.calVAT) + this.cessamt;
                            this.subvalue1 = this.value.ToString("0.00");
                        }
                        else
                        {
                            this.value = ((this.total - this.caldiscount) + this.calVAT) + this.cessamt;
                            this.subvalue1 = this.value.ToString("0.00");
                        }
                        Convert.ToDouble(this.subvalue1);
                        if (this.Structaxtype.Equals("T-Taxable"))
                        {
                            this.nontax = 0.0;
                        }
                        if (this.Structaxtype.Equals("N-NonTaxable"))
                        {
                            this.nontax = this.calTaxAmt;
                            this.calTaxAmt = 0.0;
                        }
                        // A blank row is added first and filled cell by cell below. If a write
                        // fails part way, the row stays in the grid with only the cells written so
                        // far.
                        this.dgvITEM.Rows.Add();
                        this.row = this.dgvITEM.Rows.Count - 1;
                        // Cells are filled with the same values, in the same order, as the TH_
                        // fields written in the bound-table path: column 1 is TH_SNO and so on
                        // through 21 as TH_TripTYPE.
                        this.dgvITEM[1, this.row].Value = rowno;
                        this.dgvITEM[2, this.row].Value = "";
                        // Particular is stored trimmed, the same form of the box text that the
                        // match test at the top compares against.
                        this.dgvITEM[3, this.row].Value = this.cmbPARTICULAR.Text.Trim();
                        this.dgvITEM[4, this.row].Value = this.txtMRP.Text.Trim();
                        this.dgvITEM[5, this.row].Value = this.txtPURCOST.Text.Trim();
                        this.dgvITEM[6, this.row].Value = this.txtQUANTITY.Text.Trim();
                        this.dgvITEM[7, this.row].Value = this.discper;
                        this.dgvITEM[8, this.row].Value = this.caldiscount;
                        this.dgvITEM[9, this.row].Value = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(this.nontax, 2, MidpointRounding.ToEven);
                        this.dgvITEM[10, this.row].Value = this.cmbTAX.Text.Trim();
                        this.dgvITEM[11, this.row].Value = this.vat;
                        this.dgvITEM[12, this.row].Value = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven);
                        this.dgvITEM[13, this.row].Value = Math.Round(this.nontax, 2, MidpointRounding.ToEven);
                        this.dgvITEM[14, this.row].Value = Math.Round(this.calVAT, 2, MidpointRounding.ToEven);
                        this.dgvITEM[15, this.row].Value = this.vat1;
                        this.dgvITEM[16, this.row].Value = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven);
                        this.dgvITEM[17, this.row].Value = this.vat2;
                        this.dgvITEM[18, this.row].Value = Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                        this.dgvITEM[19, this.row].Value = this.cessper;
                        this.dgvITEM[20, this.row].Value = Math.Round(this.cessamt, 2, MidpointRounding.ToEven);
                        // Column 21 takes particulartype so that the type test at the top can
                        // match this row on a later call.
                        this.dgvITEM[21, this.row].Value = this.particulartype;
                    }
                }
                else if (this.prowindex == -1)
                {
                    // In this mode a missing match is appended to the grid directly only when the
                    // grid has no data source. A bound grid gets its new line through the
                    // DataTable.
                    if (this.dgvITEM.DataSource == null)
                    {
                        if (this.dgvITEM.Rows.Count > 0)
                        {
                            // Same serial rule as before: the highest column 1 value plus one.
                            rowno = this.dgvITEM.Rows.Cast<DataGridViewRow>().Max<DataGridViewRow>(r => Convert.ToInt32(r.Cells[1].Value));
                            rowno++;
                        }
                        else
                        {
                            rowno = 1;
                        }
                        // Amount and quantity are completed the same way as in the other paths.
                        if (string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                        {
                            if (!(!string.IsNullOrEmpty(this.txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(this.txtPURCOST.Text.Trim())))
                            {
                                this.txtAMOUNT.Text = "0.00";
                            }
                            else
                            {
                                this.txtAMOUNT.Text = (Convert.ToDouble(this.txtQUANTITY.Text.Trim()) * Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                        }
                        else if (!string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                        {
                            this.txtQUANTITY.Text = (Convert.ToDouble(this.txtAMOUNT.Text.Trim()) / Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                        }
                        else
                        {
                            this.txtQUANTITY.Text = "0.00";
                        }
                        this.total = Convert.ToDouble(this.txtAMOUNT.Text.Trim());
                        this.gettt = 0.0;
                        this.calTaxAmt = 0.0;
                        this.nontax = 0.0;
                        this.calVAT = 0.0;
                        this.calVAT1 = 0.0;
                        this.calVAT2 = 0.0;
                        if (this.cumtype == "Percentage")
                        {
                            if (this.taxon == "On Value")
                            {
                                if (this.stax == "Extra")
                                {
                                    this.calTaxAmt = this.total;
                                    this.calVAT = (this.total * this.vat) / 100.0;
                                    this.cessamt = (this.total * this.cessper) / 100.0;
                                }
                                if (this.stax == "Inclusive")
                                {
                                    // Example: total 59, vat 18 and cessper 0 give calTaxAmt 50
                                    // and calVAT 9.
                                    this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                            }
                            if (this.taxon == "On Discounted Value")
                            {
                                if (this.stax == "Extra")
                                {
                                    // Example: total 1200, caldiscount 200 and vat 28 give
                                    // calTaxAmt 1000 and calVAT 280.
                                    this.calTaxAmt = this.total - this.caldiscount;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                                if (this.stax == "Inclusive")
                                {
                                    this.gettt = this.total - this.caldiscount;
                                    this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                            }
                            if (this.taxon == "On Tax")
                            {
                                if (this.taxon1 == "On Value")
                                {
                                    if (this.stax == "Extra")
                                    {
                                        this.calTaxAmt = this.total;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (this.stax == "Inclusive")
                                    {
                                        this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                        this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    }
                                }
                                if (this.taxon1 == "On Discounted Value")
                                {
                                    if (this.stax == "Extra")
                                    {
                                        this.calTaxAmt = this.total - this.caldiscount;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (this.stax == "Inclusive")
                                    {
                                        this.gettt = this.total - this.caldiscount;
                                        this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        // As in the other paths, the base is reset to the
                                        // discounted amount rounded to two places, minus the
                                        // rounded halves, so base and tax add back to it.
                                        this.calTaxAmt = Math.Round(this.gettt, 2, MidpointRounding.ToEven) - (Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven));
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    }
                                }
                            }
                        }
                        if (this.stax == "Inclusive")
                        {
                            this.value = (this.calTaxAmt + this.calVAT) + this.cessamt;
                            this.subvalue1 = this.value.ToString("0.00");
                        }
                        else
                        {
                            this.value = ((this.total - this.caldiscount) + this.calVAT) + this.cessamt;
                            this.subvalue1 = this.value.ToString("0.00");
                        }
                        Convert.ToDouble(this.subvalue1);
                        if (this.Structaxtype.Equals("T-Taxable"))
                        {
                            this.nontax = 0.0;
                        }
                        if (this.Structaxtype.Equals("N-NonTaxable"))
                        {
                            this.nontax = this.calTaxAmt;
                            this.calTaxAmt = 0.0;
                        }
                        // As in the other append path, the row is added blank and filled below.
                        this.dgvITEM.Rows.Add();
                        this.row = this.dgvITEM.Rows.Count - 1;
                        this.dgvITEM[1, this.row].Value = rowno;
                        this.dgvITEM[2, this.row].Value = "";
                        this.dgvITEM[3, this.row].Value = this.cmbPARTICULAR.Text.Trim();
                        this.dgvITEM[4, this.row].Value = this.txtMRP.Text.Trim();
                        this.dgvITEM[5, this.row].Value = this.txtPURCOST.Text.Trim();
                        this.dgvITEM[6, this.row].Value = this.txtQUANTITY.Text.Trim();
                        this.dgvITEM[7, this.row].Value = this.discper;
                        this.dgvITEM[8, this.row].Value = this.caldiscount;
                        this.dgvITEM[9, this.row].Value = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(this.nontax, 2, MidpointRounding.ToEven);
                        this.dgvITEM[10, this.row].Value = this.cmbTAX.Text.Trim();
                        this.dgvITEM[11, this.row].Value = this.vat;
                        this.dgvITEM[12, this.row].Value = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven);
                        this.dgvITEM[13, this.row].Value = Math.Round(this.nontax, 2, MidpointRounding.ToEven);
                        this.dgvITEM[14, this.row].Value = Math.Round(this.calVAT, 2, MidpointRounding.ToEven);
                        this.dgvITEM[15, this.row].Value = this.vat1;
                        this.dgvITEM[16, this.row].Value = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven);
                        this.dgvITEM[17, this.row].Value = this.vat2;
                        this.dgvITEM[18, this.row].Value = Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                        this.dgvITEM[19, this.row].Value = this.cessper;
                        this.dgvITEM[20, this.row].Value = Math.Round(this.cessamt, 2, MidpointRounding.ToEven);
                        this.dgvITEM[21, this.row].Value = this.particulartype;
                    }
                    else
                    {
                        // Even with a bound grid, the next serial is read from grid column 1, not
                        // from the DataTable.
                        if (this.dgvITEM.Rows.Count > 0)
                        {
                            rowno = this.dgvITEM.Rows.Cast<DataGridViewRow>().Max<DataGridViewRow>(r => Convert.ToInt32(r.Cells[1].Value));
                            rowno++;
                        }
                        else
                        {
                            rowno = 1;
                        }
                        if (string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                        {
                            if (!(!string.IsNullOrEmpty(this.txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(this.txtPURCOST.Text.Trim())))
                            {
                                this.txtAMOUNT.Text = "0.00";
                            }
                            else
                            {
                                this.txtAMOUNT.Text = (Convert.ToDouble(this.txtQUANTITY.Text.Trim()) * Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                            }
                        }
                        else if (!string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                        {
                            this.txtQUANTITY.Text = (Convert.ToDouble(this.txtAMOUNT.Text.Trim()) / Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                        }
                        else
                        {
                            this.txtQUANTITY.Text = "0.00";
                        }
                        this.total = Convert.ToDouble(this.txtAMOUNT.Text.Trim());
                        this.gettt = 0.0;
                        this.calTaxAmt = 0.0;
                        this.nontax = 0.0;
                        this.calVAT = 0.0;
                        this.calVAT1 = 0.0;
                        this.calVAT2 = 0.0;
                        if (this.cumtype == "Percentage")
                        {
                            if (this.taxon == "On Value")
                            {
                                if (this.stax == "Extra")
                                {
                                    this.calTaxAmt = this.total;
                                    this.calVAT = (this.total * this.vat) / 100.0;
                                    this.cessamt = (this.total * this.cessper) / 100.0;
                                }
                                if (this.stax == "Inclusive")
                                {
                                    // Example: total 1120, vat 12 and cessper 0 give calTaxAmt
                                    // 1000 and calVAT 120.
                                    this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                            }
                            if (this.taxon == "On Discounted Value")
                            {
                                if (this.stax == "Extra")
                                {
                                    this.calTaxAmt = this.total - this.caldiscount;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                                if (this.stax == "Inclusive")
                                {
                                    this.gettt = this.total - this.caldiscount;
                                    this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                            }
                            if (this.taxon == "On Tax")
                            {
                                if (this.taxon1 == "On Value")
                                {
                                    if (this.stax == "Extra")
                                    {
                                        this.calTaxAmt = this.total;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (this.stax == "Inclusive")
                                    {
                                        this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                        this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    }
                                }
                                if (this.taxon1 == "On Discounted Value")
                                {
                                    if (this.stax == "Extra")
                                    {
                                        // Example: total 210, caldiscount 10, and vat1 and vat2 of
                                        // 6 give calTaxAmt 200, halves of 12 each and calVAT 24.
                                        this.calTaxAmt = this.total - this.caldiscount;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                    }
                                    if (this.stax == "Inclusive")
                                    {
                                        this.gettt = this.total - this.caldiscount;
                                        this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                        this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                        this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                        this.calTaxAmt = Math.Round(this.gettt, 2, MidpointRounding.ToEven) - (Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven));
                                        this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                        this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    }
                                }
                            }
                        }
                        if (this.stax == "Inclusive")
                        {
                            this.value = (this.calTaxAmt + this.calVAT) + this.cessamt;
                            this.subvalue1 = this.value.ToString("0.00");
                        }
                        else
                        {
                            this.value = ((this.total - this.caldiscount) + this.calVAT) + this.cessamt;
                            this.subvalue1 = this.value.ToString("0.00");
                        }
                        Convert.ToDouble(this.subvalue1);
                        // The classification happens before the DataRow is filled, so TH_TAXAMT
                        // and TH_NONTAXAMT get the split values.
                        if (this.Structaxtype.Equals("T-Taxable"))
                        {
                            this.nontax = 0.0;
                        }
                        if (this.Structaxtype.Equals("N-NonTaxable"))
                        {
                            this.nontax = this.calTaxAmt;
                            this.calTaxAmt = 0.0;
                        }
                        // The data source must itself be a DataTable. Anything else makes the
                        // as-cast null and the next line throw, which the catch reports.
                        DataTable dataSource = this.dgvITEM.DataSource as DataTable;
                        // NewRow gives a detached row with the table's columns. It joins the table
                        // only at the Rows.Add below, so a failing assignment in between leaves
                        // the table unchanged.
                        DataRow row = dataSource.NewRow();
                        row["TH_SNO"] = rowno;
                        row["TH_VEHICLENO"] = "";
                        row["TH_PARTICULAR"] = this.cmbPARTICULAR.Text.Trim();
                        // Text from the boxes is assigned as typed. DataRow converts it to each
                        // column's type, and text that does not convert throws before the row is
                        // added.
                        row["TH_MRP"] = this.txtMRP.Text.Trim();
                        row["TH_RATE"] = this.txtPURCOST.Text.Trim();
                        row["TH_QUANTITY"] = this.txtQUANTITY.Text.Trim();
                        row["TH_DISCPER"] = this.discper;
                        row["TH_DISCAMT"] = this.caldiscount;
                        // TH_AMOUNT is the rounded base, whichever of TH_TAXAMT and TH_NONTAXAMT
                        // holds it.
                        row["TH_AMOUNT"] = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(this.nontax, 2, MidpointRounding.ToEven);
                        row["TH_TAXCODE"] = this.cmbTAX.Text.Trim();
                        row["TH_TAXPER"] = this.vat;
                        row["TH_TAXAMT"] = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven);
                        row["TH_NONTAXAMT"] = Math.Round(this.nontax, 2, MidpointRounding.ToEven);
                        row["TH_TAX"] = Math.Round(this.calVAT, 2, MidpointRounding.ToEven);
                        row["TH_SGSTPER"] = this.vat1;
                        row["TH_SGSTAMT"] = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven);
                        row["TH_CGSTPER"] = this.vat2;
                        row["TH_CGSTAMT"] = Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                        row["TH_CESSPER"] = this.cessper;
                        row["TH_CESSAMT"] = Math.Round(this.cessamt, 2, MidpointRounding.ToEven);
                        row["TH_TripTYPE"] = this.particulartype;
                        // Adding the row to the table is what shows it in the bound grid, with the
                        // serial taken from the grid above as its TH_SNO.
                        dataSource.Rows.Add(row);
                    }
                }
                else
                {
                    // With rbtnNEW unchecked and a match found, the computation is the same as in
                    // the first path, and then the matched row is overwritten in place.
                    if (string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                    {
                        if (!(!string.IsNullOrEmpty(this.txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(this.txtPURCOST.Text.Trim())))
                        {
                            this.txtAMOUNT.Text = "0.00";
                        }
                        else
                        {
                            this.txtAMOUNT.Text = (Convert.ToDouble(this.txtQUANTITY.Text.Trim()) * Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                        }
                    }
                    else if (!string.IsNullOrEmpty(this.txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(this.txtAMOUNT.Text.Trim()))
                    {
                        // Example: amount 7.5 and rate 2.5 give quantity "3.00".
                        this.txtQUANTITY.Text = (Convert.ToDouble(this.txtAMOUNT.Text.Trim()) / Convert.ToDouble(this.txtPURCOST.Text.Trim())).ToString("0.00");
                    }
                    else
                    {
                        this.txtQUANTITY.Text = "0.00";
                    }
                    this.total = Convert.ToDouble(this.txtAMOUNT.Text.Trim());
                    this.gettt = 0.0;
                    this.calTaxAmt = 0.0;
                    this.nontax = 0.0;
                    this.calVAT = 0.0;
                    this.calVAT1 = 0.0;
                    this.calVAT2 = 0.0;
                    if (this.cumtype == "Percentage")
                    {
                        if (this.taxon == "On Value")
                        {
                            if (this.stax == "Extra")
                            {
                                this.calTaxAmt = this.total;
                                this.calVAT = (this.total * this.vat) / 100.0;
                                this.cessamt = (this.total * this.cessper) / 100.0;
                            }
                            if (this.stax == "Inclusive")
                            {
                                this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                            }
                        }
                        if (this.taxon == "On Discounted Value")
                        {
                            if (this.stax == "Extra")
                            {
                                this.calTaxAmt = this.total - this.caldiscount;
                                this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                            }
                            if (this.stax == "Inclusive")
                            {
                                this.gettt = this.total - this.caldiscount;
                                this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                            }
                        }
                        if (this.taxon == "On Tax")
                        {
                            if (this.taxon1 == "On Value")
                            {
                                if (this.stax == "Extra")
                                {
                                    this.calTaxAmt = this.total;
                                    this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                    this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                }
                                if (this.stax == "Inclusive")
                                {
                                    this.calTaxAmt = (this.total / (100.0 + this.vat + this.cessper)) * 100.0;
                                    this.calVAT = (this.calTaxAmt * this.vat) / 100.0;
                                    this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                    this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                            }
                            if (this.taxon1 == "On Discounted Value")
                            {
                                if (this.stax == "Extra")
                                {
                                    this.calTaxAmt = this.total - this.caldiscount;
                                    this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                    this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                    this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                }
                                if (this.stax == "Inclusive")
                                {
                                    this.gettt = this.total - this.caldiscount;
                                    this.calTaxAmt = (this.gettt / (100.0 + this.vat + this.cessper)) * 100.0;
                                    this.calVAT1 = (this.calTaxAmt * this.vat1) / 100.0;
                                    this.calVAT2 = (this.calTaxAmt * this.vat2) / 100.0;
                                    this.calTaxAmt = Math.Round(this.gettt, 2, MidpointRounding.ToEven) - (Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven));
                                    this.calVAT = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven) + Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                                    this.cessamt = (this.calTaxAmt * this.cessper) / 100.0;
                                }
                            }
                        }
                    }
                    if (this.stax == "Inclusive")
                    {
                        this.value = (this.calTaxAmt + this.calVAT) + this.cessamt;
                        this.subvalue1 = this.value.ToString("0.00");
                    }
                    else
                    {
                        this.value = ((this.total - this.caldiscount) + this.calVAT) + this.cessamt;
                        this.subvalue1 = this.value.ToString("0.00");
                    }
                    Convert.ToDouble(this.subvalue1);
                    if (this.Structaxtype.Equals("T-Taxable"))
                    {
                        this.nontax = 0.0;
                    }
                    if (this.Structaxtype.Equals("N-NonTaxable"))
                    {
                        this.nontax = this.calTaxAmt;
                        this.calTaxAmt = 0.0;
                    }
                    // prowindex is the grid row index found by the scan at the top. No rows have
                    // been added or removed since, so it still points at the matched line.
                    this.dgvITEM[4, this.prowindex].Value = this.txtMRP.Text.Trim();
                    this.dgvITEM[5, this.prowindex].Value = this.txtPURCOST.Text.Trim();
                    this.dgvITEM[6, this.prowindex].Value = this.txtQUANTITY.Text.Trim();
                    this.dgvITEM[7, this.prowindex].Value = this.discper;
                    this.dgvITEM[8, this.prowindex].Value = this.caldiscount;
                    // Column 9 again holds the rounded base, whether it ended up taxable or
                    // non-taxable.
                    this.dgvITEM[9, this.prowindex].Value = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(this.nontax, 2, MidpointRounding.ToEven);
                    this.dgvITEM[10, this.prowindex].Value = this.cmbTAX.Text.Trim();
                    this.dgvITEM[11, this.prowindex].Value = this.vat;
                    this.dgvITEM[12, this.prowindex].Value = Math.Round(this.calTaxAmt, 2, MidpointRounding.ToEven);
                    this.dgvITEM[13, this.prowindex].Value = Math.Round(this.nontax, 2, MidpointRounding.ToEven);
                    this.dgvITEM[14, this.prowindex].Value = Math.Round(this.calVAT, 2, MidpointRounding.ToEven);
                    this.dgvITEM[15, this.prowindex].Value = this.vat1;
                    this.dgvITEM[16, this.prowindex].Value = Math.Round(this.calVAT1, 2, MidpointRounding.ToEven);
                    this.dgvITEM[17, this.prowindex].Value = this.vat2;
                    this.dgvITEM[18, this.prowindex].Value = Math.Round(this.calVAT2, 2, MidpointRounding.ToEven);
                    this.dgvITEM[19, this.prowindex].Value = this.cessper;
                    // This is the last write. value and subvalue1 stay only in the fields.
                    this.dgvITEM[20, this.prowindex].Value = Math.Round(this.cessamt, 2, MidpointRounding.ToEven);
                }
            }
            catch (Exception exception1)
            {
                // The message box shows the exception's message and the method returns normally,
                // with no rethrow. Work done before the throw is not undone.
                MessageBox.Show(exception1.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}

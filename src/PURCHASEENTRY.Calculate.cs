/*
 * Turns the item typed into the purchase-entry form into a priced line of the grid dgvITEM.
 * GETCALCULATE looks for a row with the same particular, MRP, rate and type. It fills whichever of
 * quantity or amount is blank, then splits the amount into taxable value, tax, two tax parts and
 * cess by the scheme held in form fields. It writes the figures over the matched row or into a new
 * numbered row, through the DataTable when the grid is bound. Intermediate figures are form
 * members, reset before each calculation and left holding the last line's numbers. Exceptions end
 * in a message box.
 */
#region USING Instances
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
#endregion


namespace ElviRel
{
    public partial class PURCHASEENTRY : Form
    {
        /// <summary>
        /// Reads the form's text boxes, cmbPARTICULAR, cmbTAX, rbtnNEW and the members discper,
        /// caldiscount, vat, vat1, vat2, cessper, cumtype, taxon, taxon1, stax, Structaxtype and
        /// particulartype, and returns nothing. It uses those values as it finds them, so they must
        /// already describe the current item when it is called. Its results are the grid row it
        /// writes, the quantity or amount box it may fill in, and the members total, calTaxAmt,
        /// nontax, calVAT, calVAT1, calVAT2, cessamt, value, subvalue1, prowindex and row that it
        /// overwrites.
        /// </summary>
        private void GETCALCULATE()
        {
            try
            {
                // Initialize the variables
                int rowno = 0;
                // -1 means no matching row, and both the New and Edit branches below test it. It
                // is a member, so after a normal return it still names the row that was updated,
                // or is -1 when a row was appended.
                prowindex = -1;

                //PRODUCT WISE GROUPING


                foreach (DataGridViewRow dr in dgvITEM.Rows)
                {
                    // A row matches only when all four tests hold: particular text, MRP, purchase
                    // rate and the type in column 21. The combo text is trimmed but the cell's
                    // formatted text is compared as it stands. The loop has no break, so when
                    // several rows match, prowindex ends on the last of them.
                    if (dr.Cells[3].FormattedValue.ToString().Equals(cmbPARTICULAR.Text.Trim()))
                    {

                        if (Convert.ToDouble(dr.Cells[4].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(txtMRP.Text.Trim()).ToString("0.00")))
                        {
                            // Purchase rate uses the same two-decimal text comparison as MRP. The
                            // type in column 21 must equal particulartype exactly, in a
                            // case-sensitive ordinal string comparison.
                            if (Convert.ToDouble(dr.Cells[5].FormattedValue).ToString("0.00").Equals(Convert.ToDouble(txtPURCOST.Text.Trim()).ToString("0.00")) && dr.Cells[21].FormattedValue.ToString().Equals(particulartype))
                            {
                                // Only the index is kept; the row is addressed again by this index
                                // when its cells are written.
                                prowindex = dr.Index;

                            }
                        }
                    }
                }



                // rbtnNEW chooses between New mode and the Edit-mode paths further down. In both
                // modes prowindex then decides between overwriting the matched row and appending a
                // new one.
                if (rbtnNEW.Checked) //NEW BUTTON
                {
                    // A row with the same particular, MRP, rate and type already exists, so its
                    // figures are recalculated and replaced in place instead of adding a duplicate
                    // line. The quantity written is the one in the form, not the old quantity plus
                    // the new one.
                    if (prowindex != -1) //ALREADY ADDED THIS ITEM
                    {
                        //QUANTITY AND AMOUNT DECIDE

                        if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {


                            // Amount blank: it is derived as quantity times rate, so quantity 4 at
                            // rate 12.5 writes 50.00 into txtAMOUNT. If quantity or rate is blank
                            // too, the amount becomes 0.00 instead of failing.
                            if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                            {
                                // The product is formatted to two decimals before it goes into the
                                // box. For example, 3 × 0.333 is shown as 1.00, and total below is
                                // parsed from that rounded text, not from the exact product.
                                txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");

                            }

                            else
                            {
                                // With no quantity or no rate the amount becomes 0.00, so total
                                // below is 0.
                                txtAMOUNT.Text = "0.00";

                            }

                        }

                        else if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {
                            // Amount given: quantity is derived as amount divided by rate, so 50
                            // at rate 12.5 writes 4.00. The first branch writes txtAMOUNT, so a
                            // second call without clearing that box lands here and recomputes
                            // quantity from the earlier amount, instead of the amount from the
                            // quantity.
                            txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                        }

                        else
                        {
                            // Amount given but rate blank: quantity is set to 0.00 and the amount
                            // is kept as typed, so the line still carries its amount.
                            txtQUANTITY.Text = "0.00";
                        }







                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        gettt = 0;
                        cessamt = 0;
                        calTaxAmt = 0;
                        nontax = 0;
                        calVAT = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;

                        // Tax and cess are worked out only for cumtype Percentage. Any other value
                        // leaves every tax member at zero from the resets, so value below is just
                        // total minus caldiscount, and calTaxAmt stays 0.
                        if (cumtype == "Percentage")
                        {

                            // On Value taxes the whole amount with the single rate vat;
                            // caldiscount does not reduce the taxable base here.
                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    // Extra: tax is added on top of the amount. Example: total
                                    // 1000, vat 18 and cessper 1 give calTaxAmt 1000, calVAT 180
                                    // and cessamt 10.
                                    calTaxAmt = total;

                                    calVAT = (total * vat) / 100;
                                    cessamt = (total * cessper) / 100;
                                }

                                // Inclusive: the amount already holds tax and cess, so the taxable
                                // part is backed out. Example: total 1190, vat 18 and cessper 1
                                // give 1190 / 119 * 100 = 1000, tax 180 and cess 10.
                                if (stax == "Inclusive")
                                {

                                    calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }

                            }
                            // On Discounted Value is the same single-rate scheme, with caldiscount
                            // taken off the base first.
                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    // Example: total 1000, caldiscount 100, vat 18 and cessper 1
                                    // give calTaxAmt 900, calVAT 162 and cessamt 9.
                                    calTaxAmt = total - caldiscount;

                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }

                                if (stax == "Inclusive")
                                {
                                    // gettt holds the discounted, tax-inclusive amount so that it
                                    // can be backed out. Example: total 1290, caldiscount 100, vat
                                    // 18 and cessper 1 give gettt 1190, calTaxAmt 1000, calVAT 180
                                    // and cessamt 10.
                                    gettt = total - caldiscount;
                                    calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }

                            }
                            // On Tax splits the tax into two parts at rates vat1 and vat2. taxon1
                            // then picks the base, either the full amount or the discounted one,
                            // as taxon does for the single-rate schemes. Any other taxon or taxon1
                            // text leaves all tax members at zero.
                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;

                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        // Both parts are taken from the same base, so with vat1
                                        // equal to vat2 they come out equal.
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        // calVAT is the sum of the two parts, each first rounded
                                        // to cents with banker's rounding, so it matches the two
                                        // part amounts later written to the row. Example: total
                                        // 1000.10 with vat1 and vat2 both 9 gives parts of about
                                        // 90.009, each rounded to 90.01, and calVAT 180.02.
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);

                                    }

                                    if (stax == "Inclusive")
                                    {

                                        // Inclusive backs out the base with the combined rate vat
                                        // plus cessper, as in the single-rate case. It then takes
                                        // calVAT from vat and the two parts from vat1 and vat2
                                        // separately. None of them is rounded here, so calVAT is
                                        // not built from the parts the way it is in the Extra
                                        // branch.
                                        calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat) / 100;

                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                }
                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        // Same as the Extra branch above, but on total minus
                                        // caldiscount. Example: total 1100, caldiscount 100, vat1
                                        // 9, vat2 9 and cessper 0 give calTaxAmt 1000, parts of 90
                                        // each and calVAT 180.
                                        calTaxAmt = total - caldiscount;

                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }

                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        // This backed-out base is only used to size the two parts;
                                        // the adjustment two lines down replaces it.
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        // The base is recomputed as the rounded gross minus the
                                        // rounded parts, so base plus tax adds up to gettt to the
                                        // cent. Example: gettt 1000, vat 18, vat1 and vat2 9 and
                                        // cessper 0 give a backed-out base of 847.4576…. Each
                                        // part, 76.2712…, rounds to 76.27, and the base becomes
                                        // 1000 − 152.54 = 847.46.
                                        calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        // Cess is taken after that adjustment, so it is a
                                        // percentage of the adjusted base rather than of the
                                        // backed-out one.
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                }

                            }

                        }



                        // value is the line's gross. For Inclusive it is rebuilt from base, tax
                        // and cess, which gives back the tax-inclusive amount: 1000 + 180 + 10 =
                        // 1190 in the On Value inclusive case. When cumtype is not Percentage all
                        // three are zero, so an Inclusive line's value is 0.
                        if (stax == "Inclusive")
                        {
                            value = calTaxAmt + calVAT + cessamt;
                            // subvalue1 keeps value as two-decimal text in a member, so it
                            // outlives the method. The Structaxtype step below runs afterwards and
                            // does not change it.
                            subvalue1 = value.ToString("0.00");

                        }
                        else
                        {
                            // Extra or any other stax: the discount comes off the amount, and tax
                            // and cess go on top. Example: total 1000, caldiscount 100, On Value
                            // with vat 18 and cessper 1 gives 1000 − 100 + 180 + 10 = 1090.
                            value = total - caldiscount + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }

                        double chckval = Convert.ToDouble(subvalue1);

                        // T-Taxable keeps the whole base in calTaxAmt; nontax is already 0 from
                        // the reset. Any Structaxtype other than these two exact strings ends the
                        // same way.
                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;

                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {

                            // N-NonTaxable moves the base into nontax and zeroes calTaxAmt, and
                            // leaves calVAT, the two parts and cessamt as computed. Example: a
                            // base of 1000 becomes nontax 1000 and calTaxAmt 0.
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }

                        // Columns 4 to 20 are overwritten. Columns 1 (the row number), 2, 3 and 21
                        // are left as they are; 3 and 21 already equal the form's values because
                        // they were part of the match.
                        dgvITEM[4, prowindex].Value = txtMRP.Text.Trim();
                        dgvITEM[5, prowindex].Value = txtPURCOST.Text.Trim();
                        // MRP, rate and quantity go in as the trimmed box text, not as numbers.
                        dgvITEM[6, prowindex].Value = txtQUANTITY.Text.Trim();
                        // discper and caldiscount are written as they stand in the members; this
                        // method does not compute them.
                        dgvITEM[7, prowindex].Value = discper;
                        dgvITEM[8, prowindex].Value = caldiscount;
                        // Column 9 is the rounded base plus the rounded non-taxable amount. The
                        // Structaxtype step leaves at least one of them at zero, so the column
                        // shows whichever base the line has: 1000 for the N-NonTaxable example
                        // above.
                        dgvITEM[9, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                        // The tax code is the combo text, and vat, the single combined rate, is
                        // stored next to it.
                        dgvITEM[10, prowindex].Value = cmbTAX.Text.Trim();
                        dgvITEM[11, prowindex].Value = vat;
                        // Stored amounts are rounded to two decimals with MidpointRounding.ToEven,
                        // so an exact half cent goes to the even digit: 0.125 is stored as 0.12,
                        // not 0.13.
                        dgvITEM[12, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvITEM[13, prowindex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvITEM[14, prowindex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);

                        // The rate and amount pairs in 15–16 and 17–18 are the two tax parts. For
                        // single-rate schemes their amounts stay at the reset value 0, while their
                        // rates are still written.
                        dgvITEM[15, prowindex].Value = vat1;
                        dgvITEM[16, prowindex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);

                        dgvITEM[17, prowindex].Value = vat2;
                        dgvITEM[18, prowindex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                        // The cess rate and the rounded cess amount close the row.
                        dgvITEM[19, prowindex].Value = cessper;
                        dgvITEM[20, prowindex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);

                    }


                    else //NOT ADDED OR USIN WITHOUT BATCH NUMBER
                    {

                        // A new line gets a number one higher than the largest in column 1, so
                        // gaps are not refilled: rows numbered 1, 2 and 5 give 6.
                        if (dgvITEM.Rows.Count > 0)
                        {
                            // Convert.ToInt32 turns a null cell into 0 but throws on text that is
                            // not an integer, which ends in the catch before anything is added.
                            rowno = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));

                            rowno = rowno + 1;
                        }


                        else
                        {
                            // An empty grid starts numbering at 1.
                            rowno = 1;
                        }

                        //QUANTITY AND AMOUNT DECIDE

                        if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {


                            // Same quantity-or-amount rule as the update path: a blank amount
                            // means quantity times rate, or 0.00 if either of those is blank.
                            if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                            {
                                txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");

                            }

                            else
                            {
                                txtAMOUNT.Text = "0.00";

                            }

                        }

                        else if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {
                            // Amount given: quantity becomes amount divided by rate; with no rate
                            // it becomes 0.00.
                            txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                        }

                        else
                        {
                            txtQUANTITY.Text = "0.00";
                        }

                        // From here to the Structaxtype step the calculation is the same as in the
                        // update path, so a change to the tax rules has to be made in each copy in
                        // this method.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        gettt = 0;
                        cessamt = 0;
                        calTaxAmt = 0;
                        nontax = 0;
                        calVAT = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;

                        // Only Percentage computes tax. Otherwise the new row's base, tax, part
                        // and cess amount columns are all 0.
                        if (cumtype == "Percentage")
                        {

                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;

                                    calVAT = (total * vat) / 100;
                                    cessamt = (total * cessper) / 100;
                                }

                                if (stax == "Inclusive")
                                {

                                    calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }

                            }
                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total - caldiscount;

                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }

                                if (stax == "Inclusive")
                                {
                                    gettt = total - caldiscount;
                                    calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }

                            }
                            // On Tax splits the tax into vat1 and vat2 parts, and taxon1 picks the
                            // full or discounted amount as the base.
                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;

                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);

                                    }

                                    if (stax == "Inclusive")
                                    {

                                        calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat) / 100;

                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                }
                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {

                                        calTaxAmt = total - caldiscount;

                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }

                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        // As in the update path, the base is reset to the rounded
                                        // gross less the rounded parts, so base and tax add back
                                        // to gettt to the cent before cess is taken.
                                        calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                }

                            }

                        }



                        // This is the gross value for the line, kept as text in subvalue1 before
                        // the taxable split below.
                        if (stax == "Inclusive")
                        {
                            value = calTaxAmt + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");

                        }
                        else
                        {
                            value = total - caldiscount + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }

                        double chckval = Convert.ToDouble(subvalue1);

                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;

                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {

                            // A non-taxable line carries its base in nontax, which lands in column
                            // 13 while column 12 gets 0.
                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }


                        // Rows.Add() appends an empty row, and row is set to Count − 1 to address
                        // it by index. row is a member, so it still holds that index after the
                        // method returns.
                        dgvITEM.Rows.Add();
                        row = dgvITEM.Rows.Count - 1;

                        // This is the number from the max step above.
                        dgvITEM[1, row].Value = rowno;
                        // Column 2 starts blank; the bound branch writes an empty TH_VEHICLENO at
                        // the same point.
                        dgvITEM[2, row].Value = "";
                        // The particular text goes in trimmed, and this is what the match loop
                        // compares the trimmed combo text against on the next call.
                        dgvITEM[3, row].Value = cmbPARTICULAR.Text.Trim();
                        dgvITEM[4, row].Value = txtMRP.Text.Trim();
                        dgvITEM[5, row].Value = txtPURCOST.Text.Trim();
                        dgvITEM[6, row].Value = txtQUANTITY.Text.Trim();
                        dgvITEM[7, row].Value = discper;
                        dgvITEM[8, row].Value = caldiscount;
                        // The values and their order are the same as in the update path. The bound
                        // branch further down writes this sequence to TH_AMOUNT, TH_TAXCODE,
                        // TH_TAXPER, TH_TAXAMT, TH_NONTAXAMT and TH_TAX.
                        dgvITEM[9, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);

                        dgvITEM[10, row].Value = cmbTAX.Text.Trim();
                        dgvITEM[11, row].Value = vat;


                        dgvITEM[12, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dgvITEM[13, row].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dgvITEM[14, row].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);

                        dgvITEM[15, row].Value = vat1;
                        dgvITEM[16, row].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);

                        dgvITEM[17, row].Value = vat2;
                        dgvITEM[18, row].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);

                        dgvITEM[19, row].Value = cessper;
                        dgvITEM[20, row].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);

                        // Column 21 gets particulartype, so a later call with the same particular,
                        // MRP, rate and type matches this row and updates it rather than adding
                        // another.
                        dgvITEM[21, row].Value = particulartype;
                    }



                }


                //EDIT BUTTON

                else if (prowindex == -1)//BATCHWISE
                {
                    //QUANTITY & AMOUNT CALCULATION

                    if (dgvITEM.DataSource == null)
                    {
                        if (prowindex == -1)
                        {
                            // Edit mode, unbound grid and no matching row: a new numbered row is
                            // added, as in New mode, from the largest number in column 1 plus one.
                            if (dgvITEM.Rows.Count > 0)
                            {
                                rowno = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));

                                rowno = rowno + 1;
                            }


                            else
                            {
                                rowno = 1;
                            }

                            //QUANTITY AND AMOUNT DECIDE

                            if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {


                                if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                                {
                                    // Quantity-or-amount rule as in New mode: quantity times rate
                                    // when the amount is blank.
                                    txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");

                                }

                                else
                                {
                                    txtAMOUNT.Text = "0.00";

                                }

                            }

                            else if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {
                                txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }

                            else
                            {
                                txtQUANTITY.Text = "0.00";
                            }

                            // From here to the cell writes the calculation is the same as in New
                            // mode.
                            total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                            gettt = 0;
                            cessamt = 0;
                            calTaxAmt = 0;
                            nontax = 0;
                            calVAT = 0;
                            calVAT1 = 0;
                            calVAT2 = 0;

                            if (cumtype == "Percentage")
                            {

                                if (taxon == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;

                                        calVAT = (total * vat) / 100;
                                        cessamt = (total * cessper) / 100;
                                    }

                                    if (stax == "Inclusive")
                                    {

                                        calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }

                                }
                                if (taxon == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total - caldiscount;

                                        calVAT = (calTaxAmt * vat) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }

                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }

                                }
                                if (taxon == "On Tax")
                                {
                                    if (taxon1 == "On Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total;

                                            calVAT1 = (calTaxAmt * vat1) / 100;
                                            calVAT2 = (calTaxAmt * vat2) / 100;
                                            cessamt = (calTaxAmt * cessper) / 100;
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);

                                        }

                                        if (stax == "Inclusive")
                                        {

                                            calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                            calVAT = (calTaxAmt * vat) / 100;

                                            calVAT1 = (calTaxAmt * vat1) / 100;
                                            calVAT2 = (calTaxAmt * vat2) / 100;
                                            cessamt = (calTaxAmt * cessper) / 100;
                                        }
                                    }
                                    if (taxon1 == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {

                                            calTaxAmt = total - caldiscount;

                                            calVAT1 = (calTaxAmt * vat1) / 100;
                                            calVAT2 = (calTaxAmt * vat2) / 100;
                                            cessamt = (calTaxAmt * cessper) / 100;
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        }

                                        if (stax == "Inclusive")
                                        {
                                            gettt = total - caldiscount;
                                            calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                            calVAT1 = (calTaxAmt * vat1) / 100;
                                            calVAT2 = (calTaxAmt * vat2) / 100;
                                            calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            cessamt = (calTaxAmt * cessper) / 100;
                                        }
                                    }

                                }

                            }



                            if (stax == "Inclusive")
                            {
                                value = calTaxAmt + calVAT + cessamt;
                                subvalue1 = value.ToString("0.00");

                            }
                            else
                            {
                                value = total - caldiscount + calVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }

                            double chckval = Convert.ToDouble(subvalue1);

                            if (Structaxtype.Equals("T-Taxable"))
                            {
                                nontax = 0;

                            }
                            if (Structaxtype.Equals("N-NonTaxable"))
                            {

                                nontax = calTaxAmt;
                                calTaxAmt = 0;
                            }
                            // The append and the cell layout are the same as in the New-mode
                            // append path.
                            dgvITEM.Rows.Add();
                            row = dgvITEM.Rows.Count - 1;

                            dgvITEM[1, row].Value = rowno;
                            dgvITEM[2, row].Value = "";
                            dgvITEM[3, row].Value = cmbPARTICULAR.Text.Trim();
                            dgvITEM[4, row].Value = txtMRP.Text.Trim();
                            dgvITEM[5, row].Value = txtPURCOST.Text.Trim();
                            dgvITEM[6, row].Value = txtQUANTITY.Text.Trim();
                            dgvITEM[7, row].Value = discper;
                            dgvITEM[8, row].Value = caldiscount;
                            dgvITEM[9, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);

                            dgvITEM[10, row].Value = cmbTAX.Text.Trim();
                            dgvITEM[11, row].Value = vat;


                            dgvITEM[12, row].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                            dgvITEM[13, row].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                            dgvITEM[14, row].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);

                            dgvITEM[15, row].Value = vat1;
                            dgvITEM[16, row].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);

                            dgvITEM[17, row].Value = vat2;
                            dgvITEM[18, row].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);

                            dgvITEM[19, row].Value = cessper;
                            dgvITEM[20, row].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);

                            // The type is stored so later calls can match this row.
                            dgvITEM[21, row].Value = particulartype;

                        }
                        else
                        {

                            if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {


                                if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                                {
                                    txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");

                                }

                                else
                                {
                                    txtAMOUNT.Text = "0.00";

                                }

                            }

                            else if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                            {
                                txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                            }

                            else
                            {
                                txtQUANTITY.Text = "0.00";
                            }

                            total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                            gettt = 0;
                            cessamt = 0;
                            calTaxAmt = 0;
                            nontax = 0;
                            calVAT = 0;
                            calVAT1 = 0;
                            calVAT2 = 0;

                            if (cumtype == "Percentage")
                            {

                                if (taxon == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;

                                        calVAT = (total * vat) / 100;
                                        cessamt = (total * cessper) / 100;
                                    }

                                    if (stax == "Inclusive")
                                    {

                                        calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }

                                }
                                if (taxon == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total - caldiscount;

                                        calVAT = (calTaxAmt * vat) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }

                                    if (stax == "Inclusive")
                                    {
                                        gettt = total - caldiscount;
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }

                                }
                                if (taxon == "On Tax")
                                {
                                    if (taxon1 == "On Value")
                                    {
                                        if (stax == "Extra")
                                        {
                                            calTaxAmt = total;

                                            calVAT1 = (calTaxAmt * vat1) / 100;
                                            calVAT2 = (calTaxAmt * vat2) / 100;
                                            cessamt = (calTaxAmt * cessper) / 100;
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);

                                        }

                                        if (stax == "Inclusive")
                                        {

                                            calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                            calVAT = (calTaxAmt * vat) / 100;

                                            calVAT1 = (calTaxAmt * vat1) / 100;
                                            calVAT2 = (calTaxAmt * vat2) / 100;
                                            cessamt = (calTaxAmt * cessper) / 100;
                                        }
                                    }
                                    if (taxon1 == "On Discounted Value")
                                    {
                                        if (stax == "Extra")
                                        {

                                            calTaxAmt = total - caldiscount;

                                            calVAT1 = (calTaxAmt * vat1) / 100;
                                            calVAT2 = (calTaxAmt * vat2) / 100;
                                            cessamt = (calTaxAmt * cessper) / 100;
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        }

                                        if (stax == "Inclusive")
                                        {
                                            gettt = total - caldiscount;
                                            calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                            calVAT1 = (calTaxAmt * vat1) / 100;
                                            calVAT2 = (calTaxAmt * vat2) / 100;
                                            calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                            calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                            cessamt = (calTaxAmt * cessper) / 100;
                                        }
                                    }

                                }

                            }



                            if (stax == "Inclusive")
                            {
                                value = calTaxAmt + calVAT + cessamt;
                                subvalue1 = value.ToString("0.00");

                            }
                            else
                            {
                                value = total - caldiscount + calVAT + cessamt;
                                subvalue1 = value.ToString("0.00");
                            }

                            double chckval = Convert.ToDouble(subvalue1);

                            if (Structaxtype.Equals("T-Taxable"))
                            {
                                nontax = 0;

                            }
                            if (Structaxtype.Equals("N-NonTaxable"))
                            {

                                nontax = calTaxAmt;
                                calTaxAmt = 0;
                            }

                            dgvITEM[4, prowindex].Value = txtMRP.Text.Trim();
                            dgvITEM[5, prowindex].Value = txtPURCOST.Text.Trim();
                            dgvITEM[6, prowindex].Value = txtQUANTITY.Text.Trim();
                            dgvITEM[7, prowindex].Value = discper;
                            dgvITEM[8, prowindex].Value = caldiscount;
                            dgvITEM[9, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                            dgvITEM[10, prowindex].Value = cmbTAX.Text.Trim();
                            dgvITEM[11, prowindex].Value = vat;
                            dgvITEM[12, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                            dgvITEM[13, prowindex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                            dgvITEM[14, prowindex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);

                            dgvITEM[15, prowindex].Value = vat1;
                            dgvITEM[16, prowindex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);

                            dgvITEM[17, prowindex].Value = vat2;
                            dgvITEM[18, prowindex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                            dgvITEM[19, prowindex].Value = cessper;
                            dgvITEM[20, prowindex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);

                        }

                    }







                    else//BOUND GRID
                    {

                        // Bound grid with no match: the number still comes from column 1 of the
                        // grid's rows, but the row is added to the DataTable instead of to the
                        // grid.
                        if (dgvITEM.Rows.Count > 0)
                        {
                            rowno = dgvITEM.Rows.Cast<DataGridViewRow>().Max(r => Convert.ToInt32(r.Cells[1].Value));

                            rowno = rowno + 1;
                        }


                        else
                        {
                            rowno = 1;
                        }

                        //QUANTITY AND AMOUNT DECIDE

                        if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {


                            if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                            {
                                txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");

                            }

                            else
                            {
                                txtAMOUNT.Text = "0.00";

                            }

                        }

                        else if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                        {
                            txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                        }

                        else
                        {
                            txtQUANTITY.Text = "0.00";
                        }

                        // Same calculation as in the unbound paths, starting from the amount box.
                        total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                        gettt = 0;
                        cessamt = 0;
                        calTaxAmt = 0;
                        nontax = 0;
                        calVAT = 0;
                        calVAT1 = 0;
                        calVAT2 = 0;

                        if (cumtype == "Percentage")
                        {

                            if (taxon == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;

                                    calVAT = (total * vat) / 100;
                                    cessamt = (total * cessper) / 100;
                                }

                                if (stax == "Inclusive")
                                {

                                    calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }

                            }
                            if (taxon == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total - caldiscount;

                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }

                                if (stax == "Inclusive")
                                {
                                    gettt = total - caldiscount;
                                    calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }

                            }
                            if (taxon == "On Tax")
                            {
                                if (taxon1 == "On Value")
                                {
                                    if (stax == "Extra")
                                    {
                                        calTaxAmt = total;

                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);

                                    }

                                    if (stax == "Inclusive")
                                    {

                                        calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                        calVAT = (calTaxAmt * vat) / 100;

                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                }
                                if (taxon1 == "On Discounted Value")
                                {
                                    if (stax == "Extra")
                                    {

                                        calTaxAmt = total - caldiscount;

                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        cessamt = (calTaxAmt * cessper) / 100;
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    }

                                    if (stax == "Inclusive")
                                    {
                                        // gettt is the discounted gross that the adjustment below
                                        // balances against.
                                        gettt = total - caldiscount;
                                        calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                        calVAT1 = (calTaxAmt * vat1) / 100;
                                        calVAT2 = (calTaxAmt * vat2) / 100;
                                        // Base equals rounded gross less rounded parts, so base
                                        // plus tax matches gettt to the cent before cess is taken.
                                        calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                        calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                        cessamt = (calTaxAmt * cessper) / 100;
                                    }
                                }

                            }

                        }



                        if (stax == "Inclusive")
                        {
                            value = calTaxAmt + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");

                        }
                        else
                        {
                            value = total - caldiscount + calVAT + cessamt;
                            subvalue1 = value.ToString("0.00");
                        }

                        double chckval = Convert.ToDouble(subvalue1);

                        if (Structaxtype.Equals("T-Taxable"))
                        {
                            nontax = 0;

                        }
                        if (Structaxtype.Equals("N-NonTaxable"))
                        {

                            nontax = calTaxAmt;
                            calTaxAmt = 0;
                        }


                        // The grid's DataSource is cast with as, so this path needs a DataTable.
                        // Any other source gives null, and NewRow throws into the catch.
                        DataTable dt = dgvITEM.DataSource as DataTable;
                        // NewRow builds a detached row with the table's columns; nothing shows in
                        // the grid until dt.Rows.Add below.
                        DataRow dr = dt.NewRow();

                        // Columns are set by name, so the DataTable needs each of these TH_
                        // columns, or the indexer throws an ArgumentException into the catch.
                        dr["TH_SNO"] = rowno;
                        dr["TH_VEHICLENO"] = "";
                        dr["TH_PARTICULAR"] = cmbPARTICULAR.Text.Trim();
                        // MRP, rate and quantity are assigned as trimmed text, as in the unbound
                        // grid.
                        dr["TH_MRP"] = txtMRP.Text.Trim();
                        dr["TH_RATE"] = txtPURCOST.Text.Trim();
                        dr["TH_QUANTITY"] = txtQUANTITY.Text.Trim();
                        dr["TH_DISCPER"] = discper;
                        dr["TH_DISCAMT"] = caldiscount;
                        // TH_AMOUNT gets the rounded base plus the rounded non-taxable amount, the
                        // same figure as column 9 in the unbound paths.
                        dr["TH_AMOUNT"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);

                        dr["TH_TAXCODE"] = cmbTAX.Text.Trim();
                        dr["TH_TAXPER"] = vat;


                        dr["TH_TAXAMT"] = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                        dr["TH_NONTAXAMT"] = Math.Round(nontax, 2, MidpointRounding.ToEven);
                        dr["TH_TAX"] = Math.Round(calVAT, 2, MidpointRounding.ToEven);

                        // vat1 and its amount go to the SGST columns, and vat2 and its amount to
                        // the CGST columns.
                        dr["TH_SGSTPER"] = vat1;
                        dr["TH_SGSTAMT"] = Math.Round(calVAT1, 2, MidpointRounding.ToEven);

                        dr["TH_CGSTPER"] = vat2;
                        dr["TH_CGSTAMT"] = Math.Round(calVAT2, 2, MidpointRounding.ToEven);

                        dr["TH_CESSPER"] = cessper;
                        dr["TH_CESSAMT"] = Math.Round(cessamt, 2, MidpointRounding.ToEven);

                        // TH_TripTYPE receives particulartype, the same value the unbound paths
                        // put in column 21.
                        dr["TH_TripTYPE"] = particulartype;
                        // Adding the row to dt is what makes it appear in the bound grid. Until
                        // this line the table is unchanged, so a throw above adds nothing.
                        dt.Rows.Add(dr);

                    }




                }

                else
                {
                    // Edit mode with a matching row: the figures are recalculated and written over
                    // that row, as in the New-mode update path. A blank amount becomes quantity
                    // times rate, or 0.00.
                    if (string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                    {


                        if (!string.IsNullOrEmpty(txtQUANTITY.Text.Trim()) && !string.IsNullOrEmpty(txtPURCOST.Text.Trim()))
                        {
                            txtAMOUNT.Text = (Convert.ToDouble(txtQUANTITY.Text.Trim()) * Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");

                        }

                        else
                        {
                            txtAMOUNT.Text = "0.00";

                        }

                    }

                    else if (!string.IsNullOrEmpty(txtPURCOST.Text.Trim()) && !string.IsNullOrEmpty(txtAMOUNT.Text.Trim()))
                    {
                        // Amount given: quantity is amount divided by rate; no rate gives quantity
                        // 0.00.
                        txtQUANTITY.Text = (Convert.ToDouble(txtAMOUNT.Text.Trim()) / Convert.ToDouble(txtPURCOST.Text.Trim())).ToString("0.00");
                    }

                    else
                    {
                        txtQUANTITY.Text = "0.00";
                    }

                    // total comes from txtAMOUNT as it stands after the step above. The members
                    // below are zeroed so that nothing from the previous item carries into schemes
                    // that set only some of them.
                    total = Convert.ToDouble(txtAMOUNT.Text.Trim());
                    gettt = 0;
                    cessamt = 0;
                    calTaxAmt = 0;
                    nontax = 0;
                    calVAT = 0;
                    calVAT1 = 0;
                    calVAT2 = 0;

                    // These are the same Percentage-only tax rules as in the other paths of this
                    // method.
                    if (cumtype == "Percentage")
                    {

                        if (taxon == "On Value")
                        {
                            if (stax == "Extra")
                            {
                                calTaxAmt = total;

                                calVAT = (total * vat) / 100;
                                cessamt = (total * cessper) / 100;
                            }

                            if (stax == "Inclusive")
                            {

                                calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                calVAT = (calTaxAmt * vat) / 100;
                                cessamt = (calTaxAmt * cessper) / 100;
                            }

                        }
                        if (taxon == "On Discounted Value")
                        {
                            if (stax == "Extra")
                            {
                                calTaxAmt = total - caldiscount;

                                calVAT = (calTaxAmt * vat) / 100;
                                cessamt = (calTaxAmt * cessper) / 100;
                            }

                            if (stax == "Inclusive")
                            {
                                gettt = total - caldiscount;
                                calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                calVAT = (calTaxAmt * vat) / 100;
                                cessamt = (calTaxAmt * cessper) / 100;
                            }

                        }
                        if (taxon == "On Tax")
                        {
                            if (taxon1 == "On Value")
                            {
                                if (stax == "Extra")
                                {
                                    calTaxAmt = total;

                                    calVAT1 = (calTaxAmt * vat1) / 100;
                                    calVAT2 = (calTaxAmt * vat2) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);

                                }

                                if (stax == "Inclusive")
                                {

                                    calTaxAmt = (total / (100 + vat + cessper)) * 100;
                                    calVAT = (calTaxAmt * vat) / 100;

                                    calVAT1 = (calTaxAmt * vat1) / 100;
                                    calVAT2 = (calTaxAmt * vat2) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }
                            if (taxon1 == "On Discounted Value")
                            {
                                if (stax == "Extra")
                                {

                                    calTaxAmt = total - caldiscount;

                                    calVAT1 = (calTaxAmt * vat1) / 100;
                                    calVAT2 = (calTaxAmt * vat2) / 100;
                                    cessamt = (calTaxAmt * cessper) / 100;
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                }

                                if (stax == "Inclusive")
                                {
                                    gettt = total - caldiscount;
                                    calTaxAmt = (gettt / (100 + vat + cessper)) * 100;
                                    calVAT1 = (calTaxAmt * vat1) / 100;
                                    calVAT2 = (calTaxAmt * vat2) / 100;
                                    // The base is recomputed from the rounded gross and the
                                    // rounded parts, so base plus tax equals gettt to the cent,
                                    // and cess follows from that base.
                                    calTaxAmt = Math.Round(gettt, 2, MidpointRounding.ToEven) - (Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven));
                                    calVAT = Math.Round(calVAT1, 2, MidpointRounding.ToEven) + Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                                    cessamt = (calTaxAmt * cessper) / 100;
                                }
                            }

                        }

                    }



                    // Gross line value: Inclusive rebuilds it from base, tax and cess, while Extra
                    // adds tax and cess to the discounted amount.
                    if (stax == "Inclusive")
                    {
                        value = calTaxAmt + calVAT + cessamt;
                        subvalue1 = value.ToString("0.00");

                    }
                    else
                    {
                        value = total - caldiscount + calVAT + cessamt;
                        subvalue1 = value.ToString("0.00");
                    }

                    double chckval = Convert.ToDouble(subvalue1);

                    if (Structaxtype.Equals("T-Taxable"))
                    {
                        nontax = 0;

                    }
                    // A non-taxable line moves its base to nontax after value has already been
                    // taken.
                    if (Structaxtype.Equals("N-NonTaxable"))
                    {

                        nontax = calTaxAmt;
                        calTaxAmt = 0;
                    }
                    // Overwrites columns 4 to 20 of the matched row in place; the row number,
                    // column 2, the particular and the type are kept.
                    dgvITEM[4, prowindex].Value = txtMRP.Text.Trim();
                    dgvITEM[5, prowindex].Value = txtPURCOST.Text.Trim();
                    dgvITEM[6, prowindex].Value = txtQUANTITY.Text.Trim();
                    dgvITEM[7, prowindex].Value = discper;
                    dgvITEM[8, prowindex].Value = caldiscount;
                    dgvITEM[9, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven) + Math.Round(nontax, 2, MidpointRounding.ToEven);
                    dgvITEM[10, prowindex].Value = cmbTAX.Text.Trim();
                    dgvITEM[11, prowindex].Value = vat;
                    dgvITEM[12, prowindex].Value = Math.Round(calTaxAmt, 2, MidpointRounding.ToEven);
                    dgvITEM[13, prowindex].Value = Math.Round(nontax, 2, MidpointRounding.ToEven);
                    dgvITEM[14, prowindex].Value = Math.Round(calVAT, 2, MidpointRounding.ToEven);

                    dgvITEM[15, prowindex].Value = vat1;
                    dgvITEM[16, prowindex].Value = Math.Round(calVAT1, 2, MidpointRounding.ToEven);

                    dgvITEM[17, prowindex].Value = vat2;
                    dgvITEM[18, prowindex].Value = Math.Round(calVAT2, 2, MidpointRounding.ToEven);
                    dgvITEM[19, prowindex].Value = cessper;
                    dgvITEM[20, prowindex].Value = Math.Round(cessamt, 2, MidpointRounding.ToEven);
                }
            }

            catch (Exception ex)
            {
                // Any failure in the method ends here, with the exception's message in an error
                // box. The method then returns normally, and the members, boxes and grid stay as
                // they were at the throw.
                MessageBox.Show(ex.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

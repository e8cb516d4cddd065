/*
 * Charges card and utility costs to the current player and keeps the per-player table up to date.
 * Most player helpers find their row of var__player1_player by parsing var__player1_playnum with
 * cul, and use row 0 when it is empty. Numbers are held as strings that are parsed, changed and
 * written back. When a charge is larger than the player's money, the shortfall path bankrupts the
 * player, hands off to __pacmate_mortgage, or sets var__board_stop and pumps Application.DoEvents
 * until the Properties form clears it. The utility screen runs through gotfocus, roll, payout and
 * close, and string flags such as var__utilities_show and var__utilities_dnclose carry state
 * between these handlers.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Telnorel
{
    public partial class b4p
    {
        /// <summary>
        /// Bills the current player for every building on squares they own and adds the bill to
        /// var__board_center. Each owned square with a column 11 value below 5 adds that value to
        /// the house total. A value of exactly 5 counts as one hotel instead. The bill is houses ×
        /// 40 plus hotels × 115. Example: three houses on one square and 5 on another give 3 × 40 +
        /// 1 × 115 = 235. The method always returns an empty string, including on error.
        /// </summary>
        private string __cards_repairassessment()
        {
            string playercolor = "";
            string houses = "";
            string totalhouses = "";
            string totalhotels = "";
            string playernum = "";
            string curplayer = "";
            string curpropcolor = "";
            string money = "";
            string numofhouses = "";
            string numofhotels = "";
            string totalpayout = "";

            try
            {
                // Ownership is matched on the player's column 0 value, the same value that
                // __utilities_unowned writes into property column 1 when a square is bought.
                playercolor = var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 0] == null ? "" : var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 0];
                houses = playercolor;
                totalhouses = "0";
                totalhotels = "0";
                playernum = "0";
                // Walks squares 0 through 39 of var__main_properties; the counter is kept as a
                // string and parsed again on each pass.
                for (; (string.IsNullOrEmpty(playernum) ? 0d : double.Parse(playernum, cul)) <= 39d; playernum = ((string.IsNullOrEmpty(playernum) ? 0d : double.Parse(playernum, cul)) + 1d).ToString(cul))
                {
                    curplayer = var__main_properties[(int)(string.IsNullOrEmpty(playernum) ? 0d : double.Parse(playernum, cul)), 1] == null ? "" : var__main_properties[(int)(string.IsNullOrEmpty(playernum) ? 0d : double.Parse(playernum, cul)), 1];
                    if (CompareEqual(curplayer, playercolor))
                    {
                        curpropcolor = var__main_properties[(int)(string.IsNullOrEmpty(playernum) ? 0d : double.Parse(playernum, cul)), 11] == null ? "" : var__main_properties[(int)(string.IsNullOrEmpty(playernum) ? 0d : double.Parse(playernum, cul)), 11];
                        // A building value of exactly 5 is tallied as a hotel; the house total is
                        // left as it is here, because it adds 0.
                        if (LCompareEqual(curpropcolor, "5"))
                        {
                            totalhouses = ((string.IsNullOrEmpty(totalhouses) ? 0d : double.Parse(totalhouses, cul)) + 0d).ToString(cul);
                            totalhotels = ((string.IsNullOrEmpty(totalhotels) ? 0d : double.Parse(totalhotels, cul)) + 1d).ToString(cul);
                        }
                        numofhouses = var__main_properties[(int)(string.IsNullOrEmpty(playernum) ? 0d : double.Parse(playernum, cul)), 11] == null ? "" : var__main_properties[(int)(string.IsNullOrEmpty(playernum) ? 0d : double.Parse(playernum, cul)), 11];
                        // Only values under 5 add their count as houses, so a square at 5 is not
                        // also counted as five houses. An empty or null column 11 adds 0.
                        if ((string.IsNullOrEmpty(numofhouses) ? 0d : double.Parse(numofhouses, cul)) < 5d)
                        {
                            totalhouses = ((string.IsNullOrEmpty(totalhouses) ? 0d : double.Parse(totalhouses, cul)) + (var__main_properties[(int)(string.IsNullOrEmpty(playernum) ? 0d : double.Parse(playernum, cul)), 11] == null ? 0d : double.Parse(var__main_properties[(int)(string.IsNullOrEmpty(playernum) ? 0d : double.Parse(playernum, cul)), 11] == "" ? "0" : var__main_properties[(int)(string.IsNullOrEmpty(playernum) ? 0d : double.Parse(playernum, cul)), 11], cul))).ToString(cul);
                        }
                    }
                }
                totalpayout = ((string.IsNullOrEmpty(totalhouses) ? 0d : double.Parse(totalhouses, cul)) * 40d + (string.IsNullOrEmpty(totalhotels) ? 0d : double.Parse(totalhotels, cul)) * 115d).ToString(cul);
                // With no buildings, there is no charge, no sound and no change to the center pot,
                // because the method returns before any deduction.
                if (LCompareEqual(totalpayout, "0"))
                {
                    return "";
                }
                // When the charge exceeds the player's money (column 14), the shortfall screen is
                // shown first, and the deduction waits until its stop flag is cleared.
                if ((string.IsNullOrEmpty(totalpayout) ? 0d : double.Parse(totalpayout, cul)) > (var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14] == null ? 0d : double.Parse(var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14] == "" ? "0" : var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14], cul)))
                {
                    // Depending on var__board_pm and column 19, the shortfall handling may set
                    // var__board_stop, which the loop below then waits on.
                    __cards_outofmoney(totalpayout);
                }
                // Application.DoEvents keeps the window handling input while this loop blocks. If
                // the shortfall path never set the flag, the loop ends at once.
                while (LCompareEqual(var__board_stop, "1"))
                {
                    Application.DoEvents();
                }
                // __player1_decreasemoney floors the player's money at zero.
                __player1_decreasemoney(totalpayout);
                // var__board_center is credited with the full bill, and an empty center is read as
                // 0.
                var__board_center = ((string.IsNullOrEmpty(var__board_center) ? 0d : double.Parse(var__board_center, cul)) + (string.IsNullOrEmpty(totalpayout) ? 0d : double.Parse(totalpayout, cul))).ToString(cul);
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_cards_repairassessment");
                return "";
            }
        }

        // shuffles a stack
        private string __cards_shufflestack1()
        {
            // Refills __cards_chancestack with the numbers 1 to 15 in random order by drawing from
            // __cards_arraylist1 without putting draws back.
            string count = "";
            string decision = "";
            string sVal = "";

            try
            {
                count = "1";
                double d1 = 15d;
                // Appends the strings "1" through "15". count is set after d2 is incremented, so
                // each pass adds the value d2 held when the pass began.
                for (double d2 = (count == "" ? 0d : double.Parse(count, cul)); d2 <= d1; d2 = d2 + 1d, count = d2.ToString(cul)) 
                    __cards_arraylist1.Add(count);
                count = "1";
                double d3 = 15d;
                // Runs fifteen draws. Each picks a random index below the list's current size,
                // pushes that entry and removes it, so one fill never pushes the same entry twice.
                for (double d4 = (count == "" ? 0d : double.Parse(count, cul)); d4 <= d3; count = d4.ToString(cul))
                {
                    decision = __cards_arraylist1.Count.ToString(cul);
                    // rnd.Next leaves out its upper bound, so the index runs from 0 to Count − 1.
                    // With 15 entries left it is 0–14; with one left it is 0.
                    sVal = rnd.Next(0, (int)(string.IsNullOrEmpty(decision) ? 0d : double.Parse(decision, cul))).ToString(cul);
                    // Each pick is pushed as it is drawn, so the last number drawn ends up on top
                    // of the stack.
                    __cards_chancestack.Push(__cards_arraylist1[(int)(string.IsNullOrEmpty(sVal) ? 0d : double.Parse(sVal, cul))].ToString());
                    __cards_arraylist1.RemoveAt((int)(string.IsNullOrEmpty(sVal) ? 0d : double.Parse(sVal, cul)));
                    d4 = d4 + 1d;
                }
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_cards_shufflestack1");
                return "";
            }
        }

        // shuffles the second stack
        private string __cards_shufflestack2()
        {
            // Uses the same draw as __cards_shufflestack1, but with the numbers 1 to 16, filling
            // __cards_cheststack from __cards_arraylist2.
            string count = "";
            string decision = "";
            string sVal = "";

            try
            {
                count = "1";
                double d1 = 16d;
                for (double d2 = (count == "" ? 0d : double.Parse(count, cul)); d2 <= d1; d2 = d2 + 1d, count = d2.ToString(cul))
                    __cards_arraylist2.Add(count);
                count = "1";
                double d3 = 16d;
                // Sixteen draws, one for each of the sixteen entries added above.
                for (double d4 = (count == "" ? 0d : double.Parse(count, cul)); d4 <= d3; count = d4.ToString(cul))
                {
                    decision = __cards_arraylist2.Count.ToString(cul);
                    sVal = rnd.Next(0, (int)(string.IsNullOrEmpty(decision) ? 0d : double.Parse(decision, cul))).ToString(cul);
                    __cards_cheststack.Push(__cards_arraylist2[(int)(string.IsNullOrEmpty(sVal) ? 0d : double.Parse(sVal, cul))].ToString());
                    __cards_arraylist2.RemoveAt((int)(string.IsNullOrEmpty(sVal) ? 0d : double.Parse(sVal, cul)));
                    d4 = d4 + 1d;
                }
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_cards_shufflestack2");
                return "";
            }
        }

        // calls the out of money screen
        private string __cards_outofmoney(string var__cards_a)
        {
            // Reports how far the current player falls short of var__cards_a and routes the
            // shortfall. When var__board_pm is not "1", column 19 decides between the Properties
            // form and __player1_bankrupt2. When var__board_pm is "1", the amount goes to
            // __pacmate_mortgage.
            string needed = "";
            string playermoney = "";
            string playerisbankrupt = "";

            try
            {
                // needed is the charge minus the player's money; a charge of 235 against 100 gives
                // "135". __cards_repairassessment calls this only when the charge is above the
                // money, so needed is positive there.
                needed = ((string.IsNullOrEmpty(var__cards_a) ? 0d : double.Parse(var__cards_a, cul)) - (var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14] == null ? 0d : double.Parse(var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14] == "" ? "0" : var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14], cul))).ToString(cul);
                MessageBox.Show("You do not have enough money, so you must mortgage or sell something. You need" + needed + "more dollars to pay your debt.", "Not enough Money", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                // The negated comparison is turned into text and compared with "true", so this
                // branch runs exactly when var__board_pm does not compare equal to "1".
                if ((!LCompareEqual(var__board_pm, "1")).ToString(cul).ToLower(cul).ToString() == "true")
                {
                    playerisbankrupt = var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 19] == null ? "" : var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 19];
                    if (LCompareEqual(playerisbankrupt, "1"))
                    {
                        // The board's stop flag holds the card while the shortfall is handled;
                        // the Properties form's Close clears it again.
                        var__board_stop = "1";
                        __propertyform_form1.show();
                        // Mode "1" is what this path passes to the Properties form through
                        // var__propertyform_form; the utility-rent shortfall passes "3".
                        var__propertyform_form = "1";
                        __propertyform_propertylist();
                        // The list is filled by __propertyform_propertylist before its first entry
                        // is selected and focused.
                        __propertyform_listbox1.SelectedIndex = 0;
                        __propertyform_listbox1.Focus();
                    }
                    else
                    {
                        __player1_bankrupt2();
                    }
                }
                else
                {
                    __pacmate_mortgage(needed);
                }
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_cards_outofmoney");
                return "";
            }
        }

        /// <summary>
        /// Adds one to column 18 of the current player's row, reading a null or empty cell as 0, so
        /// the first call stores "1".
        /// </summary>
        private string __cards_getout()
        {
            string playervar = "";

            try
            {
                var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 18] = ((var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 18] == null ? 0d : double.Parse(var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 18] == "" ? "0" : var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 18], cul)) + 1d).ToString(cul);
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_cards_getout");
                return "";
            }
        }

        // offers to buy a utility that nobody owns yet
        private string __utilities_unowned()
        {
            // Acts only when the square at __player1_getlocation() has no owner in column 1.
            // Otherwise it does nothing and leaves the Roll and Close controls as they were.
            string unowned = "";
            string mbr = "";
            string title = "";
            string playervar = "";
            string playervar2 = "";
            string subtot = "";
            string subtot2 = "";
            string playervar3 = "";

            try
            {
                // The location is parsed with cul on each access and used as the row index into
                // var__main_properties.
                unowned = var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 1] == null ? "" : var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 1];
                if (LCompareEqual(unowned, ""))
                {
                    // Roll is hidden and disabled while the square has no owner; only Close is
                    // shown further down.
                    __utilities_roll.Enabled = bool.Parse("false".ToLower(cul));
                    __utilities_roll.Visible = bool.Parse("false".ToLower(cul));
                    title = var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 0] == null ? "" : var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 0];
                    // MessageBox.Show returns a DialogResult, and cast to int Yes is 6, so only a
                    // Yes answer leads to a purchase.
                    mbr = ((int)MessageBox.Show("The " + title + "is currently unowned. Would you like to buy it?", "Unowned", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                    if (LCompareEqual(mbr, "6"))
                    {
                        playervar = var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14] == null ? "" : var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14];
                        playervar2 = var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 10] == null ? "" : var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 10];
                        // Money must be strictly greater than the price in column 10. A player
                        // with 150 facing a price of 150 gets the not-enough-money message.
                        if ((string.IsNullOrEmpty(playervar) ? 0d : double.Parse(playervar, cul)) > (string.IsNullOrEmpty(playervar2) ? 0d : double.Parse(playervar2, cul)))
                        {
                            playervar3 = var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 10] == null ? "" : var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 10];
                            __player1_decreasemoney(playervar3);
                            // The purchase is recorded by writing the buyer's column 0 value into
                            // column 1, the same value __utilities_payout later matches to find
                            // the owner.
                            var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 1] = var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 0] == null ? "" : var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 0];
                        }
                        else
                        {
                            MessageBox.Show("You do not currently have enough money", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            __utilities_close.Enabled = bool.Parse("true".ToLower(cul));
                            __utilities_close.Visible = bool.Parse("true".ToLower(cul));
                        }
                    }
                    // Close is shown on every path after the prompt, whether the player bought,
                    // could not afford, or said No.
                    __utilities_close.Enabled = bool.Parse("true".ToLower(cul));
                    __utilities_close.Visible = bool.Parse("true".ToLower(cul));
                }
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_utilities_unowned");
                return "";
            }
        }

        // if the user presses Roll on the Utilities form this subroutine makes sure the subsequent rent is distributed
        private string __utilities_roll_click()
        {
            // Rolls two dice and works out the rent. It then pays the rent through
            // __utilities_payout or, when the player is short, sends them to bankruptcy or the
            // Properties form. Roll is hidden and disabled and Close is shown before anything
            // else.
            string multiplier = "";
            string ded = "";
            string payout = "";
            string bankrupt1 = "";
            string playervar = "";
            string playervar2 = "";
            string playervar3 = "";
            string playervar4 = "";

            try
            {
                __utilities_roll.Enabled = bool.Parse("false".ToLower(cul));
                __utilities_roll.Visible = bool.Parse("false".ToLower(cul));
                __utilities_close.Enabled = bool.Parse("true".ToLower(cul));
                __utilities_close.Visible = bool.Parse("true".ToLower(cul));
                this.Other.Sound(Path.Combine(b4pdir, "dice.wav"));
                // Thread.Sleep blocks the UI thread for half a second after the dice sound starts,
                // before the dice faces change.
                System.Threading.Thread.Sleep(500);
                // rnd.Next(1, 7) leaves out 7, giving faces 1 to 6.
                __utilities_dice1.Text = rnd.Next(1, 7).ToString(cul);
                __utilities_dice2.Text = rnd.Next(1, 7).ToString(cul);
                multiplier = "0";
                playervar = var__main_properties[12, 1] == null ? "" : var__main_properties[12, 1];
                playervar2 = var__main_properties[28, 1] == null ? "" : var__main_properties[28, 1];
                // When squares 12 and 28 have the same value in column 1, the multiplier is 10;
                // otherwise it is 4. With dice of 3 and 5, the rent is 32 at ×4 or 80 at ×10.
                if (CompareEqual(playervar, playervar2))
                {
                    multiplier = "10";
                }
                else
                {
                    multiplier = "4";
                }
                __utilities_total.Text = ((double.Parse(__utilities_dice1.Text, cul) + double.Parse(__utilities_dice2.Text, cul)) * (string.IsNullOrEmpty(multiplier) ? 0d : double.Parse(multiplier, cul))).ToString(cul);
                // A roll started from a card always uses ×10, whatever the ownership. The flag is
                // then reset, so the next roll goes back to the ownership rule.
                if (var__utilities_fromcard.ToLower(cul) == "true")
                {
                    __utilities_total.Text = ((double.Parse(__utilities_dice1.Text, cul) + double.Parse(__utilities_dice2.Text, cul)) * 10d).ToString(cul);
                    var__utilities_fromcard = "false";
                }
                playervar3 = var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14] == null ? "" : var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14];
                // Money equal to the rent is enough; only money strictly below the total takes the
                // shortfall path.
                if ((string.IsNullOrEmpty(playervar3) ? 0d : double.Parse(playervar3, cul)) < double.Parse(__utilities_total.Text, cul))
                {
                    playervar4 = var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14] == null ? "" : var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14];
                    // ded is the gap shown to the player; rent of 80 against money of 50 gives 30.
                    ded = (double.Parse(__utilities_total.Text, cul) - (string.IsNullOrEmpty(playervar4) ? 0d : double.Parse(playervar4, cul))).ToString(cul);
                    MessageBox.Show("You do not have enough money. You will have to mortgage or sell something. You need $" + ded + " to afford the rent.", "Not Enough Money", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    bankrupt1 = var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 19] == null ? "" : var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 19];
                    // A column 19 value of "0" bankrupts the player at once and skips both the
                    // Properties form and the payout.
                    if (LCompareEqual(bankrupt1, "0"))
                    {
                        __player1_bankrupt2();
                        return "";
                    }
                    var__board_stop = "1";
                    __propertyform_form1.show();
                    // Mode "3" tells the Properties form that this is the utility-rent shortfall.
                    var__propertyform_form = "3";
                    __propertyform_form1.Text = "Properties";
                    __propertyform_propertylist();
                    __propertyform_listbox1.SelectedIndex = 0;
                    __propertyform_listbox1.Focus();
                    // The Properties form's Close clears the stop flag and pays the rent itself.
                    while (LCompareEqual(var__board_stop, "1"))
                    {
                        Application.DoEvents();
                    }
                    // __utilities_payout is not called on this path.
                    return "";
                }
                __utilities_payout();
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_utilities_roll_click");
                return "";
            }
        }

        // distribues the rent to the player who owns the utility
        private string __utilities_payout()
        {
            // Takes the rent from the current player, finds the owner's row by matching column 0
            // values, credits the owner and announces the amount. __utilities_total.Text must
            // already hold the rent, as set by __utilities_roll_click.
            string playernum1 = "";
            string player = "";
            string playercolor = "";
            string playervar = "";
            string playervar2 = "";

            try
            {
                __player1_decreasemoney(__utilities_total.Text);
                do
                {
                    // playernum1 starts empty, so the first pass sets it to "0". Each later pass
                    // adds one, scanning rows 0, 1, 2… until column 0 matches the owner in column
                    // 1 of the current square.
                    playernum1 = playernum1 == "" ? 0d.ToString(cul) : ((playernum1 == "" ? 0d : double.Parse(playernum1, cul)) + 1d).ToString(cul);
                }
                while (!CompareEqual(var__player1_player[(int)(string.IsNullOrEmpty(playernum1) ? 0d : double.Parse(playernum1, cul)), 0] == null ? "" : var__player1_player[(int)(string.IsNullOrEmpty(playernum1) ? 0d : double.Parse(playernum1, cul)), 0], var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 1] == null ? "" : var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 1]));
                playervar = var__player1_player[(int)(string.IsNullOrEmpty(playernum1) ? 0d : double.Parse(playernum1, cul)), 14] == null ? "" : var__player1_player[(int)(string.IsNullOrEmpty(playernum1) ? 0d : double.Parse(playernum1, cul)), 14];
                // The owner's row is not the current player's row, so its column 14 is raised
                // directly by the full total rather than through __player1_increasemoney.
                var__player1_player[(int)(string.IsNullOrEmpty(playernum1) ? 0d : double.Parse(playernum1, cul)), 14] = ((string.IsNullOrEmpty(playervar) ? 0d : double.Parse(playervar, cul)) + double.Parse(__utilities_total.Text, cul)).ToString(cul);
                // Tells __utilities_form1event_gotfocus that a payout happened, so it can start
                // the close timer when var__board_pm is "1".
                var__utilities_messagebox = "true";
                playervar2 = var__player1_player[(int)(string.IsNullOrEmpty(playernum1) ? 0d : double.Parse(playernum1, cul)), 0] == null ? "" : var__player1_player[(int)(string.IsNullOrEmpty(playernum1) ? 0d : double.Parse(playernum1, cul)), 0];
                MessageBox.Show((playervar2 == null ? "" : playervar2) + " gets $" + __utilities_total.Text, "Utility Rent", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                __utilities_close.Enabled = bool.Parse("true".ToLower(cul));
                __utilities_close.Visible = bool.Parse("true".ToLower(cul));
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_utilities_payout");
                return "";
            }
        }

        // when you have rolled close the utility screen and let the computer do what it wants
        private string __utilities_close_click()
        {
            // Closes the utility screen and clears var__board_stop. It then either returns to the
            // board with var__board_rd set or moves on to the next player.
            try
            {
                __utilities_close.Enabled = bool.Parse("false".ToLower(cul));
                __board_form1.Text = "Board";
                // dnclose must be "true" before close() runs. Otherwise
                // __utilities_utilities_close treats the close as leaving the game and shuts the
                // main form.
                var__utilities_dnclose = "true";
                __board_form1.Enabled = bool.Parse("true".ToLower(cul));
                __utilities_utilities.close();
                // Setting show and firsttime back to "0" makes the next focus of the utility
                // screen zero the dice and show Roll again.
                var__utilities_show = "0";
                var__utilities_firsttime = "0";
                __utilities_utilities.Text = "";
                // Clearing the stop flag releases any DoEvents wait loop that is blocked on it.
                var__board_stop = "0";
                __board_form1.Focus();
                // When var__board_rd is "true", the player is not switched here; __pacmate_pmplay
                // runs next only when var__board_pm is also "1".
                if (var__board_rd.ToLower(cul) == "true")
                {
                    if (LCompareEqual(var__board_pm, "1"))
                    {
                        __pacmate_pmplay();
                    }
                    return "";
                }
                __board_switchplayer();
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_utilities_close_click");
                return "";
            }
        }

        // all stuff done when the utilities window gets focus including updating all of the boxes, closing buttons, etc
        private string __utilities_form1event_gotfocus()
        {
            // Lays out the utility controls once, zeroes the dice for a new visit, and starts the
            // close timer after a payout when var__board_pm is "1".
            try
            {
                __board_form1.Text = "";
                // issized guards the one-time layout, so sizes, fonts and the help text are set
                // only on the first focus.
                if ((!(var__utilities_issized.ToLower(cul) == "true")).ToString(cul).ToLower(cul).ToString() == "true")
                {
                    var__utilities_issized = "true";
                    __utilities_close.Font = new System.Drawing.Font(__utilities_close.Font.Name, 12f, __utilities_close.Font.Style);
                    __utilities_close.Height = 20;
                    __utilities_close.Left = 20;
                    __utilities_close.Top = 20;
                    __utilities_total.Font = new System.Drawing.Font(__utilities_total.Font.Name, 12f, __utilities_total.Font.Style);
                    __utilities_total.Height = 20;
                    __utilities_total.Left = 20;
                    __utilities_total.Top = 60;
                    __utilities_total.Width = 96;
                    __utilities_dice1.Font = new System.Drawing.Font(__utilities_dice1.Font.Name, 12f, __utilities_dice1.Font.Style);
                    __utilities_dice1.Height = 20;
                    __utilities_dice1.Left = 20;
                    __utilities_dice1.Top = 90;
                    __utilities_dice1.Width = 12;
                    __utilities_dice2.Width = 12;
                    __utilities_dice2.Font = new System.Drawing.Font(__utilities_dice2.Font.Name, 12f, __utilities_dice2.Font.Style);
                    __utilities_dice2.Height = 20;
                    __utilities_dice2.Left = 20;
                    __utilities_dice2.Top = 120;
                    __utilities_roll.Font = new System.Drawing.Font(__utilities_roll.Font.Name, 12f, __utilities_roll.Font.Style);
                    __utilities_roll.Height = 20;
                    __utilities_roll.Left = 20;
                    __utilities_roll.Width = 48;
                    __utilities_roll.Top = 145;
                    __utilities_textbox1.Top = 175;
                    __utilities_textbox1.Height = 20;
                    __utilities_textbox1.Width = 100;
                    __utilities_textbox1.Left = 20;
                    __utilities_textbox1.Font = new System.Drawing.Font(__utilities_textbox1.Font.Name, 9f, __utilities_textbox1.Font.Style);
                    __utilities_textbox1.Text = "Roll the dice. If the owner of this property has one utility then pay them four times the amount on the dice. If they own two then pay them ten times the amount on the dice.";
                    // Close starts hidden; the Roll, payout and unowned paths show it later.
                    __utilities_close.Visible = bool.Parse("false".ToLower(cul));
                }
                __utilities_textbox1.Focus();
                // show is "0" only on a new visit, because __utilities_close_click resets it. The
                // display is therefore zeroed once per visit, not on every refocus.
                if (LCompareEqual(var__utilities_show, "0"))
                {
                    if (__utilities_roll.Enabled.ToString(cul).ToLower(cul) == "false")
                    {
                        __utilities_roll.Enabled = bool.Parse("true".ToLower(cul));
                    }
                    __utilities_dice1.Text = "0";
                    __utilities_dice2.Text = "0";
                    __utilities_total.Text = "0";
                    var__utilities_show = "1";
                    // firsttime likewise limits showing Roll to once per visit.
                    if (LCompareEqual(var__utilities_firsttime, "0"))
                    {
                        __utilities_roll.Enabled = bool.Parse("true".ToLower(cul));
                        __utilities_roll.Visible = bool.Parse("true".ToLower(cul));
                        var__utilities_firsttime = "1";
                    }
                }
                // The flag set by __utilities_payout is used up here, so the close timer starts at
                // most once per payout.
                if (LCompareEqual(var__utilities_messagebox, "true"))
                {
                    if (LCompareEqual(var__board_pm, "1"))
                    {
                        __utilities_closetimer.Enabled = bool.Parse("true".ToLower(cul));
                    }
                    var__utilities_messagebox = "false";
                }
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_utilities_form1event_gotfocus");
                return "";
            }
        }

        // lets you close the utilities screen
        private string __utilities_utilities_close()
        {
            // Runs when the utility window closes. Unless var__utilities_dnclose is "true", the
            // close is treated as leaving the game: mainForm is closed, or CloseProgram is called
            // when mainForm is null.
            try
            {
                // Uses the same negate-then-compare-as-text pattern, so the branch runs whenever
                // dnclose, lower-cased, is not "true".
                if ((!(var__utilities_dnclose.ToLower(cul) == "true")).ToString(cul).ToLower(cul).ToString() == "true")
                {
                    if (mainForm != null)
                        mainForm.Close();
                    else
                        CloseProgram();
                    return "";
                }
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_utilities_utilities_close");
                return "";
            }
        }

        // when looking to see if a players has bought a utility roll for them
        private string __utilities_pmroll_tick()
        {
            // Disables the timer before rolling, so each time it is enabled it produces exactly
            // one roll.
            try
            {
                __utilities_pmroll.Enabled = bool.Parse("false".ToLower(cul));
                __utilities_roll_click();
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_utilities_pmroll_tick");
                return "";
            }
        }

        /// <summary>
        /// Sets the help box's handled flag on every key press, whatever key var__utilities_a
        /// names.
        /// </summary>
        private string __utilities_textbox1_keypress(string var__utilities_a)
        {
            try
            {
                __utilities_textbox1.handled = true;
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_utilities_textbox1_keypress");
                return "";
            }
        }

        /// <summary>
        /// Sets the first die box's handled flag on every key press, whatever the key.
        /// </summary>
        private string __utilities_dice1_keypress(string var__utilities_a)
        {
            try
            {
                __utilities_dice1.handled = true;
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_utilities_dice1_keypress");
                return "";
            }
        }

        /// <summary>
        /// Sets the second die box's handled flag on every key press, whatever the key.
        /// </summary>
        private string __utilities_dice2_keypress(string var__utilities_a)
        {
            try
            {
                __utilities_dice2.handled = true;
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_utilities_dice2_keypress");
                return "";
            }
        }

        /// <summary>
        /// Sets the total box's handled flag on every key press, whatever the key.
        /// </summary>
        private string __utilities_total_keypress(string var__utilities_a)
        {
            try
            {
                __utilities_total.handled = true;
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_utilities_total_keypress");
                return "";
            }
        }

        /// <summary>
        /// Fires once: the timer is switched off first, then the utility screen closes as if Close
        /// had been clicked.
        /// </summary>
        private string __utilities_closetimer_tick()
        {
            try
            {
                __utilities_closetimer.Enabled = bool.Parse("false".ToLower(cul));
                __utilities_close_click();
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_utilities_closetimer_tick");
                return "";
            }
        }

        // methods to handle player health
        //subtracts health
        private string __player1_minushealth(string var__player1_a)
        {
            // Lowers column 6 of the current player's row by var__player1_a, floors it at 0 and
            // returns the stored value. Example: health 30 minus 50 gives −20, stored as "0";
            // health 30 minus 10 stores "20".
            string tot = "";
            string totx = "";
            string playervar = "";

            try
            {
                tot = ((var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 6] == null ? 0d : double.Parse(var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 6] == "" ? "0" : var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 6], cul)) - (string.IsNullOrEmpty(var__player1_a) ? 0d : double.Parse(var__player1_a, cul))).ToString(cul);
                // A result of exactly 0 also takes the else branch and stores "0".
                if ((string.IsNullOrEmpty(tot) ? 0d : double.Parse(tot, cul)) > 0d)
                {
                    var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 6] = tot;
                }
                else
                {
                    var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 6] = "0";
                }
                playervar = var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 6] == null ? "" : var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 6];
                totx = playervar;
                return playervar == null ? "" : totx;
            }
            catch (Exception err)
            {
                this.ShowError(err, "_player1_minushealth");
                return "";
            }
        }

        //adds health
        private string __player1_addhealth(string var__player1_a)
        {
            // Raises column 6 by var__player1_a, capped at var__player1_maxhealth, and returns the
            // stored value. Example: with a maximum of 100, health 90 plus 20 stores "100", and
            // health 50 plus 20 stores "70".
            string tot = "";
            string totx = "";
            string playervar = "";

            try
            {
                tot = ((var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 6] == null ? 0d : double.Parse(var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 6] == "" ? "0" : var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 6], cul)) + (string.IsNullOrEmpty(var__player1_a) ? 0d : double.Parse(var__player1_a, cul))).ToString(cul);
                if ((string.IsNullOrEmpty(tot) ? 0d : double.Parse(tot, cul)) > (string.IsNullOrEmpty(var__player1_maxhealth) ? 0d : double.Parse(var__player1_maxhealth, cul)))
                {
                    // The stored cap is the maximum's own string, not a reformatted number.
                    var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 6] = var__player1_maxhealth;
                }
                else
                {
                    var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 6] = tot;
                }
                playervar = var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 6] == null ? "" : var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 6];
                totx = playervar;
                return playervar == null ? "" : totx;
            }
            catch (Exception err)
            {
                this.ShowError(err, "_player1_addhealth");
                return "";
            }
        }

        //gets health
        private string __player1_gethealth()
        {
            // Returns column 6 of the current player's row as stored, or an empty string when the
            // cell is null.
            string playervar = "";

            try
            {
                playervar = var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 6] == null ? "" : var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 6];
                return playervar == null ? "" : playervar;
            }
            catch (Exception err)
            {
                this.ShowError(err, "_player1_gethealth");
                return "";
            }
        }

        //changes maxhealth with control of it
        private string __player1_setmaxhealth(string var__player1_a)
        {
            // Changes var__player1_maxhealth only while var__player1_cmh is "1", and reports the
            // outcome as "true" or "false". An error returns an empty string.
            try
            {
                if (LCompareEqual(var__player1_cmh, "1"))
                {
                    var__player1_maxhealth = var__player1_a;
                    return "true";
                }
                return "false";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_player1_setmaxhealth");
                return "";
            }
        }

        //sets the ability to set the max health
        private string __player1_maxxhealthcontrol(string var__player1_a)
        {
            // Sets the flag that __player1_setmaxhealth checks; passing "1" allows later changes
            // to the maximum.
            try
            {
                var__player1_cmh = var__player1_a;
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_player1_maxxhealthcontrol");
                return "";
            }
        }

        //pays player if they receive money
        private string __player1_increasemoney(string var__player1_a)
        {
            // Adds var__player1_a to column 14 of the current player's row and plays the cash
            // sound. An amount of "0" returns early with no sound. A null or empty cell counts as
            // 0, so adding 200 to it stores "200".
            string totall = "";

            try
            {
                if (LCompareEqual(var__player1_a, "0"))
                {
                    return "";
                }
                var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14] = ((var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14] == null ? 0d : double.Parse(var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14] == "" ? "0" : var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14], cul)) + (string.IsNullOrEmpty(var__player1_a) ? 0d : double.Parse(var__player1_a, cul))).ToString(cul);
                this.Other.Sound(Path.Combine(b4pdir, "cash.wav"));
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_player1_increasemoney");
                return "";
            }
        }

        //takes player's money
        private string __player1_decreasemoney(string var__player1_a)
        {
            // Subtracts var__player1_a from column 14, floors the result at 0, plays a sound and
            // then blocks the UI thread for 1.2 seconds. Amounts below 1, including an empty
            // string, return with no change and no sound. Example: money 100 minus 235 stores "0";
            // money 300 minus 235 stores "65".
            string tot = "";
            string totw = "";

            try
            {
                if ((string.IsNullOrEmpty(var__player1_a) ? 0d : double.Parse(var__player1_a, cul)) < 1d)
                {
                    return "";
                }
                tot = ((var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14] == null ? 0d : double.Parse(var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14] == "" ? "0" : var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14], cul)) - (string.IsNullOrEmpty(var__player1_a) ? 0d : double.Parse(var__player1_a, cul))).ToString(cul);
                if ((string.IsNullOrEmpty(tot) ? 0d : double.Parse(tot, cul)) < 0d)
                {
                    var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14] = "0";
                }
                else
                {
                    var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14] = tot;
                }
                this.Other.Sound(Path.Combine(b4pdir, "cash2.wav"));
                System.Threading.Thread.Sleep(1200);
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_player1_decreasemoney");
                return "";
            }
        }

        //gets a player's money
        private string __player1_getmoney()
        {
            // Returns column 14 of the current player's row as stored, or an empty string when the
            // cell is null; callers parse it themselves.
            string playervar = "";

            try
            {
                playervar = var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14] == null ? "" : var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 14];
                return playervar == null ? "" : playervar;
            }
            catch (Exception err)
            {
                this.ShowError(err, "_player1_getmoney");
                return "";
            }
        }

        //pays player score
        private string __player1_increasepoints(string var__player1_a)
        {
            // Adds var__player1_a to column 13 of the current player's row, reading a null or
            // empty cell as 0. Unlike the money helpers, it plays no sound and has no floor or
            // cap.
            string playervar = "";
            string playervarx = "";

            try
            {
                var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 13] = ((var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 13] == null ? 0d : double.Parse(var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 13] == "" ? "0" : var__player1_player[(int)(string.IsNullOrEmpty(var__player1_playnum) ? 0d : double.Parse(var__player1_playnum, cul)), 13], cul)) + (string.IsNullOrEmpty(var__player1_a) ? 0d : double.Parse(var__player1_a, cul))).ToString(cul);
                return "";
            }
            catch (Exception err)
            {
                this.ShowError(err, "_player1_increasepoints");
                return "";
            }
        }
    }
}

/*
 * Makes the game decisions for the player whose name is held in var__main_ai: leaving jail, buying
 * buildings, and mortgaging or unmortgaging property. State lives in two string grids.
 * var__main_properties has one row per board space, 0 to 39, and var__player1_player has one row
 * per player, with column 14 as the cash figure compared against prices. Numbers are parsed from
 * strings with culture cul, mostly reading an empty or null cell as 0. __pacmate_pmpropertycheck
 * picks a space for __pacmate_buybuildings, which sizes a random purchase and hands it to
 * __pacmate_buildhouse to apply. Each method catches any exception, reports it through ShowError
 * and returns an empty string; on success __pacmate_pickproperty returns a space index instead.
 */
namespace Telnorel
{
    public partial class b4p
    {
        /// <summary>
        /// Chooses how the var__main_ai player leaves jail by calling one of three __jailchoice
        /// handlers, in this priority: card, pay, roll. Example: column 18 "1" picks the card;
        /// column 18 "0" with cash "250" pays; cash of exactly "200" rolls, because the pay test is
        /// strictly above 200.
        /// </summary>
        private string __pacmate_injail()
        {
            string var__pacmate_pm = "";
            string var__pacmate_playername = "";
            string var__pacmate_jailcards = "";
            string var__pacmate_num = "";
            try
            {
                var__pacmate_pm = "0";
                // Finds the player's row by name rather than by var__player1_playnum, walking up
                // from row 0. If no name matches, the walk stops once pm exceeds
                // var__player1_numberofplayers, so the row read below is numberofplayers + 1.
                while (!CompareEqual(((var__pacmate_playername = var__player1_player[(int)(var__pacmate_pm == "" ? 0 : double.Parse(var__pacmate_pm, cul)), 0]) == null ? "" : var__pacmate_playername), var__main_ai))
                {
                    var__pacmate_pm = ((var__pacmate_pm == "" ? 0 : double.Parse(var__pacmate_pm, cul)) + 1).ToString(cul);
                    if ((var__pacmate_pm == "" ? 0 : double.Parse(var__pacmate_pm, cul)) > (var__player1_numberofplayers == "" ? 0 : double.Parse(var__player1_numberofplayers, cul)))
                    {
                        break;
                    }
                }
                // A null or empty column 18 reads as 0, which skips the card choice.
                if ((((var__pacmate_jailcards = var__player1_player[(int)(var__pacmate_pm == "" ? 0 : double.Parse(var__pacmate_pm, cul)), 18])) == null ? 0 : double.Parse((var__pacmate_jailcards=="" ? "0" : var__pacmate_jailcards), cul)) > 0)
                {
                    __jailchoice_card_click();
                    return "";
                }
                else if ((((var__pacmate_num = var__player1_player[(int)(var__pacmate_pm == "" ? 0 : double.Parse(var__pacmate_pm, cul)), 14])) == null ? 0 : double.Parse((var__pacmate_num=="" ? "0" : var__pacmate_num), cul)) > 200)
                {
                    __jailchoice_pay_click();
                    return "";
                }
                else
                {
                    __jailchoice_roll_click();
                    return "";
                }
            }

            catch (System.Exception __pacmate_injail_error)
            {
                
                ShowError(__pacmate_injail_error,"_pacmate_injail");
                return "";
            }

        }

        /// <summary>
        /// Looks for the first space in board order, from 0, that var__main_ai owns in column 1,
        /// that has a positive building price in column 12 and a count under 5 in column 11, and
        /// asks __pacmate_buybuildings to build there.
        /// </summary>
        private string __pacmate_pmpropertycheck()
        {
            string var__main_pmworth = "";
            string var__pacmate_spacenum = "";
            string var__pacmate_singlespace = "";
            string var__pacmate_houses = "";
            string var__pacmate_comes1 = "";
            string var__pacmate_playermoney = "";
            try
            {
                var__main_pmworth = "0";
                var__pacmate_spacenum = "0";
                // The loop counter is a double, and the increment writes it back into spacenum as
                // a string, which is what the body indexes with. After space 39, spacenum becomes
                // "40" and the loop ends.
                for (double __pacmate_pmpropertycheck_form = (var__pacmate_spacenum == "" ? 0 : double.Parse(var__pacmate_spacenum, cul)), __pacmate_pmpropertycheck_to = 39; __pacmate_pmpropertycheck_form <= __pacmate_pmpropertycheck_to; var__pacmate_spacenum = (__pacmate_pmpropertycheck_form += 1).ToString(cul))
                {
                    if (CompareEqual(((var__pacmate_singlespace = var__main_properties[(int)(var__pacmate_spacenum == "" ? 0 : double.Parse(var__pacmate_spacenum, cul)), 1]) == null ? "" : var__pacmate_singlespace), var__main_ai))
                    {
                        if ((((var__pacmate_houses = var__main_properties[(int)(var__pacmate_spacenum == "" ? 0 : double.Parse(var__pacmate_spacenum, cul)), 12])) == null ? 0 : double.Parse((var__pacmate_houses=="" ? "0" : var__pacmate_houses), cul)) > 0)
                        {
                            // Keeping the count under 5 leaves 5 minus the count at 1 or more, and
                            // that is the upper bound __pacmate_buybuildings passes to rnd.Next.
                            if ((((var__pacmate_comes1 = var__main_properties[(int)(var__pacmate_spacenum == "" ? 0 : double.Parse(var__pacmate_spacenum, cul)), 11])) == null ? 0 : double.Parse((var__pacmate_comes1=="" ? "0" : var__pacmate_comes1), cul)) < 5)
                            {
                                __pacmate_buybuildings(var__pacmate_spacenum);
                                // The break means at most one space gets buildings per call, even
                                // if later spaces also qualify.
                                break;
                            }
                        }
                    }
                }
                if ((((var__pacmate_playermoney = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 14])) == null ? 0 : double.Parse((var__pacmate_playermoney=="" ? "0" : var__pacmate_playermoney), cul)) > 500)
                {
                    if ((var__main_pmworth == "" ? 0 : double.Parse(var__main_pmworth, cul)) > 0)
                    {
                        ((int)System.Windows.Forms.MessageBox.Show(("The pm owns" + var__main_pmworth + " houses"), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
                    }
                }
                return "";
            }

            catch (System.Exception __pacmate_pmpropertycheck_error)
            {
                
                ShowError(__pacmate_pmpropertycheck_error,"_pacmate_pmpropertycheck");
                return "";
            }

        }

        /// <summary>
        /// Matches the property picked in __propertyform_listbox1 to its row by name in column 0.
        /// It then compares that row's building count with the field var__pacmate_houses, which
        /// __pacmate_buildhouse sets once a space reaches a count of 5 or more.
        /// </summary>
        private string __pacmate_housescheck()
        {
            string var__pacmate_spacenum = "";
            string var__pacmate_word = "";
            string var__pacmate_housenum = "";
            string var__pacmate_num = "";
            try
            {
                var__pacmate_spacenum = "0";
                // The scan has no upper bound, so the selected item's text has to equal some
                // column 0 entry. If none does, the index leaves the grid and the exception goes
                // to ShowError. A SelectedIndex of -1 also throws here.
                while (!LCompareEqual(((var__pacmate_word = var__main_properties[(int)(var__pacmate_spacenum == "" ? 0 : double.Parse(var__pacmate_spacenum, cul)), 0]) == null ? "" : var__pacmate_word), __propertyform_listbox1.Items[(int)((int)__propertyform_listbox1.SelectedIndex)].ToString()))
                {
                    var__pacmate_spacenum = ((var__pacmate_spacenum == "" ? 0 : double.Parse(var__pacmate_spacenum, cul)) + 1).ToString(cul);
                }
                // This first test compares the two values as strings; the test below parses both
                // as numbers.
                if (CompareEqual(((var__pacmate_housenum = var__main_properties[(int)(var__pacmate_spacenum == "" ? 0 : double.Parse(var__pacmate_spacenum, cul)), 11]) == null ? "" : var__pacmate_housenum), var__pacmate_houses))
                {
                    return "";
                }
                else if ((((var__pacmate_num = var__main_properties[(int)(var__pacmate_spacenum == "" ? 0 : double.Parse(var__pacmate_spacenum, cul)), 11])) == null ? 0 : double.Parse((var__pacmate_num=="" ? "0" : var__pacmate_num), cul)) < (var__pacmate_houses == "" ? 0 : double.Parse(var__pacmate_houses, cul)))
                {
                    // Only a count strictly below var__pacmate_houses disables
                    // __propertyform_pmselect. Example: with the field at "5", a count of "3"
                    // disables it, while a count of "5" leaves it alone. This method never enables
                    // it again.
                    this.__propertyform_pmselect.Enabled = (bool.Parse(("false".ToLower(cul))));
                    return "";
                }
                else
                {
                    return "";
                }
            }

            catch (System.Exception __pacmate_housescheck_error)
            {
                
                ShowError(__pacmate_housescheck_error,"_pacmate_housescheck");
                return "";
            }

        }

        /// <summary>
        /// Mortgages the current player's unmortgaged properties in board order until their column
        /// 8 values add up to at least a. The total is then credited; if it never gets there, the
        /// player goes bankrupt.
        /// </summary>
        private string __pacmate_mortgage(string var__pacmate_a)
        {
            string var__pacmate_pm_name = "";
            string var__pacmate_comes = "";
            string var__pacmate_space = "";
            string var__pacmate_spacescheck = "";
            string var__pacmate_spacecheck_welcome = "";
            string var__pacmate_singlespace = "";
            string var__pacmate_comes1 = "";
            string var__pacmate_comes2 = "";
            try
            {
                // A column 19 value equal to "0" on the current player's row goes straight to
                // __player1_bankrupt2, without mortgaging anything.
                if (LCompareEqual(((var__pacmate_comes = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 19]) == null ? "" : var__pacmate_comes), "0"))
                {
                    __player1_bankrupt2();
                    return "";
                }
                else
                {
                    // space and spacescheck both grow by the same column 8 amount, so they stay
                    // equal. spacescheck drives the loop and the final test; space is the sum
                    // credited by __player1_increasemoney. If a is 0 or negative the loop never
                    // runs, and 0 is credited.
                    var__pacmate_space = "0";
                    var__pacmate_spacescheck = "0";
                    // spacecheck_welcome is the board index being examined, starting at space 0.
                    var__pacmate_spacecheck_welcome = "0";
                    // The walk stops after space 39, or as soon as the running total reaches the
                    // requested amount a. Properties are taken in board order from space 0, not by
                    // value.
                    while (!((var__pacmate_spacecheck_welcome == "" ? 0 : double.Parse(var__pacmate_spacecheck_welcome, cul)) > 39) && !((var__pacmate_spacescheck == "" ? 0 : double.Parse(var__pacmate_spacescheck, cul)) >= (var__pacmate_a == "" ? 0 : double.Parse(var__pacmate_a, cul))))
                    {
                        // Ownership is checked against the name in column 0 of row
                        // var__player1_playnum, not against var__main_ai as in the other methods.
                        if (CompareEqual(((var__pacmate_singlespace = var__main_properties[(int)(var__pacmate_spacecheck_welcome == "" ? 0 : double.Parse(var__pacmate_spacecheck_welcome, cul)), 1]) != null ? var__pacmate_singlespace : ""), ((var__pacmate_pm_name = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 0]) == null ? "" : var__pacmate_pm_name)))
                        {
                            // Only spaces flagged "no" in column 9 are taken, so properties
                            // already mortgaged add nothing to the total.
                            if (LCompareEqual(((var__pacmate_comes1 = var__main_properties[(int)(var__pacmate_spacecheck_welcome == "" ? 0 : double.Parse(var__pacmate_spacecheck_welcome, cul)), 9]) == null ? "" : var__pacmate_comes1), "no"))
                            {
                                ((int)System.Windows.Forms.MessageBox.Show((((var__pacmate_comes1 = var__main_properties[(int)(var__pacmate_spacecheck_welcome == "" ? 0 : double.Parse(var__pacmate_spacecheck_welcome, cul)), 0]) == null ? "" : var__pacmate_comes1) + " has been mortgaged"), "Mortgage", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
                                // Setting column 9 to "yes" is what __pacmate_unmortgage later
                                // looks for when it chooses a property to buy back.
                                var__main_properties[(int)(var__pacmate_spacecheck_welcome == "" ? 0 : double.Parse(var__pacmate_spacecheck_welcome, cul)), 9] = ("yes");
                                var__pacmate_spacescheck = ((var__pacmate_spacescheck == "" ? 0 : double.Parse(var__pacmate_spacescheck, cul)) + (((var__pacmate_comes1 = var__main_properties[(int)(var__pacmate_spacecheck_welcome == "" ? 0 : double.Parse(var__pacmate_spacecheck_welcome, cul)), 8])) == null ? 0 : double.Parse((var__pacmate_comes1=="" ? "0" : var__pacmate_comes1), cul))).ToString(cul);
                                var__pacmate_space = ((var__pacmate_space == "" ? 0 : double.Parse(var__pacmate_space, cul)) + (((var__pacmate_comes2 = var__main_properties[(int)(var__pacmate_spacecheck_welcome == "" ? 0 : double.Parse(var__pacmate_spacecheck_welcome, cul)), 8])) == null ? 0 : double.Parse((var__pacmate_comes2=="" ? "0" : var__pacmate_comes2), cul))).ToString(cul);
                            }
                        }
                        // The index advances on every pass, whether or not the space was taken, so
                        // the walk also ends after space 39.
                        var__pacmate_spacecheck_welcome = ((var__pacmate_spacecheck_welcome == "" ? 0 : double.Parse(var__pacmate_spacecheck_welcome, cul)) + 1).ToString(cul);
                    }
                    // A total that reaches a covers the debt. Example: a = 150 with values 100 and
                    // 60 mortgages both, and 160 is credited. Properties already flagged "yes"
                    // stay mortgaged on the bankrupt path.
                    if ((var__pacmate_spacescheck == "" ? 0 : double.Parse(var__pacmate_spacescheck, cul)) >= (var__pacmate_a == "" ? 0 : double.Parse(var__pacmate_a, cul)))
                    {
                        // The credit is the whole total, which can be above a; a itself is never
                        // charged in this method.
                        __player1_increasemoney(var__pacmate_space);
                        return "";
                    }
                    else
                    {
                        // Reached when the walk passed space 39 with the total still under a. This
                        // includes a positive a with no qualifying space at all.
                        __player1_bankrupt2();
                        return "";
                    }
                }
            }

            catch (System.Exception __pacmate_mortgage_error)
            {
                
                ShowError(__pacmate_mortgage_error,"_pacmate_mortgage");
                return "";
            }

        }

        /// <summary>
        /// Decides whether the var__main_ai player can afford to buy back one mortgaged property
        /// while keeping a cash reserve. If so, it clears that property's column 9 flag and charges
        /// its column 8 amount, the same column __pacmate_mortgage credits when it mortgages.
        /// </summary>
        private string __pacmate_unmortgage()
        {
            string var__pacmate_num = "";
            string var__pacmate_singlespace = "";
            string var__pacmate_res = "";
            string var__pacmate_pmprops = "";
            string var__pacmate_pmonly = "";
            string var__pacmate_comes = "";
            string var__pacmate_num1 = "";
            string var__pacmate_spendcheck = "";
            string var__pacmate_playermoney = "";
            string var__pacmate_comes1 = "";
            string var__pacmate_singlespace1 = "";
            string var__pacmate_sp1 = "";
            string var__pacmate_sp2 = "";
            string var__pacmate_comes2 = "";
            string var__pacmate_comes3 = "";
            try
            {
                // Both lists are filled afresh on every call.
                __pacmate_spaces.Clear();
                // __pacmate_spaces and __pacmate_pmprops are fields, not locals; the loops below
                // fill them with strings read from columns 2 and 8.
                __pacmate_pmprops.Clear();
                // The rent scan starts at the space returned by __player1_getlocation, so only
                // owned spaces from that index up to 39 count toward the reserve.
                var__pacmate_num = __player1_getlocation();
                for (double __pacmate_unmortgage_form = (var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), __pacmate_unmortgage_to = 39; __pacmate_unmortgage_form <= __pacmate_unmortgage_to; var__pacmate_num = (__pacmate_unmortgage_form += 1).ToString(cul))
                {
                    // Keeps spaces whose owner in column 1 is non-empty and is not var__main_ai,
                    // adding their column 2 value, the figure __pacmate_buildhouse sets as rent.
                    if ((!LCompareEqual(((var__pacmate_singlespace = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 1]) == null ? "" : var__pacmate_singlespace), "") && !CompareEqual(((var__pacmate_singlespace = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 1]) == null ? "" : var__pacmate_singlespace), var__main_ai)).ToString(cul).ToLower(cul) == "true")
                    {
                        __pacmate_spaces.Add(((var__pacmate_res = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 2]) == null ? "" : var__pacmate_res));
                    }
                }
                __pacmate_spaces.Sort(this.Other.GetComparar(2));
                // This reserve is the sum of the three highest rents on properties owned by other
                // players; with fewer than three such squares, the missing ones count as 0.
                while (__pacmate_spaces.Count < 3) __pacmate_spaces.Insert(0, "0");
                // The list items go straight to double.Parse, so an empty or non-numeric column 2
                // string throws here and the call ends in ShowError.
                var__pacmate_pmprops = (double.Parse(__pacmate_spaces[(int)((int)__pacmate_spaces.Count - 1)].ToString(), cul) + double.Parse(__pacmate_spaces[(int)((int)__pacmate_spaces.Count - 2)].ToString(), cul) + double.Parse(__pacmate_spaces[(int)((int)__pacmate_spaces.Count - 3)].ToString(), cul)).ToString(cul);
                var__pacmate_pmonly = "0";
                var__pacmate_num = "1";
                // This loop starts at 1, so space 0 is never collected. Only the computer player's
                // properties marked "yes" (mortgaged) in column 9 are gathered, keyed by their
                // column 8 value, the cost of unmortgaging them.
                for (double __pacmate_unmortgage_form1 = (var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), __pacmate_unmortgage_to1 = 39; __pacmate_unmortgage_form1 <= __pacmate_unmortgage_to1; var__pacmate_num = (__pacmate_unmortgage_form1 += 1).ToString(cul))
                {
                    if (CompareEqual(((var__pacmate_singlespace = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 1]) == null ? "" : var__pacmate_singlespace), var__main_ai))
                    {
                        if (LCompareEqual(((var__pacmate_comes = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 9]) == null ? "" : var__pacmate_comes), "yes"))
                        {
                            __pacmate_pmprops.Add(((var__pacmate_comes1 = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 8]) == null ? "" : var__pacmate_comes1));
                            var__pacmate_pmonly = ((var__pacmate_pmonly == "" ? 0 : double.Parse(var__pacmate_pmonly, cul)) + 1).ToString(cul);
                        }
                    }
                }
                // Sorted with the same comparer, so index Count - num1 moves from the last entry
                // toward the first as num1 grows.
                __pacmate_pmprops.Sort(this.Other.GetComparar(2));
                // With no mortgaged properties, Count - 1 is -1, the list read throws, and the
                // call ends in ShowError with nothing changed.
                var__pacmate_num1 = "1";
                // The target is the reserve plus the dearest entry, then the next dearest, until
                // one is below the cash. Example: the top three rents are 50, 40 and 30 (reserve
                // 120) and the dearest entry is 200, giving 320; with 200 in cash the next entry,
                // 30, gives 150 and is unmortgaged. If none fits, num1 runs past Count and the
                // method returns without unmortgaging anything.
                var__pacmate_spendcheck = ((var__pacmate_pmprops == "" ? 0 : double.Parse(var__pacmate_pmprops, cul)) + double.Parse(__pacmate_pmprops[(int)(__pacmate_pmprops.Count - (var__pacmate_num1 == "" ? 0 : double.Parse(var__pacmate_num1, cul)))].ToString(), cul)).ToString(cul);
                // Keeps trying while the target is at or above cash. The test is strict, so a
                // target exactly equal to cash is not accepted.
                while (!((var__pacmate_spendcheck == "" ? 0 : double.Parse(var__pacmate_spendcheck, cul)) < (((var__pacmate_playermoney = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 14])) == null ? 0 : double.Parse((var__pacmate_playermoney=="" ? "0" : var__pacmate_playermoney), cul))) && !((var__pacmate_num1 == "" ? 0 : double.Parse(var__pacmate_num1, cul)) > __pacmate_pmprops.Count))
                {
                    var__pacmate_num1 = ((var__pacmate_num1 == "" ? 0 : double.Parse(var__pacmate_num1, cul)) + 1).ToString(cul);
                    // Once num1 passes Count, nothing more is read, and the loop's second test
                    // ends it.
                    if ((var__pacmate_num1 == "" ? 0 : double.Parse(var__pacmate_num1, cul)) <= __pacmate_pmprops.Count)
                    {
                        var__pacmate_spendcheck = ((var__pacmate_pmprops == "" ? 0 : double.Parse(var__pacmate_pmprops, cul)) + double.Parse(__pacmate_pmprops[(int)(__pacmate_pmprops.Count - (var__pacmate_num1 == "" ? 0 : double.Parse(var__pacmate_num1, cul)))].ToString(), cul)).ToString(cul);
                    }
                }
                // A num1 greater than Count means no entry fit under the cash.
                if ((var__pacmate_num1 == "" ? 0 : double.Parse(var__pacmate_num1, cul)) > __pacmate_pmprops.Count)
                {
                    return "";
                }
                var__pacmate_num = "1";
                for (double __pacmate_unmortgage_form2 = (var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), __pacmate_unmortgage_to2 = 39; __pacmate_unmortgage_form2 <= __pacmate_unmortgage_to2; var__pacmate_num = (__pacmate_unmortgage_form2 += 1).ToString(cul))
                {
                    if (CompareEqual(((var__pacmate_singlespace1 = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 1]) == null ? "" : var__pacmate_singlespace1), var__main_ai))
                    {
                        // Matching is by the column 8 value, not by space index. Every mortgaged
                        // property of the computer player that shares this value is unmortgaged in
                        // this pass, and each is charged that column 8 amount.
                        if (LCompareEqual(((var__pacmate_sp1 = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 8]) == null ? "" : var__pacmate_sp1), __pacmate_pmprops[(int)(__pacmate_pmprops.Count - (var__pacmate_num1 == "" ? 0 : double.Parse(var__pacmate_num1, cul)))].ToString()))
                        {
                            if (LCompareEqual(((var__pacmate_sp2 = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 9]) == null ? "" : var__pacmate_sp2), "yes"))
                            {
                                // After this, the space counts as unmortgaged again for
                                // __pacmate_mortgage, which only takes "no" entries.
                                var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 9] = ("no");
                                // Cash drops by the column 8 amount only. The reserve is never
                                // spent; it only gated the decision above.
                                __player1_decreasemoney(((var__pacmate_comes2 = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 8]) == null ? "" : var__pacmate_comes2));
                                ((int)System.Windows.Forms.MessageBox.Show((((var__pacmate_comes3 = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 0]) == null ? "" : var__pacmate_comes3) + (" has been unmortgaged")), "Unmortgaged", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
                            }
                        }
                    }
                }
                return "";
            }

            catch (System.Exception __pacmate_unmortgage_error)
            {
                
                ShowError(__pacmate_unmortgage_error,"_pacmate_unmortgage");
                return "";
            }

        }

        /// <summary>
        /// Buys a random number of buildings on space z, keeping the spend inside 70% of cash,
        /// because money is cash minus 30% of cash. Example: cash 500 gives money 350. With a price
        /// of 150 in column 12 and a count of 1 in column 11, limit2 is 4, so rolls run from 1 to
        /// 3. A roll of 3 costs 450 and is re-rolled; a roll of 2 costs 300, and two are bought.
        /// </summary>
        private string __pacmate_buybuildings(string var__pacmate_z)
        {
            string var__pacmate_limit1 = "";
            string var__pacmate_limit2 = "";
            string var__pacmate_houses = "";
            string var__pacmate_hotels1 = "";
            string var__pacmate_money = "";
            string var__pacmate_money1 = "";
            string var__pacmate_houses1 = "";
            string var__pacmate_h = "";
            string var__pacmate_houses2 = "";
            string var__pacmate_h1 = "";
            string var__pacmate_houses3 = "";
            string var__pacmate_h2 = "";
            try
            {
                // h is the column 12 building price as its raw string. A null cell becomes empty,
                // which later reads as 0.
                var__pacmate_h = ((var__pacmate_limit1 = var__main_properties[(int)(var__pacmate_z == "" ? 0 : double.Parse(var__pacmate_z, cul)), 12]) == null ? "" : var__pacmate_limit1);
                // limit2 is the room left under a count of 5. Example: a count of 2 gives 3.
                var__pacmate_limit2 = (5 - (((var__pacmate_h1 = var__main_properties[(int)(var__pacmate_z == "" ? 0 : double.Parse(var__pacmate_z, cul)), 11])) == null ? 0 : double.Parse((var__pacmate_h1=="" ? "0" : var__pacmate_h1), cul))).ToString(cul);
                var__pacmate_houses = "0";
                var__pacmate_money = ((((var__pacmate_money1 = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 14])) == null ? 0 : double.Parse((var__pacmate_money1=="" ? "0" : var__pacmate_money1), cul)) - (((var__pacmate_houses1 = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 14]) == null ? 0 : double.Parse((var__pacmate_houses1=="" ? "0" : var__pacmate_houses1), cul)) * (0.3))).ToString(cul);
                // System.Random.Next excludes its upper bound, so the roll is 1 to limit2 - 1.
                // When limit2 is 1, Next(1, 1) returns 1; a limit2 below 1 throws.
                var__pacmate_hotels1 = rnd.Next(1, (int)(var__pacmate_limit2 == "" ? 0 : double.Parse(var__pacmate_limit2, cul))).ToString(cul);
                var__pacmate_houses2 = ((var__pacmate_hotels1 == "" ? 0 : double.Parse(var__pacmate_hotels1, cul)) * (var__pacmate_h == "" ? 0 : double.Parse(var__pacmate_h, cul))).ToString(cul);
                // A cost exactly equal to money skips the re-roll and is bought, since both this
                // test and the one below are strict.
                if ((var__pacmate_houses2 == "" ? 0 : double.Parse(var__pacmate_houses2, cul)) > (var__pacmate_money == "" ? 0 : double.Parse(var__pacmate_money, cul)))
                {
                    var__pacmate_houses3 = "0";
                    // This runs at most 26 times, until houses3 passes 25. Each re-roll h2 sets
                    // the cost houses2 afresh, so the loop ends on the first count that fits.
                    for (double __pacmate_buybuildings_to = 25; !((var__pacmate_houses2 == "" ? 0 : double.Parse(var__pacmate_houses2, cul)) < (var__pacmate_money == "" ? 0 : double.Parse(var__pacmate_money, cul))) && !((var__pacmate_houses3 == "" ? 0 : double.Parse(var__pacmate_houses3, cul)) > __pacmate_buybuildings_to); var__pacmate_houses3 = ((var__pacmate_houses3 == "" ? 0 : double.Parse(var__pacmate_houses3, cul)) + 1).ToString(cul))
                    {
                        var__pacmate_h2 = rnd.Next(1, (int)(var__pacmate_limit2 == "" ? 0 : double.Parse(var__pacmate_limit2, cul))).ToString(cul);
                        var__pacmate_houses2 = ((var__pacmate_h2 == "" ? 0 : double.Parse(var__pacmate_h2, cul)) * (var__pacmate_h == "" ? 0 : double.Parse(var__pacmate_h, cul))).ToString(cul);
                    }
                    // The loop body ran at least once, because the cost was above money on entry,
                    // so h2 holds the last roll.
                    var__pacmate_houses = var__pacmate_h2;
                }
                else
                {
                    var__pacmate_houses = var__pacmate_hotels1;
                }
                // houses2 holds the cost of the last roll here; if even that is over budget,
                // nothing is bought.
                if ((var__pacmate_houses2 == "" ? 0 : double.Parse(var__pacmate_houses2, cul)) > (var__pacmate_money == "" ? 0 : double.Parse(var__pacmate_money, cul)))
                {
                    return "";
                }
                // Passes z and the chosen count as strings to __pacmate_buildhouse, which applies
                // the count, the charge and the new rent.
                __pacmate_buildhouse(var__pacmate_z, var__pacmate_houses);
                return "";
            }

            catch (System.Exception __pacmate_buybuildings_error)
            {
                
                ShowError(__pacmate_buybuildings_error,"_pacmate_buybuildings");
                return "";
            }

        }

        /// <summary>
        /// Adds b buildings to space a. It updates column 11, charges the column 12 price times b
        /// through __player1_decreasemoney, and adjusts var__main_remaininghouses and
        /// var__main_remaininghotels. It then sets the rent in column 2 and announces the purchase.
        /// </summary>
        private string __pacmate_buildhouse(string var__pacmate_a, string var__pacmate_b)
        {
            string var__pacmate_num = "";
            string var__pacmate_hotels = "";
            string var__pacmate_h1 = "";
            string var__pacmate_comes = "";
            string var__pacmate_squarename = "";
            string var__pacmate_comes1 = "";
            string var__pacmate_comes2 = "";
            string var__pacmate_comes3 = "";
            string var__pacmate_comes4 = "";
            string var__pacmate_comes5 = "";
            string var__pacmate_comes6 = "";
            string var__pacmate_comes7 = "";
            try
            {
                var__pacmate_num = var__pacmate_a;
                // The count is stored back with ToString(cul), so whole counts read as "1" to "5"
                // in the rent tests below.
                var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 11] = ((((var__pacmate_comes = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 11])) == null ? 0 : double.Parse((var__pacmate_comes=="" ? "0" : var__pacmate_comes), cul)) + (var__pacmate_b == "" ? 0 : double.Parse(var__pacmate_b, cul))).ToString(cul);
                // The charge is the column 12 price times b; for example, 150 times 2 charges 300.
                var__pacmate_h1 = ((((var__pacmate_comes1 = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 12])) == null ? 0 : double.Parse((var__pacmate_comes1=="" ? "0" : var__pacmate_comes1), cul)) * (var__pacmate_b == "" ? 0 : double.Parse(var__pacmate_b, cul))).ToString(cul);
                __player1_decreasemoney(var__pacmate_h1);
                // Below 5, b houses leave the house stock. At 5 or more, one hotel leaves the
                // stock, four houses return, and the new count is copied into the field
                // var__pacmate_houses for __pacmate_housescheck. Example: a count of 3 plus a b of
                // 2 gives 5, so remaininghotels drops by 1 and remaininghouses rises by 4.
                if ((((var__pacmate_comes2 = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 11])) == null ? 0 : double.Parse((var__pacmate_comes2=="" ? "0" : var__pacmate_comes2), cul)) < 5)
                {
                    this.var__main_remaininghouses = ((var__main_remaininghouses == "" ? 0 : double.Parse(var__main_remaininghouses, cul)) - (var__pacmate_b == "" ? 0 : double.Parse(var__pacmate_b, cul))).ToString(cul);
                }
                else
                {
                    this.var__main_remaininghotels = ((var__main_remaininghotels == "" ? 0 : double.Parse(var__main_remaininghotels, cul)) - 1).ToString(cul);
                    this.var__main_remaininghouses = ((var__main_remaininghouses == "" ? 0 : double.Parse(var__main_remaininghouses, cul)) + 4).ToString(cul);
                    this.var__pacmate_houses = ((var__pacmate_hotels = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 11]) == null ? "" : var__pacmate_hotels);
                }
                // Column 2 takes its rent from column 3 for a count of 1, up to column 7 for a
                // count of 5. Any count outside 1 to 5 leaves column 2 unchanged.
                if (LCompareEqual(((var__pacmate_comes3 = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 11]) == null ? "" : var__pacmate_comes3), "1"))
                {
                    var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 2] = ((var__pacmate_squarename = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 3]) == null ? "" : var__pacmate_squarename);
                }
                if (LCompareEqual(((var__pacmate_comes4 = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 11]) == null ? "" : var__pacmate_comes4), "2"))
                {
                    var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 2] = ((var__pacmate_squarename = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 4]) == null ? "" : var__pacmate_squarename);
                }
                if (LCompareEqual(((var__pacmate_comes5 = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 11]) == null ? "" : var__pacmate_comes5), "3"))
                {
                    var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 2] = ((var__pacmate_squarename = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 5]) == null ? "" : var__pacmate_squarename);
                }
                if (LCompareEqual(((var__pacmate_comes6 = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 11]) == null ? "" : var__pacmate_comes6), "4"))
                {
                    var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 2] = ((var__pacmate_squarename = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 6]) == null ? "" : var__pacmate_squarename);
                }
                if (LCompareEqual(((var__pacmate_comes7 = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 11]) == null ? "" : var__pacmate_comes7), "5"))
                {
                    var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 2] = ((var__pacmate_squarename = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 7]) == null ? "" : var__pacmate_squarename);
                }
                // Only the wording differs: "houses" when b is above 1, "house" otherwise. Both
                // messages show the new column 2 rent.
                if ((var__pacmate_b == "" ? 0 : double.Parse(var__pacmate_b, cul)) > 1)
                {
                    ((int)System.Windows.Forms.MessageBox.Show((var__main_ai + " has purchased " + var__pacmate_b + (" houses") + " on " + ((var__pacmate_squarename = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 0]) == null ? "" : var__pacmate_squarename) + " which now has a rent of $" + ((var__pacmate_comes6 = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 2]) == null ? "" : var__pacmate_comes6)), "Bought Houses", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
                }
                else
                {
                    ((int)System.Windows.Forms.MessageBox.Show((var__main_ai + " has purchased " + var__pacmate_b + (" house") + " on " + ((var__pacmate_squarename = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 0]) == null ? "" : var__pacmate_squarename) + " which now has a rent of $" + ((var__pacmate_comes6 = var__main_properties[(int)(var__pacmate_num == "" ? 0 : double.Parse(var__pacmate_num, cul)), 2]) == null ? "" : var__pacmate_comes6)), "Bought Houses", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
                }
                // The sound file is taken from the b4pdir folder. The sleep then pauses the
                // calling thread for two seconds before the method returns.
                this.Other.Sound(System.IO.Path.Combine(b4pdir,"construction Site.wav"));
                System.Threading.Thread.Sleep(2000);
                return "";
            }

            catch (System.Exception __pacmate_buildhouse_error)
            {
                
                ShowError(__pacmate_buildhouse_error,"_pacmate_buildhouse");
                return "";
            }

        }

        /// <summary>
        /// Returns the first qualifying space index, from 0 upward, as a string, or "0" when none
        /// of the 40 spaces qualifies. The "0" fallback is also what a match on space 0 returns.
        /// Example: if only space 6 qualifies, the result is "6".
        /// </summary>
        private string __pacmate_pickproperty()
        {
            string var__pacmate_check1 = "";
            string var__pacmate_check2 = "";
            string var__pacmate_gotcha = "";
            string var__pacmate_comes = "";
            string var__pacmate_word = "";
            string var__pacmate_comes1 = "";
            string var__pacmate_playermoney = "";
            try
            {
                var__pacmate_check1 = "false";
                var__pacmate_check2 = "0";
                var__pacmate_gotcha = "0";
                // The loop ends either on the break after a match or once check2 reaches "40".
                while (!(var__pacmate_check1.ToLower(cul) == "true") && !LCompareEqual(var__pacmate_check2, "40"))
                {
                    // A positive building price in column 12 marks a buildable space. The count in
                    // column 11 must be under the cap of 5, and the price must be strictly below
                    // current cash.
                    if ((((var__pacmate_comes = var__main_properties[(int)(var__pacmate_check2 == "" ? 0 : double.Parse(var__pacmate_check2, cul)), 12])) == null ? 0 : double.Parse((var__pacmate_comes=="" ? "0" : var__pacmate_comes), cul)) > 0)
                    {
                        if ((((var__pacmate_word = var__main_properties[(int)(var__pacmate_check2 == "" ? 0 : double.Parse(var__pacmate_check2, cul)), 11])) == null ? 0 : double.Parse((var__pacmate_word=="" ? "0" : var__pacmate_word), cul)) < 5)
                        {
                            if ((((var__pacmate_comes1 = var__main_properties[(int)(var__pacmate_check2 == "" ? 0 : double.Parse(var__pacmate_check2, cul)), 12])) == null ? 0 : double.Parse((var__pacmate_comes1=="" ? "0" : var__pacmate_comes1), cul)) < (((var__pacmate_playermoney = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 14])) == null ? 0 : double.Parse((var__pacmate_playermoney=="" ? "0" : var__pacmate_playermoney), cul)))
                            {
                                // Breaking here skips the increment, so check2 still holds the
                                // matched index and the test below lets it through.
                                var__pacmate_gotcha = var__pacmate_check2;
                                break;
                            }
                        }
                    }
                    var__pacmate_check2 = ((var__pacmate_check2 == "" ? 0 : double.Parse(var__pacmate_check2, cul)) + 1).ToString(cul);
                }
                // check2 is above 39 only when the scan ran past the last space without a match.
                if ((var__pacmate_check2 == "" ? 0 : double.Parse(var__pacmate_check2, cul)) > 39)
                {
                    return ("0");
                }
                return var__pacmate_gotcha;
            }

            catch (System.Exception __pacmate_pickproperty_error)
            {
                
                ShowError(__pacmate_pickproperty_error,"_pacmate_pickproperty");
                return "";
            }

        }

        /// <summary>
        /// Calls __authorization_checkforfile and returns an empty string; any exception from it is
        /// reported through ShowError.
        /// </summary>
        private string __main_app_start()
        {
            try
            {
                __authorization_checkforfile();
                return "";
            }

            catch (System.Exception __main_app_start_error)
            {
                
                ShowError(__main_app_start_error,"_main_app_start");
                return "";
            }

        }

    }
}

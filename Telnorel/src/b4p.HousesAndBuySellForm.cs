/*
 * Runs the property-management dialogs of a board game. A properties list form opens a buy/sell
 * form, where the player buys or sells houses and hotels or sells a whole square back to the bank.
 * All game state lives in shared string fields and string tables: var__main_properties holds a row
 * per square (name, owner, current rent, rent tiers, mortgage data, building count, house price,
 * base rent, type), and var__player1_player holds the current player's row. Numbers are parsed
 * from and written back as text with the shared culture cul, and an empty string is read as zero.
 * __propertyform_addhouses and __propertyform_addhotel fill the buy form's combo box for a square.
 * The buy and sell handlers change the building count, the player's money and the bank's stock,
 * recompute rent through __buyform_renttest, and end with __buyform_close_click, which returns
 * focus to the properties form.
 */
using System;
using System.Windows.Forms;
using System.IO;
using StringsEx;
using System.Drawing;
using System.Threading;
using Telnorel.EnhancedControls;

namespace Telnorel {
    public partial class b4p {

        /// <summary>
        /// Timer handler that selects the next entry in the property list and then re-checks houses;
        /// the counter is kept between ticks and set back to "0" when the timer is started.
        /// </summary>
        string __propertyform_pmselect_tick() {
            // The counter is stored as text and an empty string counts as 0; it is the index
            // selected on this tick and, after the increment, the next one. With three items the
            // ticks select 0, 1 and 2, and the third tick raises the counter to "3", equal to
            // Items.Count, which stops the timer.
            string _propertyform_pmselect_tick;
            try 
            {
                {
                    // Selection is skipped once the counter reaches the item count, so
                    // SelectedIndex is never set out of range; an empty list selects nothing.
                    if (((var__propertyform_propertytimer == "" ? 0d : double.Parse(var__propertyform_propertytimer, cul)) < __propertyform_listbox1.Items.Count)) {
                        __propertyform_listbox1.SelectedIndex = (int) (var__propertyform_propertytimer == "" ? 0d : double.Parse(var__propertyform_propertytimer, cul));
                    }
                    var__propertyform_propertytimer = (((var__propertyform_propertytimer == "" ? 0d : double.Parse(var__propertyform_propertytimer, cul)) + 1d)).ToString(cul);
                    // The timer is disabled once every item has been selected.
                    if (LCompareEqual(var__propertyform_propertytimer, __propertyform_listbox1.Items.Count.ToString(cul))) {
                        __propertyform_pmselect.Enabled = bool.Parse("false".ToLower(cul));
                    }
                    // Runs on every tick, including the last one that disables the timer, so the
                    // check follows each new selection.
                    __pacmate_housescheck();

                    _propertyform_pmselect_tick = "";
                    return _propertyform_pmselect_tick;
                }
            } catch ( Exception e ) {
             ShowError(e, "_propertyform_pmselect_tick"); return "";}
        }
        /// <summary>
        /// Takes the square index as text and returns an empty string whatever it decides; any
        /// exception goes to ShowError under the method's name, as in every method here.
        /// </summary>
        string __propertyform_addhouses(string var__propertyform_a) {
            string _propertyform_addhouses , propertytype = "", rrutilcheck = "";
            try 
            {
                {
                    // Column 15 holds the square's type; an empty argument means square 0, and a
                    // null type reads as an empty string, so a square with no type gets the Houses
                    // option.
                    propertytype = var__main_properties[(int) (var__propertyform_a == "" ? 0d : double.Parse(var__propertyform_a, cul)), 15];
                    // Houses are offered only for ordinary streets; a status of "utility" or
                    // "rail" in column 15 excludes them.
                    if (!(LCompareEqual(propertytype==null ? "" : propertytype, "utility")) && !(LCompareEqual(var__main_properties[(int) (var__propertyform_a == "" ? 0d : double.Parse(var__propertyform_a, cul)), 15] ?? "", "rail"))) {
                        rrutilcheck = "true";
                    }
                    else {
                        rrutilcheck = "false";
                    }
                    // rrutilcheck only carries the type test as "true" or "false". The combo box
                    // is not cleared here; __buyform_close_click empties it when the buy form
                    // closes.
                    if (rrutilcheck.ToString(cul).ToLower(cul) == "true") {
                        __buyform_combobox1.Items.Add("Houses");
                    } 

                    _propertyform_addhouses = "";
                    return _propertyform_addhouses;
                }
            } catch ( Exception e ) {
             ShowError(e, "_propertyform_addhouses"); return "";}
        }
        /// <summary>
        /// Column 11 is the building count, where "5" stands for a hotel, as written by
        /// __buyform_buy_click and tested by __buyform_sellinghotel.
        /// </summary>
        string __propertyform_addhotel(string var__propertyform_a) {
            string _propertyform_addhotel;
            try 
            {
                {
                    // A null or empty count reads as 0. The test is >= 4, so Hotel is offered both
                    // on a square with four houses, to buy one, and on a square that already has a
                    // hotel, to sell it.
                    if (((var__main_properties[(int) (var__propertyform_a == "" ? 0d : double.Parse(var__propertyform_a, cul)), 11]==null ? 0d : double.Parse(var__main_properties[(int) (var__propertyform_a == "" ? 0d : double.Parse(var__propertyform_a, cul)), 11]==""?"0":var__main_properties[(int) (var__propertyform_a == "" ? 0d : double.Parse(var__propertyform_a, cul)), 11], cul)) >= 4d)) {
                        __buyform_combobox1.Items.Add("Hotel");
                    }

                    _propertyform_addhotel = "";
                    return _propertyform_addhotel;
                }
            } catch ( Exception e ) {
             ShowError(e, "_propertyform_addhotel"); return "";}
        }
        string __propertyform_utilitydeed() {
            string _propertyform_utilitydeed;
            try 
            {
                {
                    ((int) MessageBox.Show("If one utility is owned then rent is 4 times the number on the dice. If both utilities are owned by the same person then rent is 10 times the number on the dice. The mortgage value is $75", "Utility Deed", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);

                    // Shows fixed rule text only and changes no game state; the box's result is
                    // turned into text and dropped.
                    _propertyform_utilitydeed = "";
                    return _propertyform_utilitydeed;
                }
            } catch ( Exception e ) {
             ShowError(e, "_propertyform_utilitydeed"); return "";}
        }
        /// <summary>
        /// Tells a player who lacks money whether any owned square is left to mortgage; when none
        /// is, the player goes bankrupt.
        /// </summary>
        string __propertyform_notenoughmoney() {
            string _propertyform_notenoughmoney , canmortgage = "", propertynum = "", propertyowner = "", propertystatus = "";
            try 
            {
                {
                    // propertynum walks the square indices as text. canmortgage becomes "1" as
                    // soon as a square turns up that the current player owns and whose column 9
                    // reads "no".
                    propertynum = "0";
                    canmortgage = "0";
                    // Scans property indices 0 through 39, stopping early at the first hit.
                    while (!(LCompareEqual(propertynum, "40")) && !(LCompareEqual(canmortgage, "1"))) {
                        // The assignment in the condition reads column 1, the owner, and the
                        // branch maps null to an empty string so the comparison below never gets
                        // null.
                        if ((propertyowner = var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 1])!=null) {
                            propertyowner = var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 1];
                        }
                        else {
                            propertyowner = "";
                        }
                        // The owner is matched against column 0 of the current player's row,
                        // picked by var__player1_playnum. Column 9 reading "no" is the unmortgaged
                        // state (__buyform_sell_click treats any other value as mortgaged), so
                        // such a square can still raise money.
                        if (CompareEqual(propertyowner, var__player1_player[(int) (var__player1_playnum == "" ? 0d : double.Parse(var__player1_playnum, cul)), 0] ?? "")) {
                            propertystatus = var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 9];
                            if (LCompareEqual(propertystatus==null ? "" : propertystatus, "no")) {
                                canmortgage = "1";
                            }
                        }
                        propertynum = (((propertynum == "" ? 0d : double.Parse(propertynum, cul)) + 1d)).ToString(cul);
                    }
                    // With an unmortgaged square left, the player is only told so and an empty
                    // string comes back, leaving the debt in place.
                    if (LCompareEqual(canmortgage, "1")) {
                        ((int) MessageBox.Show("You still do not have enough money and you still have some properties to mortgage.", "not enough money", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                        _propertyform_notenoughmoney = "";
                        return _propertyform_notenoughmoney;
                    } 
                    else {
                        // Nothing is left to raise money on: the player is out, nothing stays
                        // owed, and the caller closes the form.
                        __player1_bankrupt2();
                        // "bankrupt" is the only non-empty result this method returns, so the
                        // caller can tell bankruptcy from the plain warning.
                        var__board_payrent1 = "0";
                        return "bankrupt";
                    }

                    _propertyform_notenoughmoney = "";
                    return _propertyform_notenoughmoney;
                }
            } catch ( Exception e ) {
             ShowError(e, "_propertyform_notenoughmoney"); return "";}
        }
        string __buyform_buy_click() {
            string _buyform_buy_click , cost = "", houseshotelsend = "", housesanswer = "", hotelanswer = "", houseword = "";
            try 
            {
                {
                    // The selected combo entry picks the branch. A selection must exist: with
                    // none, Items[-1] throws and the click ends in ShowError.
                    cost = "0";
                    if ((__buyform_combobox1.Items[__buyform_combobox1.SelectedIndex] as string) == "Houses") {
                        // houseshotelsend first holds the count after the purchase: the number box
                        // value plus column 11, null or empty read as 0. With two houses and 3
                        // requested it is 5, which fails the limit of four below.
                        houseshotelsend = ((double) (__buyform_num1.Value) + (var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 11]==null ? 0d : double.Parse(var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 11]==""?"0":var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 11], cul))).ToString(cul);
                        if (((houseshotelsend == "" ? 0d : double.Parse(houseshotelsend, cul)) > 4d)) {
                            ((int) MessageBox.Show("You do not have enough room for that many houses. Try a lesser number", "Too Many Houses", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                            _buyform_buy_click = "";
                            return _buyform_buy_click;
                        }
                        // Cost is the column 12 house price times the number requested, e.g. 50 ×
                        // 3 = 150, checked against column 14 of the current player's row, the
                        // money. A cost equal to the money passes.
                        cost = ((var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 12]==null ? 0d : double.Parse(var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 12]==""?"0":var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 12], cul)) * (double) (__buyform_num1.Value)).ToString(cul);
                        if ((cost == "" ? 0d : double.Parse(cost, cul)) > (var__player1_player[(int) (var__player1_playnum == "" ? 0d : double.Parse(var__player1_playnum, cul)), 14]==null ? 0d : double.Parse(var__player1_player[(int) (var__player1_playnum == "" ? 0d : double.Parse(var__player1_playnum, cul)), 14]==""?"0":var__player1_player[(int) (var__player1_playnum == "" ? 0d : double.Parse(var__player1_playnum, cul)), 14], cul))) {
                            ((int) MessageBox.Show("You can not afford that many houses. Try a lesser number, or try again later.", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                            _buyform_buy_click = "";
                            return _buyform_buy_click;
                        }
                        else {
                            // The same product is computed again in the other order, so the
                            // confirmation shows the figure that was just checked.
                            cost = ((double) (__buyform_num1.Value) * (var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 12]==null ? 0d : double.Parse(var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 12]==""?"0":var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 12], cul))).ToString(cul);
                            if ((double) (__buyform_num1.Value) > 1d) {
                                houseword = "houses";
                            } 
                            else {
                                houseword = "house";
                            }

                            housesanswer = ((int) MessageBox.Show("You are going to buy " + __buyform_num1.Value.ToString(cul) + houseword + " for a total dollar value of " + cost + ". Do you want to proceed with your transaction?", "Transaction", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                            // MessageBox returns a DialogResult and Yes has the value 6, so "6"
                            // means Yes; any other answer changes nothing.
                            if (LCompareEqual(housesanswer, "6")) {
                                // Money is taken before the count changes. Thread.Sleep blocks the
                                // UI thread for four seconds while the sound plays, so the forms
                                // do not respond in that time.
                                __player1_decreasemoney(cost);
                                this.Other.Sound(Path.Combine(b4pdir, "Construction site.wav"));
                                System.Threading.Thread.Sleep(4000);
                                // Column 11 gets the old count plus the purchase.
                                // __buyform_renttest must run after this write because it picks
                                // rent from the new count; three houses, for example, copy column
                                // 5 into column 2.
                                var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 11] = ((var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 11]==null ? 0d : double.Parse(var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 11]==""?"0":var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 11], cul)) + (double) (__buyform_num1.Value)).ToString(cul);
                                __buyform_renttest();
                                // The number box maximum is set back to four before the form
                                // closes.
                                __buyform_numberboxadjust();
                                __buyform_close_click();
                                _buyform_buy_click = "";
                                return _buyform_buy_click;
                            } 
                            else {
                                _buyform_buy_click = "";
                                return _buyform_buy_click;
                            }
                        }
                    }
                    else if ((__buyform_combobox1.Items[__buyform_combobox1.SelectedIndex] as string) == "Hotel") {
                        // A hotel is bought only on a square with four houses and no hotel yet.
                        if (__buyform_checknumberofhouses() != "true") {
                            return "";
                        }
                        // The hotel price shown and charged is column 12, the same figure as one
                        // house.
                        hotelanswer = ((int) MessageBox.Show("You are buying a hotel for $" + (var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 12] ?? "") + " to proceed click yes or click no to cancel", "Buying Hotel", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                        if (LCompareEqual(hotelanswer, "6")) {
                            // Writing "5" marks the hotel, and column 2 takes the hotel rent from
                            // column 7 directly instead of through __buyform_renttest, which has
                            // no case for a count of 5.
                            var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 11] = "5";
                            var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 2] = var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 7] ?? "";
                            cost = var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 12] ?? "";
                            __player1_decreasemoney(cost);
                            this.Other.Sound(Path.Combine(b4pdir, "Construction site.wav"));
                            System.Threading.Thread.Sleep(2500);
                            // The four houses the hotel replaces return to the bank's stock and
                            // one hotel leaves it; __buyform_sellinghotel reverses both counts.
                            var__main_remaininghouses = ((var__main_remaininghouses == "" ? 0d : double.Parse(var__main_remaininghouses, cul)) + 4d).ToString(cul);
                            var__main_remaininghotels = ((var__main_remaininghotels == "" ? 0d : double.Parse(var__main_remaininghotels, cul)) - 1d).ToString(cul);
                            // houseshotelsend is reused for the square's name from column 0, null
                            // mapped to empty, for the rent message.
                            if ((houseshotelsend = var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 0])!=null) {
                                houseshotelsend = var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 0];
                            }
                            else {
                                houseshotelsend = "";
                            }
                            ((int) MessageBox.Show(houseshotelsend + " now has a rent of $" + (var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 2] ?? ""), "Property Rent", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                        }
                        else {
                            _buyform_buy_click = "";
                            return _buyform_buy_click;
                        }
                    }
                    // Reached after a confirmed hotel purchase or when the selection is neither
                    // Houses nor Hotel; the Houses branch and a declined hotel return without
                    // closing.
                    __buyform_close_click();

                    _buyform_buy_click = "";
                    return _buyform_buy_click;
                }
            } catch ( Exception e ) {
             ShowError(e, "_buyform_buy_click"); return "";}
        }
        string __buyform_renttest() {
            string _buyform_renttest , propertynum = "", propertyname = "";
            try 
            {
                {
                    // Column 2 is the current rent. Counts "0" to "4" copy it from column 14 (base
                    // rent) or columns 3 to 6. The count is compared as text, so only those exact
                    // strings match, and any other value, such as "5" for a hotel, leaves the rent
                    // as it was.
                    propertynum = var__buyform_propertynum;
                    if (LCompareEqual(var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 11] ?? "", "0")) {
                        var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 2] = var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 14] ?? "";
                    }
                    if (LCompareEqual(var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 11] ?? "", "1")) {
                        var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 2] = var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 3] ?? "";
                    }
                    if (LCompareEqual(var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 11] ?? "", "2")) {
                        var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 2] = var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 4] ?? "";
                    }
                    if (LCompareEqual(var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 11] ?? "", "3")) {
                        var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 2] = var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 5] ?? "";
                    }
                    if (LCompareEqual(var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 11] ?? "", "4")) {
                        var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 2] = var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 6] ?? "";
                    }
                    // The name from column 0, null mapped to empty, heads the message, which shows
                    // on every call even when the rent did not change.
                    if ((propertyname = var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 0])!=null) {
                        propertyname = var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 0];
                    }
                    else {
                        propertyname = "";
                    }
                    ((int) MessageBox.Show(propertyname + " new rent is " + (var__main_properties[(int) (propertynum == "" ? 0d : double.Parse(propertynum, cul)), 2] ?? ""), "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);

                    _buyform_renttest = "";
                    return _buyform_renttest;
                }
            } catch ( Exception e ) {
             ShowError(e, "_buyform_renttest"); return "";}
        }
        string __buyform_sell_click() {
            string _buyform_sell_click , checkmortgage = "", propertyname = "";
            try 
            {
                {
                    // Column 9 is read with null mapped to empty. Only the exact text "no" allows
                    // a sale, so a null value is handled like a mortgaged square.
                    if ((checkmortgage = var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 9])!=null) {
                        checkmortgage = var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 9];
                    }
                    else {
                        checkmortgage = "";
                    }
                    if (LCompareEqual(checkmortgage, "no")) {
                        // The combo entry picks which sale runs; each helper shows its own
                        // confirmation and closes the form only on Yes. An entry other than these
                        // three leaves the form open with nothing done.
                        if ((__buyform_combobox1.Items[__buyform_combobox1.SelectedIndex] as string) == "Houses") {
                            __buyform_sellinghouses();
                            _buyform_sell_click = "";
                            return _buyform_sell_click;
                        } 
                        else if ((__buyform_combobox1.Items[__buyform_combobox1.SelectedIndex] as string) == "Hotel") {
                            __buyform_sellinghotel();
                            _buyform_sell_click = "";
                            return _buyform_sell_click;
                        } 
                        else if ((__buyform_combobox1.Items[__buyform_combobox1.SelectedIndex] as string) == "Property") {
                            __buyform_sellingproperty();
                            _buyform_sell_click = "";
                            return _buyform_sell_click;
                        }
                    }
                    else {
                        // Column 8, the mortgage value, is quoted as the sum to repay before
                        // anything on the square can be sold.
                        if ((propertyname = var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 0])!=null) {
                            propertyname = var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 0];
                        }
                        else {
                            propertyname = "";
                        }
                        ((int) MessageBox.Show(propertyname + " is currently mortgaged. You must pay back the mortgage value of $" + (var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 8] ?? "") + " before you can sell this property or any of it's buildings.", "Property Mortgaged", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                        _buyform_sell_click = "";
                        return _buyform_sell_click;
                    }
                    _buyform_sell_click = "";
                    return _buyform_sell_click;
                }
            } catch ( Exception e ) {
             ShowError(e, "_buyform_sell_click"); return "";}
        }
        string __buyform_close_click() {
            string _buyform_close_click;
            try 
            {
                {
                    // Resets the dialog for its next use: the number box goes back to 1 and the
                    // combo box is emptied, so the add methods start from a blank list.
                    __buyform_num1.Value = new decimal(1);
                    __buyform_combobox1.Items.Clear();
                    // dnclose must be "true" before close() because the form's close handler,
                    // __buyform_form1_close, shuts the whole program down when it is not.
                    var__buyform_dnclose = "true";
                    __buyform_form1.close();
                    // With firsttime at "0", the next __buyform_bf1_gotfocus selects the first
                    // combo entry and restarts the comboboxchange timer, which is stopped here.
                    var__buyform_firsttime = "0";
                    if (__buyform_comboboxchange.Enabled.ToString(cul).ToLower(cul) == "true") {
                        __buyform_comboboxchange.Enabled = bool.Parse("false".ToLower(cul));
                    }
                    // The properties form gets its title back and is enabled and focused again.
                    __propertyform_form1.Text = "Properties";
                    __propertyform_form1.Enabled = bool.Parse("true".ToLower(cul));
                    __propertyform_form1.Focus();

                    _buyform_close_click = "";
                    return _buyform_close_click;
                }
            } catch ( Exception e ) {
             ShowError(e, "_buyform_close_click"); return "";}
        }
        string __buyform_help_click() {
            string _buyform_help_click;
            try 
            {
                {
                    ((int) MessageBox.Show("In the combobox you can have up to three options depending on the property. If property is selected, then you only have the option to sell the property if you wish. You can do this by clicking the sell button. If Houses is in the combobox then a number select box will appear. scroll up or down to select the number of houses that you wish to buy or sell and click the appropriate button. If hotel is selected then press the appropriate button to either buy or sell your hotel. In order for hotel to be in the combobox you must have four houses on the property. Click close when you are finished", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);

                    _buyform_help_click = "";
                    return _buyform_help_click;
                }
            } catch ( Exception e ) {
             ShowError(e, "_buyform_help_click"); return "";}
        }
        string __buyform_form1_close() {
            string _buyform_form1_close;
            try 
            {
                {
                    // The flag is lower-cased and compared with "true"; any other value marks a
                    // close that did not come from __buyform_close_click and ends the program,
                    // through mainForm when it exists and CloseProgram otherwise.
                    if ((!(var__buyform_dnclose.ToLower(cul) == "true")).ToString(cul).ToLower(cul) == "true") {
                        if (mainForm != null) {
                            mainForm.Close();
                        } 
                        else {
                            CloseProgram();
                        }
                        _buyform_form1_close = "";
                        return _buyform_form1_close;
                    }

                    _buyform_form1_close = "";
                    return _buyform_form1_close;
                }
            } catch ( Exception e ) {
             ShowError(e, "_buyform_form1_close"); return "";}
        }
        string __buyform_bf1_gotfocus() {
            string _buyform_bf1_gotfocus;
            try 
            {
                {
                    // The layout runs only while alreadysized is not "true"; the flag is set
                    // first, so later focus events skip it.
                    if ((!(var__buyform_alreadysized.ToLower(cul) == "true")).ToString(cul).ToLower(cul) == "true") {
                        var__buyform_alreadysized = "true";
                        // The cancel control stays hidden but still anchors the layout: Help is
                        // placed to its right at 40 + 72 + 5 = 117, on the row at Top 40.
                        __buyform_cancel.Visible = bool.Parse("false".ToLower(cul));
                        __buyform_cancel.Font = new Font(__buyform_cancel.Font.Name, 12f, __buyform_cancel.Font.Style);
                        __buyform_cancel.Height = 20;
                        __buyform_cancel.Left = 40;
                        __buyform_cancel.Top = 40;
                        __buyform_cancel.Width = 72;
                        __buyform_cancel.Text = "Help";
                        __buyform_close.Top = 80;
                        __buyform_close.Font = new Font(__buyform_close.Font.Name, 12f, __buyform_close.Font.Style);
                        __buyform_close.Left = 40;
                        __buyform_close.Width = 60;
                        __buyform_close.Height = 20;
                        __buyform_help.Font = new Font(__buyform_help.Font.Name, 12f, __buyform_help.Font.Style);
                        __buyform_help.Height = 20;
                        // The divisions by 1 and the final * 1 leave the values unchanged.
                        __buyform_help.Left = (int) (((double) (__buyform_cancel.Left / 1) + (double) (__buyform_cancel.Width / 1) + 5d) * 1d);
                        __buyform_help.Top = 40;
                        __buyform_help.Width = 48;
                        __buyform_buy.Font = new Font(__buyform_buy.Font.Name, 12f, __buyform_buy.Font.Style);
                        __buyform_buy.Height = 20;
                        // Buy and Sell are chained right of Close on the row at Top 80: Buy at 40
                        // + 60 + 5 = 105 and Sell at 105 + 38 + 5 = 148.
                        __buyform_buy.Left = (int) (((double) (__buyform_close.Left / 1) + (double) (__buyform_close.Width / 1) + 5d) * 1d);
                        __buyform_buy.Top = 80;
                        __buyform_buy.Width = 38;
                        __buyform_sell.Font = new Font(__buyform_sell.Font.Name, 12f, __buyform_sell.Font.Style);
                        __buyform_sell.Height = 20;
                        __buyform_sell.Left = (int) (((double) (__buyform_buy.Left / 1) + (double) (__buyform_buy.Width / 1) + 5d) * 1d);
                        __buyform_sell.Top = 80;
                        __buyform_sell.Width = 50;
                        __buyform_sell.Visible = bool.Parse("true".ToLower(cul));
                        __buyform_sell.Enabled = bool.Parse("true".ToLower(cul));
                        __buyform_num1.Left = 40;
                        __buyform_num1.Top = 110;
                        // The number box and combo box start at x = 40, and their width is the
                        // primary screen width minus 40, so on a 240-pixel screen they are 200
                        // wide.
                        __buyform_num1.Width = (int) (((double) (Screen.PrimaryScreen.Bounds.Width / 1d) - 40d) * 1d);
                        __buyform_combobox1.Font = new Font(__buyform_combobox1.Font.Name, 12f, __buyform_combobox1.Font.Style);
                        __buyform_combobox1.Height = 90;
                        __buyform_combobox1.Left = 40;
                        __buyform_combobox1.Top = 130;
                        __buyform_combobox1.Width = (int) (((double) (Screen.PrimaryScreen.Bounds.Width / 1d) - 40d) * 1d);
                        __buyform_form1.Text = "Manage Properties Window";
                    }
                    // On the first focus after opening, the first entry is selected and the timer
                    // that follows the selection starts. The combo box must hold an entry by then;
                    // otherwise setting SelectedIndex to 0 throws and the handler ends in
                    // ShowError.
                    if (LCompareEqual(var__buyform_firsttime, "0")) {
                        __buyform_combobox1.Focus();
                        __buyform_combobox1.SelectedIndex = 0;
                        __buyform_comboboxchange.Enabled = bool.Parse("true".ToLower(cul));
                        var__buyform_firsttime = "1";
                    }
                    // A Property selection hides Buy, since from here a square itself can only be
                    // sold.
                    if ((__buyform_combobox1.Items[__buyform_combobox1.SelectedIndex] as string) == "Property") {
                        __buyform_buy.Visible = bool.Parse("false".ToLower(cul));
                    }

                    _buyform_bf1_gotfocus = "";
                    return _buyform_bf1_gotfocus;
                }
            } catch ( Exception e ) {
             ShowError(e, "_buyform_bf1_gotfocus"); return "";}
        }
        string __buyform_numberboxadjust() {
            try 
            {
                {
                    // Four is the largest house count a square takes, the same limit
                    // __buyform_buy_click checks.
                    __buyform_num1.Maximum = new decimal(4);
                    __buyform_num1.Refresh();
                    return "";
                }
            } catch ( Exception e ) {
             ShowError(e, "_buyform_numberboxadjust"); return "";}
        }

        /// <summary>
        /// Follows the combo box's selection: Houses shows Buy, Sell and the number box, Hotel
        /// shows Buy and Sell, Property shows only Sell.
        /// </summary>
        string __buyform_comboboxchange_tick() {
            string selected = "";
            try 
            {
                {
                    // The timer can tick while nothing is selected, for example after
                    // __buyform_close_click empties the combo box; such ticks do nothing.
                    if (__buyform_combobox1.SelectedIndex < 0) {
                        return "";
                    }
                    selected = __buyform_combobox1.Items[__buyform_combobox1.SelectedIndex] as string;
                    // Buy shows for Houses and Hotel, the number box only for Houses, and Sell for
                    // every entry.
                    __buyform_buy.Visible = selected != "Property";
                    __buyform_num1.Visible = selected == "Houses";
                    __buyform_sell.Visible = bool.Parse("true".ToLower(cul));
                    return "";
                }
            } catch ( Exception e ) {
             ShowError(e, "_buyform_comboboxchange_tick"); return "";}
        }
        /// <summary>
        /// Returns "true" when the square holds exactly four houses, the only count a hotel can
        /// be built on; otherwise it says why not and returns "false".
        /// </summary>
        string __buyform_checknumberofhouses() {
            try 
            {
                {
                    // Column 11 is compared as text with "4". A hotel square holds "5" and so
                    // fails like any square with fewer houses. An exception also yields "false",
                    // so the hotel purchase stops.
                    if (LCompareEqual(var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 11] ?? "", "4")) {
                        return "true";
                    }
                    ((int) MessageBox.Show("A hotel can only be built on a property with four houses and no hotel.", "Buying Hotel", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                    return "false";
                }
            } catch ( Exception e ) {
             ShowError(e, "_buyform_checknumberofhouses"); return "false";}
        }
        /// <summary>
        /// Sells the chosen number of houses back to the bank for half the house price (column 12)
        /// each; the rent goes back down with the house count.
        /// </summary>
        string __buyform_sellinghouses() {
            string houses = "", value = "";
            try 
            {
                {
                    // A count above 4 means a hotel stands on the square, so its houses cannot be
                    // sold this way; asking for more than the count is refused too. With 3 houses,
                    // selling 4 is refused.
                    houses = var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 11] ?? "";
                    if ((houses == "" ? 0d : double.Parse(houses, cul)) > 4d || (double) (__buyform_num1.Value) > (houses == "" ? 0d : double.Parse(houses, cul))) {
                        ((int) MessageBox.Show("You do not have that many houses on this property. Try a lesser number", "Too Many Houses", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                        return "";
                    }
                    // Half the house price per house: selling 2 houses priced 50 brings 2 × 50 / 2
                    // = 50. Column 12 is parsed with no null or empty check, so a missing price
                    // throws and ends in ShowError.
                    value = ((double) (__buyform_num1.Value) * double.Parse(var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 12], cul) / 2d).ToString(cul);
                    if (LCompareEqual(((int) MessageBox.Show("You are going to sell " + __buyform_num1.Value.ToString(cul) + " houses for a total dollar value of " + value + ". Do you want to proceed with your transaction?", "Transaction", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul), "6")) {
                        __player1_increasemoney(value);
                        // The count drops by the number sold and those houses return to the bank's
                        // stock; only then does __buyform_renttest set the rent for the lower
                        // count.
                        var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 11] = ((houses == "" ? 0d : double.Parse(houses, cul)) - (double) (__buyform_num1.Value)).ToString(cul);
                        var__main_remaininghouses = ((var__main_remaininghouses == "" ? 0d : double.Parse(var__main_remaininghouses, cul)) + (double) (__buyform_num1.Value)).ToString(cul);
                        __buyform_renttest();
                        __buyform_close_click();
                    }
                    return "";
                }
            } catch ( Exception e ) {
             ShowError(e, "_buyform_sellinghouses"); return "";}
        }
        /// <summary>
        /// Sells the hotel back to the bank for half its price; the square goes back to four
        /// houses, which leave the bank's stock, and their rent.
        /// </summary>
        string __buyform_sellinghotel() {
            string value = "";
            try 
            {
                {
                    // Only the exact text "5" counts as a hotel.
                    if (!LCompareEqual(var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 11] ?? "", "5")) {
                        ((int) MessageBox.Show("There is no hotel on this property.", "Selling Hotel", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                        return "";
                    }
                    // A hotel priced 200 in column 12 sells for 100.
                    value = (double.Parse(var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 12], cul) / 2d).ToString(cul);
                    if (LCompareEqual(((int) MessageBox.Show("You are selling your hotel for $" + value + " to proceed click yes or click no to cancel", "Selling Hotel", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul), "6")) {
                        __player1_increasemoney(value);
                        // Setting "4" before __buyform_renttest makes it copy the four-house rent
                        // from column 6.
                        var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 11] = "4";
                        var__main_remaininghouses = ((var__main_remaininghouses == "" ? 0d : double.Parse(var__main_remaininghouses, cul)) - 4d).ToString(cul);
                        var__main_remaininghotels = ((var__main_remaininghotels == "" ? 0d : double.Parse(var__main_remaininghotels, cul)) + 1d).ToString(cul);
                        __buyform_renttest();
                        __buyform_close_click();
                    }
                    return "";
                }
            } catch ( Exception e ) {
             ShowError(e, "_buyform_sellinghotel"); return "";}
        }
        /// <summary>
        /// Sells the square back to the bank for its mortgage value (column 8). Its buildings are
        /// sold first, at half the house price each (a hotel counts as five buildings).
        /// </summary>
        string __buyform_sellingproperty() {
            string buildings = "", value = "";
            try 
            {
                {
                    // The count in column 11 doubles as the number of buildings, so a hotel ("5")
                    // is paid as five houses at half price.
                    buildings = var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 11] ?? "";
                    // With a hotel, a house price of 50 and a mortgage value of 100, the total is
                    // 5 × 50 / 2 + 100 = 225. An empty count adds nothing, while a null or empty
                    // price or mortgage value throws.
                    value = ((buildings == "" ? 0d : double.Parse(buildings, cul)) * double.Parse(var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 12], cul) / 2d + double.Parse(var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 8], cul)).ToString(cul);
                    if (LCompareEqual(((int) MessageBox.Show("You are going to sell " + (var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 0] ?? "") + " and its buildings to the bank for $" + value + ". Do you want to proceed with your transaction?", "Selling Property", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul), "6")) {
                        __player1_increasemoney(value);
                        // A hotel returns one hotel to the bank's stock; any other count returns
                        // that many houses.
                        if (LCompareEqual(buildings, "5")) {
                            var__main_remaininghotels = ((var__main_remaininghotels == "" ? 0d : double.Parse(var__main_remaininghotels, cul)) + 1d).ToString(cul);
                        }
                        else {
                            var__main_remaininghouses = ((var__main_remaininghouses == "" ? 0d : double.Parse(var__main_remaininghouses, cul)) + (buildings == "" ? 0d : double.Parse(buildings, cul))).ToString(cul);
                        }
                        // The square goes back to unowned: owner cleared, count zero and rent
                        // reset to the base value in column 14. It then leaves the properties list
                        // by its name, so the list entries are expected to match column 0.
                        var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 1] = "";
                        var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 11] = "0";
                        var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 2] = var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 14];
                        __propertyform_listbox1.Items.Remove(var__main_properties[(int) (var__buyform_propertynum == "" ? 0d : double.Parse(var__buyform_propertynum, cul)), 0]);
                        __buyform_close_click();
                    }
                    return "";
                }
            } catch ( Exception e ) {
             ShowError(e, "_buyform_sellingproperty"); return "";}
        }

    }
}

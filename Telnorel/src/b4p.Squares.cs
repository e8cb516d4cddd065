/*
 * Handles what happens when the current player lands on or passes particular board squares:
 * passing Go, income and luxury tax, free parking, just visiting, ordinary, utility and railroad
 * rent, and owned or unowned property. It also holds the board form's focus, layout, close, timer
 * and properties-button handlers. All game state lives in string-typed shared arrays. The row for
 * the current player in var__player1_player is chosen by var__player1_playnum; column 0 holds the
 * name, 1 the sound prefix, 14 the money and 19 the flag for the properties button.
 * var__main_properties is indexed by square number, with column 0 the name, 1 the owner, 2 the
 * rent, 9 the mortgaged flag and 10 the price. Numbers are parsed from these strings with cul, an
 * empty or null cell counts as zero, and results are written back with ToString.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

using Telnorel.EnhancedControls;
using StringsEx;

namespace Telnorel
{
    public partial class b4p
    {
        /// <summary>
        /// Shows a notice, credits $200 through __player1_increasemoney and then pauses before
        /// returning. The catch reports any exception through ShowError and returns "", like every
        /// method here.
        /// </summary>
        string __board_passgo()
        {
            try
            {
                MessageBox.Show("You passed Go. So, you collect $200", "Passed Go", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
                __player1_increasemoney("200");
                // Blocks the calling thread for 1000 ms, so the form neither repaints nor takes
                // input during the pause.
                System.Threading.Thread.Sleep(1000);
                return "";
            }
            catch (Exception ex) { ShowError(ex, "_board_passgo"); return ""; }
            finally { }
        }
        /// <summary>
        /// Passes the tax choice to the income tax form and does not deduct anything itself. It
        /// enables both payment buttons, shows the form and disables the board form. That leaves
        /// the tax form as the only place for input, and the board stays disabled after this method
        /// returns.
        /// </summary>
        string __board_payincometax()
        {
            try
            {
                __incometax_tenpercent.Enabled = bool.Parse("true".ToLower(cul));
                __incometax_twohundred.Enabled = bool.Parse("true".ToLower(cul));
                __incometax_textbox1.Text = "You have landed on income tax. You can chooce to pay 10% of your current funds or $200. Click the appropriate button for your choice";
                // When var__board_pm is "1", the tax form's pm timer is also started with a 5000
                // ms interval.
                if (LCompareEqual(var__board_pm, "1"))
                {
                    __incometax_pmtimertimer1.Interval = 5000;
                    __incometax_pmtimertimer1.Enabled = bool.Parse("true".ToLower(cul));
                }
                __incometax_form1.show();
                __incometax_form1.Text = "Income Tax";
                __board_form1.Enabled = bool.Parse("false".ToLower(cul));
                return "";
            }
            catch (Exception ex) { ShowError(ex, "_board_payincometax"); return ""; }
            finally { }
        }
        /// <summary>
        /// var__board_center is the free parking pot, which __board_payluxurytax grows by 75 on
        /// each payment.
        /// </summary>
        string __board_getfreeparking()
        {
            try
            {
                // A pot below 1 only shows a notice; an empty string parses as 0 and takes this
                // branch.
                if ((var__board_center == "" ? 0 : double.Parse(var__board_center, cul)) < 1)
                {
                    MessageBox.Show("You landed on free parking", "Free Parking", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
                }
                else
                {
                    MessageBox.Show("You have landed on Free Parking. You receive $" + var__board_center, "Free Parking", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
                    // Pays out the whole pot and then empties it. For example, a pot of "150"
                    // gives the player 150 and leaves var__board_center at "0".
                    __player1_increasemoney(var__board_center);
                    var__board_center = "0";
                }
                return "";
            }
            catch (Exception ex) { ShowError(ex, "_board_getfreeparking"); return ""; }
            finally { }
        }
        /// <summary>
        /// Charges a fixed luxury tax of 75, first letting a player who is short raise money, then
        /// deducts it and adds it to the free parking pot. The scratch strings a to e only hold
        /// cells read inline from the arrays.
        /// </summary>
        string __board_payluxurytax()
        {
            string a = "";
            string b = "";
            string c = "";
            string d = "";
            string e = "";
            try
            {
                MessageBox.Show("You must pay a Luxury Tax of $75.00", "Luxury Tax", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
                // Reads column 14 of the current player's row. The player number is parsed as a
                // double and truncated to an int index, and a null cell counts as 0.
                if (((a = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 14]) == null ? 0 : double.Parse(a == "" ? "0" : a, cul)) < 75)
                {
                    if ((!LCompareEqual(var__board_pm, "1")).ToString(cul).ToLower(cul) == "true")
                    {
                        // Shortfall in dollars. For example, a balance of 40 gives b = 75 - 40 =
                        // "35", which the next message shows.
                        b = (75 - ((c = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 14]) == null ? 0 : double.Parse(c == "" ? "0" : c, cul))).ToString(cul);
                        MessageBox.Show("You do not have enough money. You will have to mortgage or sell something. You need " + b + " more dollars.", "Not Enough Money", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
                        // var__board_stop = "1" is the wait flag. The loop below only ends when
                        // code elsewhere resets it, for example after the player finishes with the
                        // property form.
                        var__board_stop = "1";
                        __propertyform_form1.show();
                        __propertyform_form1.Text = "Properties";
                        var__propertyform_form = "1";
                        __propertyform_propertylist();
                        __propertyform_listbox1.SelectedIndex = 0;
                        __propertyform_listbox1.Focus();
                        // Keeps pumping window messages so the property form stays usable while
                        // this method waits. The luxury tax is not paid until var__board_stop
                        // changes.
                        while (LCompareEqual(var__board_stop, "1")) { Application.DoEvents(); }
                    }
                }
                // In pm mode the shortfall is handed to __pacmate_mortgage instead. b is filled
                // only in the non-pm branch above, so here it still holds its initial empty
                // string.
                if (((d = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 14]) == null ? 0 : double.Parse(d == "" ? "0" : d, cul)) < 75 && LCompareEqual(var__board_pm, "1"))
                {
                    __pacmate_mortgage(b);
                }
                // The 75 is deducted after both shortfall paths, whether or not the player raised
                // the money.
                __player1_decreasemoney("75");
                __board_money.Text = (e = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 14]) == null ? "" : e;
                // Adds the tax to the free parking pot. For example, a pot of "100" becomes "175".
                var__board_center = ((var__board_center == "" ? 0 : double.Parse(var__board_center, cul)) + 75).ToString(cul);
                return "";
            }
            catch (Exception ex) { ShowError(ex, "_board_payluxurytax"); return ""; }
            finally { }
        }
        /// <summary>
        /// Only shows a notice; no money or state changes.
        /// </summary>
        string __board_justvisiting()
        {
            try
            {
                MessageBox.Show("You are visiting someone in Jail", "Just Visiting", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
                return "";
            }
            catch (Exception ex) { ShowError(ex, "_board_justvisiting"); return ""; }
            finally { }
        }
        /// <summary>
        /// Collects rent for the square returned by __player1_getlocation. Squares "12" and "28"
        /// take an early path of their own. On every other square the payer is charged the rent in
        /// column 2, and the owner is credited the amount passed in var__board_a.
        /// </summary>
        string __board_payrent(string var__board_a)
        {
            string a = "";
            string b = "";
            string c = "";
            string d = "";
            string e = "";
            string g = "";
            string i = "";
            string l = "";
            string m = "";
            string n = "";
            string o = "";
            string p = "";
            string q = "";
            string r = "";
            string s = "";
            try
            {
                // a is the utility rent. It stays "0" throughout, so on the utility path the money
                // check compares against 0 and each matching owner is credited 0.
                a = "0";
                // The location is compared as a string, so only the exact texts "12" and "28"
                // select the utility path.
                if (__player1_getlocation() == "12" || __player1_getlocation() == "28")
                {
                    // When both utility squares list the same owner in column 1, the utilities
                    // form is shown and focused.
                    if (CompareEqual((b = var__main_properties[12, 1]) == null ? "" : b, (c = var__main_properties[28, 1]) == null ? "" : c))
                    {
                        __utilities_utilities.show();
                        __utilities_utilities.Focus();
                    }
                    if (((d = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 14]) == null ? 0 : double.Parse(d == "" ? "0" : d, cul)) < (a == "" ? 0 : double.Parse(a, cul)))
                    {
                        __board_notenoughmoney();
                    }
                    // Visits player rows 1 through numberofplayers - 1; row 0 is not checked. Any
                    // row whose name equals the square's owner gets a added to column 14.
                    for (e = "1"; (e == "" ? 0 : double.Parse(e, cul)) <= (var__player1_numberofplayers == "" ? 0 : double.Parse(var__player1_numberofplayers, cul)) - 1; e = ((e == "" ? 0 : double.Parse(e, cul)) + 1).ToString(cul))
                    {
                        if (CompareEqual((g = var__player1_player[(int)(e == "" ? 0 : double.Parse(e, cul)), 0]) == null ? "" : g, (i = var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 1]) == null ? "" : i))
                        {
                            var__player1_player[(int)(e == "" ? 0 : double.Parse(e, cul)), 14] = (((l = var__player1_player[(int)(e == "" ? 0 : double.Parse(e, cul)), 14]) == null ? 0 : double.Parse(l == "" ? "0" : l, cul)) + (a == "" ? 0 : double.Parse(a, cul))).ToString(cul);
                        }
                    }
                    // Returns early so the utility path never reaches the general rent charge
                    // below.
                    return "";
                }
                // Compares the payer's balance with the square's rent in column 2. A shortfall
                // calls __board_notenoughmoney before the charge is taken.
                if (((m = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 14]) == null ? 0 : double.Parse(m == "" ? "0" : m, cul)) < ((n = var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 2]) == null ? 0 : double.Parse(n == "" ? "0" : n, cul)))
                {
                    __board_notenoughmoney();
                }
                // Charges the column 2 rent regardless of whether the shortfall path raised enough
                // money.
                __player1_decreasemoney((o = var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 2]) == null ? "" : o);
                // The loop has an empty body and only finds p, the first player row whose name
                // equals the square's owner. If no row matches, the index runs past the array, and
                // the exception goes to the catch before any credit is made.
                for (p = "0"; !CompareEqual((q = var__player1_player[(int)(p == "" ? 0 : double.Parse(p, cul)), 0]) == null ? "" : q, (r = var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 1]) == null ? "" : r); p = ((p == "" ? 0 : double.Parse(p, cul)) + 1).ToString(cul))
                {
                }
                // Credits the owner with var__board_a, not with the column 2 amount charged above.
                // The two sums match only when the caller passes the same rent.
                var__player1_player[(int)(p == "" ? 0 : double.Parse(p, cul)), 14] = (((s = var__player1_player[(int)(p == "" ? 0 : double.Parse(p, cul)), 14]) == null ? 0 : double.Parse(s == "" ? "0" : s, cul)) + (var__board_a == "" ? 0 : double.Parse(var__board_a, cul))).ToString(cul);
                return "";
            }
            catch (Exception ex) { ShowError(ex, "_board_payrent"); return ""; }
            finally { }
        }
        /// <summary>
        /// Runs each time the board form gains focus. The first run lays out the controls; every
        /// run where the player label is empty picks the first named player as the current one.
        /// </summary>
        string __board_form1event_gotfocus()
        {
            string a = "";
            string b = "";
            string c = "";
            string d = "";
            string e = "";
            try
            {
                // var__board_thisformissized is set to "true" inside this block, so the layout
                // below runs only once.
                if ((!(var__board_thisformissized.ToLower(cul) == "true")).ToString(cul).ToLower(cul) == "true")
                {
                    // Stacks the controls down the left edge at tops 10, 40, 60, 80, 100 and 120,
                    // each with a 12-point font and a height of 20.
                    __main_form1.Text = "";
                    var__board_thisformissized = "true";
                    __board_money.Top = 10;
                    __board_money.Font = new Font(__board_money.Font.Name, 12, __board_money.Font.Style);
                    __board_money.Height = 20;
                    __board_money.Left = 5;
                    // The money label spans the screen width minus 6. For example, a
                    // 240-pixel-wide screen gives a width of 234.
                    __board_money.Width = (int)((double)(Screen.PrimaryScreen.Bounds.Width / 1d) - 6 * 1d);
                    __board_roll.Top = 40;
                    __board_roll.Font = new Font(__board_roll.Font.Name, 12, __board_roll.Font.Style);
                    __board_roll.Height = 20;
                    __board_roll.Left = 5;
                    __board_roll.Width = 48;
                    __board_properties.Font = new Font(__board_properties.Font.Name, 12, __board_properties.Font.Style);
                    __board_properties.Height = 20;
                    __board_properties.Left = 5;
                    __board_properties.Width = 120;
                    __board_properties.Top = 60;
                    __board_player.Left = 5;
                    __board_player.Font = new Font(__board_player.Font.Name, 12, __board_player.Font.Style);
                    __board_player.Height = 20;
                    __board_player.Width = (int)((double)(Screen.PrimaryScreen.Bounds.Width / 1d) - 6 * 1d);
                    __board_player.Top = 80;
                    __board_dice1.Font = new Font(__board_dice1.Font.Name, 12, __board_dice1.Font.Style);
                    __board_dice1.Height = 20;
                    __board_dice1.Left = 5;
                    __board_dice1.Width = 48;
                    __board_dice1.Top = 100;
                    __board_dice2.Top = 120;
                    __board_dice2.Font = new Font(__board_dice2.Font.Name, 12, __board_dice2.Font.Style);
                    __board_dice2.Height = 20;
                    __board_dice2.Left = 5;
                    __board_dice2.Width = 48;
                }
                __board_player.Focus();
                // An empty player label means no current player has been chosen yet.
                if (__board_player.Text == "")
                {
                    a = "0";
                    // Scans rows 0 through numberofplayers inclusive and stops at the first row
                    // with a non-empty name. If row 0 is empty and row 1 is named, playnum becomes
                    // "1". If no row is named, a stays "0".
                    for (b = "0"; (b == "" ? 0 : double.Parse(b, cul)) <= (var__player1_numberofplayers == "" ? 0 : double.Parse(var__player1_numberofplayers, cul)); b = ((b == "" ? 0 : double.Parse(b, cul)) + 1).ToString(cul))
                    {
                        if (!LCompareEqual((c = var__player1_player[(int)(b == "" ? 0 : double.Parse(b, cul)), 0]) == null ? "" : c, ""))
                        {
                            a = b;
                            break;
                        }
                    }
                    var__player1_playnum = a;
                    __board_player.Text = (d = var__player1_player[(int)(a == "" ? 0 : double.Parse(a, cul)), 0]) == null ? "" : d;
                    __board_money.Text = (e = var__player1_player[(int)(a == "" ? 0 : double.Parse(a, cul)), 14]) == null ? "" : e;
                }
                return "";
            }
            catch (Exception ex) { ShowError(ex, "_board_form1event_gotfocus"); return ""; }
            finally { }
        }
        /// <summary>
        /// Closes mainForm when it exists and otherwise ends the program through CloseProgram.
        /// </summary>
        string __board_form1_close()
        {
            try
            {
                if (mainForm != null) mainForm.Close();
                else CloseProgram();
                return "";
            }
            catch (Exception ex) { ShowError(ex, "_board_form1_close"); return ""; }
            finally { }
        }
        /// <summary>
        /// Refreshes the money label from column 14 of the current player's row whenever it gains
        /// focus.
        /// </summary>
        string __board_money_gotfocus()
        {
            string a = "";
            try
            {
                __board_money.Text = (a = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 14]) == null ? "" : a;
                return "";
            }
            catch (Exception ex) { ShowError(ex, "_board_money_gotfocus"); return ""; }
            finally { }
        }
        /// <summary>
        /// Plays two wave files from b4pdir named after the current player's column 1 prefix with
        /// "1.wav" and then "2.wav" appended. The sleeps after them block the calling thread for 7
        /// seconds in all.
        /// </summary>
        string __board_playsounds()
        {
            string a = "";
            string b = "";
            try
            {
                Other.Sound(Path.Combine(b4pdir, ((a = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 1]) == null ? "" : a) + "1.wav"));
                System.Threading.Thread.Sleep(4000);
                Other.Sound(Path.Combine(b4pdir, ((b = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 1]) == null ? "" : b) + "2.wav"));
                System.Threading.Thread.Sleep(3000);
                return "";
            }
            catch (Exception ex) { ShowError(ex, "_board_playsounds"); return ""; }
            finally { }
        }
        /// <summary>
        /// Charges railroad rent for the current square c. The rent depends on how many railroads
        /// share the owner of c, and it is doubled when the landing came from a card. The charge
        /// then goes to that owner.
        /// </summary>
        string __board_railrent()
        {
            string a = "";
            string b = "";
            string c = "";
            string d = "";
            string e = "";
            string g = "";
            string i = "";
            string l = "";
            string m = "";
            string n = "";
            string o = "";
            string p = "";
            string q = "";
            string r = "";
            try
            {
                // a walks through squares 5, 15, 25 and 35, stepping by 10 until it passes 35, and
                // b counts those whose owner equals the owner of c.
                a = "5";
                b = "0";
                c = __player1_getlocation();
                while (!((a == "" ? 0 : double.Parse(a, cul)) > 35))
                {
                    if (CompareEqual((d = var__main_properties[(int)(a == "" ? 0 : double.Parse(a, cul)), 1]) == null ? "" : d, (e = var__main_properties[(int)(c == "" ? 0 : double.Parse(c, cul)), 1]) == null ? "" : e))
                    {
                        b = ((b == "" ? 0 : double.Parse(b, cul)) + 1).ToString(cul);
                    }
                    a = ((a == "" ? 0 : double.Parse(a, cul)) + 10).ToString(cul);
                }
                // Railroad counts of 1 to 4 give rents of 25, 50, 100 and 200. Any other count
                // leaves g empty, which the later arithmetic parses as 0.
                switch (b)
                {
                    case "1":
                        g = "25";
                        break;
                    case "2":
                        g = "50";
                        break;
                    case "3":
                        g = "100";
                        break;
                    case "4":
                        g = "200";
                        break;
                }
                // A card landing doubles the rent and clears the flag so the next landing is
                // normal. For example, two railroads give 50, which becomes 100.
                if (var__board_fromcard.ToLower(cul) == "true")
                { g = ((g == "" ? 0 : double.Parse(g, cul)) * 2).ToString(cul); var__board_fromcard = "false"; }
                // The notice names the square, its owner and the amount, and has an empty title.
                MessageBox.Show("You have landed on " + ((i = var__main_properties[(int)(c == "" ? 0 : double.Parse(c, cul)), 0]) == null ? "" : i) + " you owe " + ((l = var__main_properties[(int)(c == "" ? 0 : double.Parse(c, cul)), 1]) == null ? "" : l) + " $" + g, "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
                // As in payrent, a player short of the rent raises money first and then pays; the
                // square's current rent (column 2), which that shortfall path reads, is this rent.
                if (((m = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 14]) == null ? 0 : double.Parse(m == "" ? "0" : m, cul)) < (g == "" ? 0 : double.Parse(g, cul)))
                {
                    var__main_properties[(int)(c == "" ? 0 : double.Parse(c, cul)), 2] = g;
                    __board_notenoughmoney();
                }
                // Deducts the railroad rent after the shortfall path has had its chance to raise
                // money.
                __player1_decreasemoney (g);
                // Only an owned square has its owner credited; with an empty owner the money is
                // deducted and not passed on.
                if (!LCompareEqual((n = var__main_properties[(int)(c == "" ? 0 : double.Parse(c, cul)), 1]) == null ? "" : n, ""))
                {
                    // The loop has an empty body and finds o, the first player row whose name
                    // matches the owner, as in __board_payrent. A missing match throws into the
                    // catch.
                    for (o = "0"; !CompareEqual((p = var__player1_player[(int)(o == "" ? 0 : double.Parse(o, cul)), 0]) == null ? "" : p, (q = var__main_properties[(int)(c == "" ? 0 : double.Parse(c, cul)), 1]) == null ? "" : q); o = ((o == "" ? 0 : double.Parse(o, cul)) + 1).ToString(cul))
                    {
                    }
                    var__player1_player[(int)(o == "" ? 0 : double.Parse(o, cul)), 14] = (((r = var__player1_player[(int)(o == "" ? 0 : double.Parse(o, cul)), 14]) == null ? 0 : double.Parse(r == "" ? "0" : r, cul)) + (g == "" ? 0 : double.Parse(g, cul))).ToString(cul);
                }
                return "";
            }
            catch (Exception ex) { ShowError(ex, "_board_railrent"); return ""; }
            finally { }
        }
        /// <summary>
        /// Shows the properties button when the current player's column 19 is "1" and hides it when
        /// that column is "0". Any other value leaves the button as it is.
        /// </summary>
        string __board_setpropertybutton()
        {
            string a = "";
            string b = "";
            try
            {
                if (LCompareEqual((a = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 19]) == null ? "" : a, "1"))
                {
                    if (__board_properties.Visible.ToString(cul).ToLower(cul) == "false")
                    {
                        __board_properties.Visible = bool.Parse("true".ToLower(cul));
                    }
                }
                if (LCompareEqual((b = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 19]) == null ? "" : b, "0"))
                {
                    if (__board_properties.Visible.ToString(cul).ToLower(cul) == "true")
                    {
                        __board_properties.Visible = bool.Parse("false".ToLower(cul));
                    }
                }
                return "";
            }
            catch (Exception ex) { ShowError(ex, "_board_setpropertybutton"); return ""; }
            finally { }
        }
        /// <summary>
        /// Moves focus to the roll button once. Disabling the timer inside its own tick makes it
        /// fire only a single time.
        /// </summary>
        string __board_timer1_tick()
        {
            try
            {
                __board_roll.Focus();
                __board_timer1.Enabled = bool.Parse("false".ToLower(cul));
                return "";
            }
            catch (Exception ex) { ShowError(ex, "_board_timer1_tick"); return ""; }
            finally { }
        }
        /// <summary>
        /// Opens the property form over a disabled board and selects the first list entry. Setting
        /// SelectedIndex to 0 on an empty ListBox throws ArgumentOutOfRangeException, which the
        /// catch reports.
        /// </summary>
        string __board_properties_click()
        {
            try
            {
                __board_properties.Enabled = bool.Parse("false".ToLower(cul));
                __board_form1.Enabled = bool.Parse("false".ToLower(cul));
                __board_form1.Text = "";
                __propertyform_form1.show();
                __propertyform_form1.Text = "Property Form";
                var__propertyform_form = "1";
                __propertyform_propertylist();
                __propertyform_listbox1.SelectedIndex = 0;
                __propertyform_listbox1.Focus();
                // In pm mode this sets the same var__board_stop flag that __board_payluxurytax
                // waits on.
                if (LCompareEqual(var__board_pm, "1"))
                {
                    var__board_stop = "1";
                }
                return "";
            }
            catch (Exception ex) { ShowError(ex, "_board_properties_click"); return ""; }
            finally { }
        }
        /// <summary>
        /// Only reports a landing on an owned square given by the index var__board_a; it moves no
        /// money.
        /// </summary>
        string __board_propertyowned(string var__board_a)
        {
            string a = "";
            string b = "";
            string c = "";
            string d = "";
            string e = "";
            string g = "";
            string i = "";
            try
            {
                // A square owned by someone else and marked "yes" in column 9 as mortgaged gets a
                // notice, and the method returns early.
                if (!CompareEqual((a = var__main_properties[(int)(var__board_a == "" ? 0 : double.Parse(var__board_a, cul)), 1]) == null ? "" : a, (b = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 0]) == null ? "" : b))
                {
                    if (LCompareEqual((c = var__main_properties[(int)(var__board_a == "" ? 0 : double.Parse(var__board_a, cul)), 9]) == null ? "" : c, "yes"))
                    {
                        MessageBox.Show("You landed on " + ((d = var__main_properties[(int)(var__board_a == "" ? 0 : double.Parse(var__board_a, cul)), 0]) == null ? "" : d) + " and it is currently mortgaged", "Property Mortgaged", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
                        return "";
                    }
                }
                // Reaching here means either the current player owns the square or it is not
                // mortgaged. A "yes" here therefore means the player's own property is mortgaged,
                // and a reminder is shown.
                if (LCompareEqual((e = var__main_properties[(int)(var__board_a == "" ? 0 : double.Parse(var__board_a, cul)), 9]) == null ? "" : e, "yes"))
                {
                    MessageBox.Show("You have landed on " + ((g = var__main_properties[(int)(var__board_a == "" ? 0 : double.Parse(var__board_a, cul)), 0]) == null ? "" : g) + "It is currently mortgaged. Don't forget to unmortgage it as soon as possible  so you can resume collecting rent for it.", "Property", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
                }
                else MessageBox.Show("You landed on " + ((i = var__main_properties[(int)(var__board_a == "" ? 0 : double.Parse(var__board_a, cul)), 0]) == null ? "" : i), "Property", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
                return "";
            }
            catch (Exception ex) { ShowError(ex, "_board_propertyowned"); return ""; }
            finally { }
        }
        /// <summary>
        /// Offers to sell the unowned square var__board_a to the current player. When var__board_pm
        /// is "1" the dialogs are skipped and __pacmate_pmdecision is called after them instead.
        /// </summary>
        string __board_propertyunowned(string var__board_a)
        {
            string A = "";
            string B = "";
            string C = "";
            string D = "";
            string E = "";
            string G = "";
            string I = "";
            string L = "";
            string M = "";
            string N = "";
            string O = "";
            string P = "";
            try
            {
                if ((!LCompareEqual(var__board_pm, "1")).ToString(cul).ToLower(cul) == "true")
                {
                    // The Yes/No result is cast to its int value, so Yes compares as "6" and No as
                    // "7". The price shown comes from column 10.
                    A = ((int)MessageBox.Show("You have landed on " + ((B = var__main_properties[(int)(var__board_a == "" ? 0 : double.Parse(var__board_a, cul)), 0]) == null ? "" : B) + " would you like to buy it for $" + ((C = var__main_properties[(int)(var__board_a == "" ? 0 : double.Parse(var__board_a, cul)), 10]) == null ? "" : C) + "?", "Want To Buy", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                    if (LCompareEqual(var__board_pm, "1"))
                    {
                        __pacmate_pmdecision();
                    }
                    if (LCompareEqual(A, "6"))
                    {
                        // A balance equal to the price is enough to buy.
                        if (((D = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 14]) == null ? 0 : double.Parse(D == "" ? "0" : D, cul)) >= ((E = var__main_properties[(int)(var__board_a == "" ? 0 : double.Parse(var__board_a, cul)), 10]) == null ? 0 : double.Parse(E == "" ? "0" : E, cul)))
                        {
                            // Records the purchase by writing the buyer's name into the owner
                            // column 1 of var__board_a.
                            var__main_properties[(int)(var__board_a == "" ? 0 : double.Parse(var__board_a, cul)), 1] = (G = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 0]) == null ? "" : G;
                            // The price deducted is read from column 10 of the current location,
                            // not of var__board_a, so the two match only when var__board_a is that
                            // location.
                            __player1_decreasemoney((I = var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 10]) == null ? "" : I);
                            __board_money.Text = __player1_getmoney();
                            // The first purchase sets column 19 to "1", which
                            // __board_setpropertybutton uses to show the properties button.
                            if (LCompareEqual((L = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 19]) == null ? "" : L, "0"))
                            {
                                var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 19] = "1";
                            }
                        }
                        else
                        {
                            M = var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 10];
                            // Shortfall = price - balance. For example, a price of 200 and a
                            // balance of 120 give N = "80".
                            N = ((M == null ? 0 : double.Parse(M == "" ? "0" : M, cul)) - ((O = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 14]) == null ? 0 : double.Parse(O == "" ? "0" : O, cul))).ToString(cul);
                            P = ((int)MessageBox.Show("You do not have enough money. Would you like to mortgage some of your other properties? You need " + N + " more dollars.", "Not Enough Money", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                            if (LCompareEqual(P, "6"))
                            {
                                // On Yes this opens the property form and enables
                                // __board_propformcheck with var__board_propform set to "1". The
                                // square is not bought on this path.
                                var__board_propform = "1";
                                __board_properties_click();
                                __board_propformcheck.Enabled = bool.Parse("true".ToLower(cul));
                            }
                        }
                    }
                    else
                    {
                        // Declining the offer returns at once, leaving the square unowned.
                        return "";
                    }
                }
                if (LCompareEqual(var__board_pm, "1"))
                {
                    __pacmate_pmdecision();
                }
                return "";
            }
            catch (Exception ex) { ShowError(ex, "_board_propertyunowned"); return ""; }
            finally { }
        }
    }
}

using System;

namespace Telnorel
{

    public partial class b4p
    {
    /// <summary>
    /// Mortgages the property picked in the list box after a Yes/No prompt, credits its column 8
    /// value to the current player and swaps the buttons so only Unmortgage is offered. A row whose
    /// column 9 isn't "no" goes to the else-if branch instead, which touches only
    /// var__board_payrent1. It always returns "".
    /// </summary>
    private string __propertyform_mortgage_click()
    {
        // Each var__propertyform_ local holds a number or a table cell as text. Most only capture
        // table reads, and none keeps state between calls.
        string var__propertyform_a = "";
        string var__propertyform_b = "";
        string var__propertyform_c = "";
        string var__propertyform_d = "";
        string var__propertyform_e = "";
        string var__propertyform_g = "";
        string var__propertyform_i = "";
        string var__propertyform_l = "";
        string var__propertyform_m = "";
        // As in every handler here, any exception is passed to ShowError with the handler's name
        // and "" is returned.
        try{
				// Row indexes are kept as strings and parsed with double.Parse under cul, with ""
				// read as 0; the other handlers in this class do the same.
				var__propertyform_a = "0";
				// Walks var__main_properties from row 0 until column 0 matches the list box's
				// selected text. A selection is needed: with none, SelectedIndex is -1 and
				// Items[-1] throws. A name that is in no row makes the walk run past the table and
				// throw. Both cases end in the catch.
				while(!(LCompareEqual((var__propertyform_b = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 0]) ?? "", __propertyform_listbox1.Items[(int)(double)__propertyform_listbox1.SelectedIndex].ToString()))) {
				// Example: "0" parses to 0, becomes 1 and is stored back as "1".
				var__propertyform_a = ((var__propertyform_a == ""?0:double.Parse(var__propertyform_a, cul)) + 1).ToString(cul);
				}
				// Column 9 holds "no" for an unmortgaged row, and the code below sets it to "yes"
				// once the row is mortgaged.
				if(LCompareEqual((var__propertyform_c = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 9]) ?? "", "no"))
				{
					// The prompt is built from five pieces, with the row name from column 0 and
					// the amount from column 8.
					string[] var__propertyform_text = new string[5];
					var__propertyform_text[0] = "You can mortgage ";
					var__propertyform_text[1] = (var__propertyform_e = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 0]) ?? "";
					var__propertyform_text[2] = " for $";
					// The same column 8 value is shown here and credited below, so the prompt and
					// the payment always agree.
					var__propertyform_text[3] = (var__propertyform_g = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 8]) ?? "";
					var__propertyform_text[4] = ", but if you choose to proceed with this transaction you will be unable to receive rent for or make any changes to this property until the mortgage has been repaid. Do you want to proceed?";
					// The DialogResult is stored as its integer text. Yes is 6 and No is 7, so
					// only Yes passes the next test.
					var__propertyform_d = ((int)System.Windows.Forms.MessageBox.Show(string.Concat(var__propertyform_text), "Mortgage", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
					if(LCompareEqual(var__propertyform_d, (6).ToString(cul)))
					{
						// The row is marked first. A later mortgage click on it then fails the
						// "no" test above and cannot credit it again.
						var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 9] = "yes";
						// Column 8 is passed as text to __player1_increasemoney.
						__player1_increasemoney((var__propertyform_i = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 8]) ?? "");
						// A mortgaged row offers only Unmortgage. Buy and Sell is hidden below as
						// well, in line with the prompt's warning that the property can't be
						// changed until it is repaid.
						__propertyform_mortgage.Enabled = bool.Parse("false".ToLower(cul));
						__propertyform_mortgage.Visible = bool.Parse("false".ToLower(cul));
						__propertyform_unmortgage.Enabled = bool.Parse("true".ToLower(cul));
						__propertyform_unmortgage.Visible = bool.Parse("true".ToLower(cul));
						// The test is true only when Buy and Sell is enabled, so it ends up
						// disabled either way.
						if((!(__propertyform_buyandsell.Enabled.ToString(cul).ToLower(cul) != "true")))
						{
							__propertyform_buyandsell.Enabled = bool.Parse("false".ToLower(cul));
						}
						if((!(__propertyform_buyandsell.Visible.ToString(cul).ToLower(cul) != "true")))
						{
							__propertyform_buyandsell.Visible = bool.Parse("false".ToLower(cul));
						}
						return "";
					}
					// Answering No leaves the row, the money and the buttons unchanged.
					return "";
				}
				else if(((var__propertyform_l = var__player1_player[(int)double.Parse(var__player1_playnum == ""?"0":var__player1_playnum, cul), 14]) == null ? 0 : double.Parse(var__propertyform_l == "" ? "0" : var__propertyform_l, cul)) >= ((var__propertyform_m = var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 2]) == null ? 0 : double.Parse(var__propertyform_m == "" ? "0" : var__propertyform_m, cul)))
				{
					// Reached only when column 9 isn't "no". Player column 14 is compared with
					// column 2 of the row at __player1_getlocation(), and when it is at least that
					// much the pending-rent flag is cleared. Null or empty cells count as 0.
					var__board_payrent1 = (0).ToString(cul);
				}
				return "";
			} catch(Exception ex){ ShowError(ex,"_propertyform_mortgage_click"); return ""; }
    }

    /// <summary>
    /// Repays the mortgage on the selected row. If the player can afford column 8, that amount is
    /// debited, column 9 goes back to "no", a notice is shown and the buttons swap back. Otherwise
    /// a refusal is shown and nothing changes.
    /// </summary>
    private string __propertyform_unmortgage_click()
    {
        string var__propertyform_a = "";
        string var__propertyform_b = "";
        string var__propertyform_c = "";
        string var__propertyform_d = "";
        string var__propertyform_e = "";
        string var__propertyform_g = "";
        string var__propertyform_i = "";
        try{
				var__propertyform_a = "0";
				// This is the same row search as in the mortgage handler, so it has the same need
				// for a selected, matching list item.
				while(!(LCompareEqual((var__propertyform_b = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 0]) ?? "", __propertyform_listbox1.Items[(int)(double)__propertyform_listbox1.SelectedIndex].ToString()))) {
				var__propertyform_a = ((var__propertyform_a == ""?0:double.Parse(var__propertyform_a, cul)) + 1).ToString(cul);
				}
				// The test is strictly greater. With 100 in player column 14 and a column 8 value
				// of 100 the player is refused, while 101 succeeds. Null or empty cells count as
				// 0.
				if(((var__propertyform_c = var__player1_player[(int)double.Parse(var__player1_playnum == ""?"0":var__player1_playnum, cul), 14]) == null ? 0 : double.Parse(var__propertyform_c == "" ? "0" : var__propertyform_c, cul)) > ((var__propertyform_d = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 8]) == null ? 0 : double.Parse(var__propertyform_d == "" ? "0" : var__propertyform_d, cul)))
				{
					// The repayment is the column 8 value, the same amount credited when the row
					// was mortgaged.
					__player1_decreasemoney((var__propertyform_e = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 8]) ?? "");
					var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 9] = "no";
					((int)System.Windows.Forms.MessageBox.Show(((var__propertyform_g = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 0]) ?? "") + " has been unmortgaged, and you can now receive rent, and make changes to the property.", "Unmortgaged", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
					// Restores the unmortgaged layout, with Mortgage shown and Unmortgage hidden.
					__propertyform_unmortgage.Enabled = bool.Parse("false".ToLower(cul));
					__propertyform_unmortgage.Visible = bool.Parse("false".ToLower(cul));
					__propertyform_mortgage.Enabled = bool.Parse("true".ToLower(cul));
					__propertyform_mortgage.Visible = bool.Parse("true".ToLower(cul));
					// The test is true only when Buy and Sell is disabled, so it ends up enabled
					// either way.
					if((!(__propertyform_buyandsell.Enabled.ToString(cul).ToLower(cul) != "false")))
					{
						__propertyform_buyandsell.Enabled = bool.Parse("true".ToLower(cul));
					}
					if((!(__propertyform_buyandsell.Visible.ToString(cul).ToLower(cul) != "false")))
					{
						__propertyform_buyandsell.Visible = bool.Parse("true".ToLower(cul));
					}
				}
				else
				{
					((int)System.Windows.Forms.MessageBox.Show("You do not have enough money to unmortgage " + ((var__propertyform_i = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 0]) ?? "") + " at this time.", "Can't Unmortgage", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
				}
				// Both branches end here, and the list box selection is left as it was.
				return "";
			} catch(Exception ex){ ShowError(ex,"_propertyform_unmortgage_click"); return ""; }
    }

    /// <summary>
    /// Sets the row's current rent in column 2 from one of columns 3 to 6, chosen by column 11: "1"
    /// takes column 3, "2" takes 4, "3" takes 5 and "4" takes 6. Any other value, including "5" or
    /// "", leaves column 2 as it was. The argument is the row index as text, with "" meaning row 0.
    /// Example: column 11 "3" with column 5 holding "450" leaves column 2 at "450".
    /// </summary>
    private string __propertyform_renttest(string var__propertyform_a)
    {
        string var__propertyform_b = "";
        string var__propertyform_c = "";
        string var__propertyform_d = "";
        string var__propertyform_e = "";
        string var__propertyform_g = "";
        string var__propertyform_i = "";
        string var__propertyform_l = "";
        string var__propertyform_m = "";
        try{
				// The four tests run one after another, but at most one can match because only
				// column 2 is written and column 11 is not.
				if(LCompareEqual((var__propertyform_b = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 11]) ?? "", "1"))
				{
					var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 2] = (var__propertyform_c = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 3]) ?? "";
				}
				if(LCompareEqual((var__propertyform_d = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 11]) ?? "", "2"))
				{
					var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 2] = (var__propertyform_e = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 4]) ?? "";
				}
				if(LCompareEqual((var__propertyform_g = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 11]) ?? "", "3"))
				{
					var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 2] = (var__propertyform_i = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 5]) ?? "";
				}
				if(LCompareEqual((var__propertyform_l = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 11]) ?? "", "4"))
				{
					var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 2] = (var__propertyform_m = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 6]) ?? "";
				}
				return "";
			} catch(Exception ex){ ShowError(ex,"_propertyform_renttest"); return ""; }
    }

    /// <summary>
    /// Closes the property window and hands control back to whichever window opened it, unless a
    /// money check fails first. A failing check calls __propertyform_notenoughmoney, and the window
    /// stays open unless that returns "bankrupt"; a bankrupt result lets the close go ahead.
    /// </summary>
    private string __propertyform_close_click()
    {
        string var__propertyform_a = "";
        string var__propertyform_b = "";
        string var__propertyform_c = "";
        string var__propertyform_d = "";
        string var__propertyform_e = "";
        string var__propertyform_g = "";
        try{
				// When player column 17 is "1", the player needs at least 50 in column 14 to
				// leave. With 49 the not-enough-money path runs, while 50 passes.
				if(LCompareEqual((var__propertyform_a = var__player1_player[(int)double.Parse(var__player1_playnum == ""?"0":var__player1_playnum, cul), 17]) ?? "", "1"))
				{
					if(((var__propertyform_b = var__player1_player[(int)double.Parse(var__player1_playnum == ""?"0":var__player1_playnum, cul), 14]) == null ? 0 : double.Parse(var__propertyform_b == "" ? "0" : var__propertyform_b, cul)) < 50)
					{
						if (__propertyform_notenoughmoney() != "bankrupt") return "";
					}
				}
				// With rent pending (var__board_payrent1 is "1"), player column 14 must cover
				// column 2 of the row at the player's location. A shortfall goes to the same
				// not-enough-money path.
				if(LCompareEqual(var__board_payrent1, (1).ToString(cul)))
				{
					if(((var__propertyform_c = var__player1_player[(int)double.Parse(var__player1_playnum == ""?"0":var__player1_playnum, cul), 14]) == null ? 0 : double.Parse(var__propertyform_c == "" ? "0" : var__propertyform_c, cul)) < ((var__propertyform_d = var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 2]) == null ? 0 : double.Parse(var__propertyform_d == "" ? "0" : var__propertyform_d, cul)))
					{
						if (__propertyform_notenoughmoney() != "bankrupt") return "";
					}
				}
				// Every close that gets this far clears the pending rent and empties the list, so
				// the next opening starts with no old entries.
				var__board_payrent1 = (0).ToString(cul);
				__propertyform_listbox1.Items.Clear();
				// __propertyform_form1_close ends the whole program unless this flag is "true", so
				// the flag is set before the form is closed.
				var__propertyform_dnclose = "true";
				__propertyform_form1.close();
				// Clears this form's title and sets the board's title back to "Board".
				__propertyform_form1.Text = "";
				__board_form1.Text = "Board";
				// Runs only when __board_propformcheck is enabled. var__board_propform becomes 2
				// if column 1 of the row at the player's location is empty, and 3 otherwise. The
				// two tests are complementary, so exactly one of them applies.
				if((!(__board_propformcheck.Enabled.ToString(cul).ToLower(cul) != "true")))
				{
					if(LCompareEqual((var__propertyform_e = var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 1]) ?? "", ""))
					{
						var__board_propform = (2).ToString(cul);
					}
					if((!LCompareEqual((var__propertyform_g = var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 1]) ?? "", "")).ToString(cul).ToLower(cul) == "true")
					{
						var__board_propform = (3).ToString(cul);
					}
				}
				// var__propertyform_form picks the window to reactivate: 1 for the board, 2 for
				// the jail choice window and 3 for the utilities window. Any other value closes
				// this window without reactivating another.
				var__board_stop = (0).ToString(cul);
				if(LCompareEqual(var__propertyform_form, (1).ToString(cul)))
				{
					// Re-enables the board and its properties control, then moves focus to the
					// roll control.
					__board_properties.Enabled = bool.Parse("true".ToLower(cul));
					__board_form1.Enabled = bool.Parse("true".ToLower(cul));
					__board_form1.Focus();
					__board_roll.Focus();
					// When var__board_pm is "1", the roll starts at once instead of waiting for a
					// click.
					if(LCompareEqual(var__board_pm, (1).ToString(cul)))
					{
						__board_roll_click();
					}
				}
				if(LCompareEqual(var__propertyform_form, (2).ToString(cul)))
				{
					// Re-enables the jail choice window and its check-fine control.
					__jailchoice_form1.Enabled = bool.Parse("true".ToLower(cul));
					__jailchoice_form1.Focus();
					__jailchoice_checkfine.Enabled = bool.Parse("true".ToLower(cul));
				}
				if(LCompareEqual(var__propertyform_form, (3).ToString(cul)))
				{
					var__board_stop = (0).ToString(cul);
					// Shows the utilities window and runs __utilities_payout straight away.
					__utilities_utilities.show();
					__utilities_utilities.Text = "utilities";
					__utilities_payout();
				}
				return "";
			} catch(Exception ex){ ShowError(ex,"_propertyform_close_click"); return ""; }
    }

    /// <summary>
    /// Shows a message with the selected row's name, its current rent from column 2, two counts,
    /// and whether it is mortgaged.
    /// </summary>
    private string __propertyform_statistics_click()
    {
        string var__propertyform_a = "";
        string var__propertyform_b = "";
        string var__propertyform_c = "";
        string var__propertyform_d = "";
        string var__propertyform_e = "";
        string var__propertyform_g = "";
        string var__propertyform_i = "";
        string var__propertyform_l = "";
        string var__propertyform_m = "";
        string var__propertyform_n = "";
        try{
				var__propertyform_a = "0";
				// b and c are the two counts in the message, and c stays "0" unless column 11 is
				// "5".
				var__propertyform_b = (0).ToString(cul);
				var__propertyform_c = (0).ToString(cul);
				var__propertyform_d = "";
				while(!(LCompareEqual((var__propertyform_e = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 0]) ?? "", __propertyform_listbox1.Items[(int)(double)__propertyform_listbox1.SelectedIndex].ToString()))) {
				var__propertyform_a = ((var__propertyform_a == ""?0:double.Parse(var__propertyform_a, cul)) + 1).ToString(cul);
				}
				// A column 11 value of "5" is reported as 0 and 1, and any other value is reported
				// as itself and 0. Example: "3" gives "3 and 0", while "5" gives "0 and 1".
				if(LCompareEqual((var__propertyform_g = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 11]) ?? "", "5"))
				{
					var__propertyform_b = (0).ToString(cul);
					var__propertyform_c = (1).ToString(cul);
				}
				else
				{
					var__propertyform_b = (var__propertyform_i = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 11]) ?? "";
				}
				// Only an exact "no" counts as not mortgaged. "yes", "" or any other value is
				// reported as mortgaged.
				if(LCompareEqual((var__propertyform_l = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 9]) ?? "", "no"))
				{
					var__propertyform_d = "not mortgaged";
				}
				else
				{
					var__propertyform_d = "mortgaged";
				}
				// The nine parts are joined with string.Concat, so all spacing comes from the
				// literal pieces.
				string[] var__propertyform_text = new string[9];
				var__propertyform_text[0] = (var__propertyform_m = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 0]) ?? "";
				var__propertyform_text[1] = " has a current rent value of $";
				var__propertyform_text[2] = (var__propertyform_n = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 2]) ?? "";
				var__propertyform_text[3] = " and a total  number of ";
				var__propertyform_text[4] = var__propertyform_b;
				var__propertyform_text[5] = " and ";
				var__propertyform_text[6] = var__propertyform_c;
				var__propertyform_text[7] = " it is currently ";
				var__propertyform_text[8] = var__propertyform_d;
				((int)System.Windows.Forms.MessageBox.Show(string.Concat(var__propertyform_text), "Statistics", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
				return "";
			} catch(Exception ex){ ShowError(ex,"_propertyform_statistics_click"); return ""; }
    }

    /// <summary>
    /// Shows the deed text for the selected row. Utility rows go to __propertyform_utilitydeed,
    /// rows 5, 15, 25 and 35 get the railroad text, and all other rows get the house and hotel
    /// text.
    /// </summary>
    private string __propertyform_deed_click()
    {
        string var__propertyform_a = "";
        string var__propertyform_b = "";
        string var__propertyform_c = "";
        string var__propertyform_d = "";
        string var__propertyform_e = "";
        string var__propertyform_g = "";
        string var__propertyform_i = "";
        string var__propertyform_l = "";
        string var__propertyform_m = "";
        string var__propertyform_n = "";
        string var__propertyform_o = "";
        string var__propertyform_p = "";
        string var__propertyform_q = "";
        string var__propertyform_r = "";
        string var__propertyform_s = "";
        string var__propertyform_t = "";
        string var__propertyform_u = "";
        string var__propertyform_v = "";
        string var__propertyform_w = "";
        string var__propertyform_x = "";
        string var__propertyform_y = "";
        try{
				var__propertyform_a = "0";
				while(!(LCompareEqual((var__propertyform_b = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 0]) ?? "", __propertyform_listbox1.Items[(int)(double)__propertyform_listbox1.SelectedIndex].ToString()))) {
				var__propertyform_a = ((var__propertyform_a == ""?0:double.Parse(var__propertyform_a, cul)) + 1).ToString(cul);
				}
				// A column 15 value of "utility" hands off completely and returns before any other
				// column is read.
				if(LCompareEqual((var__propertyform_c = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 15]) ?? "", "utility"))
				{
					__propertyform_utilitydeed();
					return "";
				}
				// Copies the cells used in the messages: column 0 as the name, column 14 as the
				// base rent, columns 3 to 7 as the rents for one to four houses and a hotel,
				// column 12 as the building cost and column 8 as the mortgage value. Null cells
				// become "".
				var__propertyform_d = (var__propertyform_e = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 0]) ?? "";
				var__propertyform_g = (var__propertyform_i = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 14]) ?? "";
				var__propertyform_l = (var__propertyform_m = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 3]) ?? "";
				var__propertyform_n = (var__propertyform_o = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 4]) ?? "";
				var__propertyform_p = (var__propertyform_q = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 5]) ?? "";
				var__propertyform_r = (var__propertyform_s = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 6]) ?? "";
				var__propertyform_t = (var__propertyform_u = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 7]) ?? "";
				var__propertyform_v = (var__propertyform_w = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 12]) ?? "";
				var__propertyform_x = (var__propertyform_y = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 8]) ?? "";
				// The row index is compared as text. It was built by counting up from "0" with
				// ToString(cul), so row 5 is held as "5" and matches.
				if(LCompareEqual(var__propertyform_a, (5).ToString(cul)) || LCompareEqual(var__propertyform_a, (15).ToString(cul)) || LCompareEqual(var__propertyform_a, (25).ToString(cul)) || LCompareEqual(var__propertyform_a, (35).ToString(cul)))
				{
					((int)System.Windows.Forms.MessageBox.Show(var__propertyform_d + " has an original rent of $" + var__propertyform_g + " with 1 rail road $" + var__propertyform_g + " with 2 rail roads $" + var__propertyform_l + " with 3 rail roads $" + var__propertyform_n + " with 4 rail roads $" + var__propertyform_p + " The mortgage value is $" + var__propertyform_x, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
				}
				else
				{
					((int)System.Windows.Forms.MessageBox.Show(var__propertyform_d + " has an original rent of $" + var__propertyform_g + " with 1 house $" + var__propertyform_l + " with 2 houses $" + var__propertyform_n + " with 3 houses $" + var__propertyform_p + " with 4 houses $" + var__propertyform_r + " with a hotel $" + var__propertyform_t + "the cost of a house or hotel is $" + var__propertyform_v + " The mortgage value is $" + var__propertyform_x, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
				}
				return "";
			} catch(Exception ex){ ShowError(ex,"_propertyform_deed_click"); return ""; }
    }

    /// <summary>
    /// Opens the buy and sell window for the selected row and passes its index through
    /// var__buyform_propertynum.
    /// </summary>
    private string __propertyform_buyandsell_click()
    {
        string var__propertyform_a = "";
        string var__propertyform_b = "";
        try{
				var__propertyform_a = "0";
				while(!(LCompareEqual((var__propertyform_b = var__main_properties[(int)double.Parse(var__propertyform_a == ""?"0":var__propertyform_a, cul), 0]) ?? "", __propertyform_listbox1.Items[(int)(double)__propertyform_listbox1.SelectedIndex].ToString()))) {
				var__propertyform_a = ((var__propertyform_a == ""?0:double.Parse(var__propertyform_a, cul)) + 1).ToString(cul);
				}
				// The index is stored before the helpers run and before the window is shown.
				var__buyform_propertynum = var__propertyform_a;
				// "Property" is added on every click, and nothing here clears the combo box first.
				__buyform_combobox1.Items.Add("Property");
				// Both helpers receive the row index as text.
				__propertyform_addhouses(var__propertyform_a);
				__propertyform_addhotel(var__propertyform_a);
				__buyform_form1.show();
				__buyform_form1.Text = "Buy and Sell";
				// Blanks this form's title while the buy form is shown.
				__propertyform_form1.Text = "";
				return "";
			} catch(Exception ex){ ShowError(ex,"_propertyform_buyandsell_click"); return ""; }
    }

    /// <summary>
    /// Shows a fixed help text and changes no state.
    /// </summary>
    private string __propertyform_help_click()
    {
        try{
				System.Windows.Forms.MessageBox.Show("In this form you have a listbox and several buttons. Use the list box to select which of your properties that you wish to work with. After selecting your property, you can then press one of several buttons. Buy/Sell is used to buy or sell your houses and hotels and to sell your property if you wish. If your property is mortgaged then you can press the unmortgage button to unmortgage it, or the mortgage button to mortgage it. The close button will return you to the board window.", "Help", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				return "";
			} catch(Exception ex){ ShowError(ex,"_propertyform_help_click"); return ""; }
    }

    /// <summary>
    /// On the first focus it lays out the buttons and the list box, and on every focus it moves
    /// focus to the list box. var__propertyform_issized is the guard, so the layout is applied only
    /// while that flag isn't "true".
    /// </summary>
    private string __propertyform_form1event_gotfocus()
    {
        try{
				if((!(var__propertyform_issized.ToLower(cul)== "true")).ToString(cul).ToLower(cul) == "true")
				{
					var__propertyform_issized = "true";
					__propertyform_close.Font = new System.Drawing.Font(__propertyform_close.Font.Name, (int)12, __propertyform_close.Font.Style);
					__propertyform_close.Height = (int)20;
					__propertyform_close.Left = (int)10;
					__propertyform_close.Top = (int)20;
					__propertyform_close.Width = (int)61;
					__propertyform_help.Height = (int)20;
					__propertyform_help.Left = (int)10;
					__propertyform_help.Top = (int)50;
					__propertyform_help.Width = (int)48;
					__propertyform_mortgage.Font = new System.Drawing.Font(__propertyform_mortgage.Font.Name, (int)12, __propertyform_mortgage.Font.Style);
					__propertyform_mortgage.Height = (int)20;
					__propertyform_mortgage.Left = (int)10;
					__propertyform_mortgage.Top = (int)80;
					__propertyform_mortgage.Width = (int)96;
					// Both mortgage buttons start hidden and disabled, and
					// __propertyform_listbox1_selectionchanged turns on the right one once a
					// property is picked.
					__propertyform_mortgage.Visible = bool.Parse("false".ToLower(cul));
					__propertyform_mortgage.Enabled = bool.Parse("false".ToLower(cul));
					__propertyform_unmortgage.Font = new System.Drawing.Font(__propertyform_unmortgage.Font.Name, (int)12, __propertyform_unmortgage.Font.Style);
					__propertyform_unmortgage.Height = (int)20;
					__propertyform_unmortgage.Left = (int)10;
					__propertyform_unmortgage.Width = (int)120;
					__propertyform_unmortgage.Visible = bool.Parse("false".ToLower(cul));
					__propertyform_unmortgage.Enabled = bool.Parse("false".ToLower(cul));
					__propertyform_deed.Font = new System.Drawing.Font(__propertyform_deed.Font.Name, (int)12, __propertyform_deed.Font.Style);
					__propertyform_deed.Height = (int)20;
					__propertyform_deed.Left = (int)10;
					__propertyform_deed.Width = (int)48;
					__propertyform_deed.Top = (int)110;
					__propertyform_buyandsell.Font = new System.Drawing.Font(__propertyform_buyandsell.Font.Name, (int)12, __propertyform_buyandsell.Font.Style);
					// Places Buy and Sell to the right of the unmortgage button. A width of 120
					// plus 10 gives a Left of 130, at the same Top of 80 as Mortgage.
					__propertyform_buyandsell.Left = (int)(((__propertyform_unmortgage.Width / 1) + (double)10)*1);
					__propertyform_buyandsell.Top = (int)80;
					__propertyform_buyandsell.Width = (int)85;
					__propertyform_listbox1.Font = new System.Drawing.Font(__propertyform_listbox1.Font.Name, (int)12, __propertyform_listbox1.Font.Style);
					__propertyform_listbox1.Height = (int)100;
					__propertyform_listbox1.Left = (int)10;
					// The list box starts at 10 and is the screen width minus 10 wide. On a
					// 1024-pixel screen that is 1014, so its right edge reaches the edge of the
					// screen.
					__propertyform_listbox1.Width = (int)((((double)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 1) - 10)*1));
					__propertyform_listbox1.Top = (int)130;
				}
				// Runs on every focus, including the first one after the layout.
				__propertyform_listbox1.Focus();
				return "";
			} catch(Exception ex){ ShowError(ex,"_propertyform_form1event_gotfocus"); return ""; }
    }

    /// <summary>
    /// Closing this form closes the main form, or calls CloseProgram when there is none, unless
    /// var__propertyform_dnclose is "true". The flag is compared after ToLower, so "True" also
    /// counts.
    /// </summary>
    private string __propertyform_form1_close()
    {
        try{
				if((!(var__propertyform_dnclose.ToLower(cul)== "true")).ToString(cul).ToLower(cul) == "true")
				{
					if (mainForm != null) mainForm.Close(); else CloseProgram();
					return "";
				}
				return "";
			} catch(Exception ex){ ShowError(ex,"_propertyform_form1_close"); return ""; }
    }

    /// <summary>
    /// Brings the buttons in line with the mortgage state of the row named by the second argument.
    /// The first argument is not read.
    /// </summary>
    private string __propertyform_listbox1_selectionchanged(string var__propertyform_a, string var__propertyform_b)
    {
        string var__propertyform_c = "";
        string var__propertyform_d = "";
        string var__propertyform_e = "";
        string var__propertyform_g = "";
        string var__propertyform_i = "";
        try{
				var__propertyform_c = "0";
				// Compares with CompareEqual against the passed text rather than the list box
				// item. Like the other searches, it throws into the catch if no row matches.
				while(!(CompareEqual((var__propertyform_d = var__main_properties[(int)double.Parse(var__propertyform_c == ""?"0":var__propertyform_c, cul), 0]) ?? "", var__propertyform_b))) {
				var__propertyform_c = ((var__propertyform_c == ""?0:double.Parse(var__propertyform_c, cul)) + 1).ToString(cul);
				}
				// Rows whose column 9 is neither "yes" nor "no" leave the buttons as they are.
				if(LCompareEqual((var__propertyform_e = var__main_properties[(int)double.Parse(var__propertyform_c == ""?"0":var__propertyform_c, cul), 9]) ?? "", "yes"))
				{
					// The button swap happens only while the unmortgage button is off, so choosing
					// a mortgaged property again does not toggle the buttons twice, and the first
					// selection after the first-focus layout turned both off still shows it.
					if((!(__propertyform_unmortgage.Enabled.ToString(cul).ToLower(cul)== "true")).ToString(cul).ToLower(cul) == "true")
					{
						__propertyform_unmortgage.Enabled = bool.Parse("true".ToLower(cul));
						__propertyform_unmortgage.Visible = bool.Parse("true".ToLower(cul));
						__propertyform_mortgage.Enabled = bool.Parse("false".ToLower(cul));
						__propertyform_mortgage.Visible = bool.Parse("false".ToLower(cul));
						if((!(__propertyform_buyandsell.Enabled.ToString(cul).ToLower(cul)!= "true")).ToString(cul).ToLower(cul) == "true")
						{
							__propertyform_buyandsell.Enabled = bool.Parse("false".ToLower(cul));
						}
						if((!(__propertyform_buyandsell.Visible.ToString(cul).ToLower(cul)!= "true")).ToString(cul).ToLower(cul) == "true")
						{
							__propertyform_buyandsell.Visible = bool.Parse("false".ToLower(cul));
						}
					}
				}
				// When the row isn't mortgaged and Unmortgage is on, the swap is undone and Buy
				// and Sell is turned back on.
				if(LCompareEqual((var__propertyform_g = var__main_properties[(int)double.Parse(var__propertyform_c == ""?"0":var__propertyform_c, cul), 9]) ?? "", "no"))
				{
					if((!(__propertyform_unmortgage.Enabled.ToString(cul).ToLower(cul)!= "true")).ToString(cul).ToLower(cul) == "true")
					{
						__propertyform_unmortgage.Enabled = bool.Parse("false".ToLower(cul));
						__propertyform_unmortgage.Visible = bool.Parse("false".ToLower(cul));
						__propertyform_mortgage.Enabled = bool.Parse("true".ToLower(cul));
						__propertyform_mortgage.Visible = bool.Parse("true".ToLower(cul));
						// The double negation reduces to "Buy and Sell is disabled", so the
						// control ends up enabled.
						if((!(__propertyform_buyandsell.Enabled.ToString(cul).ToLower(cul)!= "true")).ToString(cul).ToLower(cul) == "false")
						{
							__propertyform_buyandsell.Enabled = bool.Parse("true".ToLower(cul));
						}
						if((!(__propertyform_buyandsell.Visible.ToString(cul).ToLower(cul)!= "true")).ToString(cul).ToLower(cul) == "false")
						{
							__propertyform_buyandsell.Visible = bool.Parse("true".ToLower(cul));
						}
					}
				}
				// Covers the first unmortgaged selection after the first-focus layout. Unmortgage
				// is already off then, so the block above does nothing and Mortgage has to be
				// turned on here.
				if(LCompareEqual((var__propertyform_i = var__main_properties[(int)double.Parse(var__propertyform_c == ""?"0":var__propertyform_c, cul), 9]) ?? "", "no"))
				{
					if((!(__propertyform_mortgage.Enabled.ToString(cul).ToLower(cul)== "true")).ToString(cul).ToLower(cul) == "true")
					{
						__propertyform_mortgage.Enabled = bool.Parse("true".ToLower(cul));
						__propertyform_mortgage.Visible = bool.Parse("true".ToLower(cul));
					}
				}
				return "";
			} catch(Exception ex){ ShowError(ex,"_propertyform_listbox1_selectionchanged"); return ""; }
    }

    /// <summary>
    /// Sets var__propertyform_propertytimer back to "0" and enables __propertyform_pmselect.
    /// </summary>
    private string __propertyform_pmselectproperty()
    {
        try{
				var__propertyform_propertytimer = "0";
				__propertyform_pmselect.Enabled = bool.Parse("true".ToLower(cul));
				return "";
			} catch(Exception ex){ ShowError(ex,"_propertyform_pmselectproperty"); return ""; }
    }

    }

}

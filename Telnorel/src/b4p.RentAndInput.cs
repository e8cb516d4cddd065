/*
 * Handles what happens after a player moves: landing rent, buying a square, the shortfall path
 * when money is too low, a jump to the next Chance square, and the io routine that swaps two text
 * boxes. Game state lives in two string tables. var__player1_player has one row per player,
 * indexed by var__player1_playnum: column 0 is the name, 14 the money, 16 the square and 19 a
 * flag. var__main_properties has one row per square: column 0 is the name, 1 the owner, 2 the
 * rent, 9 the mortgage mark, 10 the price and 15 the type. Numbers are stored as strings and
 * parsed with cul, and an empty index reads as row 0. The string flags var__board_stop,
 * var__board_propform and var__board_pm pass control between these handlers, the properties screen
 * and the timers.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.IO;
using System.Data.SqlClient;

using Telnorel.EnhancedControls;
using StringsEx;
#endregion

namespace Telnorel {
	public partial class b4p {
		/// <summary>
		/// Reads the current player's square from column 16 and picks the rent path from the
		/// square's column 15. "utility" goes to __board_utilityrent, and "rail" plays the bell,
		/// pauses 1.2 s and goes to __board_railrent. Any other square plays the bell, shows the
		/// owner and rent, then calls __board_payrent.
		/// </summary>
		private string __board_owerent() {
			string location = "";
			string locationCell = "";
			string utilityType = "";
			string railType = "";
			string square = "";
			string squareCell = "";
			string owner = "";
			string ownerCell = "";
			string squareName = "";
			string nameCell = "";
			string rent = "";
			string rentCell = "";
			try {
				// If var__player1_playnum is empty, row 0 is used, and a null cell gives an empty
				// location, which also reads as square 0.
				location = (((var__player1_player[(int)((var__player1_playnum == "") ? 0d : double.Parse(var__player1_playnum, cul)), 16] == null) ? "" : (locationCell = var__player1_player[(int)((var__player1_playnum == "") ? 0d : double.Parse(var__player1_playnum, cul)), 16])));
				utilityType = (((var__main_properties[(int)((location == "") ? 0d : double.Parse(location, cul)), 15] == null) ? "" : (utilityType = var__main_properties[(int)((location == "") ? 0d : double.Parse(location, cul)), 15])));
				// The utility path returns here without playing a sound, because
				// __board_utilityrent plays its own pause and bell.
				if ((LCompareEqual((((utilityType == null) ? "" : utilityType)), "utility"))) { __board_utilityrent();  return ""; };
				// This reads the same column 15 cell again, so a square's type is matched against
				// "utility" first and then against "rail".
				railType = (((var__main_properties[(int)((location == "") ? 0d : double.Parse(location, cul)), 15] == null) ? "" : (railType = var__main_properties[(int)((location == "") ? 0d : double.Parse(location, cul)), 15])));
				if ((LCompareEqual((((railType == null) ? "" : railType)), "rail"))) {
					Other.Sound(System.IO.Path.Combine(b4pdir, "bell.wav"));;
					Thread.Sleep(1200);;
					__board_railrent();  return ""; };
				Other.Sound(System.IO.Path.Combine(b4pdir, "bell.wav"));;
				// This is the same column 16 cell read for location, so owner, name and rent all
				// come from the square the player stands on.
				square = (((var__player1_player[(int)((var__player1_playnum == "") ? 0d : double.Parse(var__player1_playnum, cul)), 16] == null) ? "" : (squareCell = var__player1_player[(int)((var__player1_playnum == "") ? 0d : double.Parse(var__player1_playnum, cul)), 16])));
				owner = (((var__main_properties[(int)((square == "") ? 0d : double.Parse(square, cul)), 1] == null) ? "" : (ownerCell = var__main_properties[(int)((square == "") ? 0d : double.Parse(square, cul)), 1])));
				squareName = (((var__main_properties[(int)((square == "") ? 0d : double.Parse(square, cul)), 0] == null) ? "" : (nameCell = var__main_properties[(int)((square == "") ? 0d : double.Parse(square, cul)), 0])));
				rent = (((var__main_properties[(int)((square == "") ? 0d : double.Parse(square, cul)), 2] == null) ? "" : (rentCell = var__main_properties[(int)((square == "") ? 0d : double.Parse(square, cul)), 2])));
				((int)(MessageBox.Show((("You have landed on " + (((squareName == null) ? "" : squareName))) + " and you owe " + (((owner == null) ? "" : owner))) + " $" + (((rent == null) ? "" : rent)), ("Pay Rent"), MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))).ToString(cul); ;
				// The rent string is passed as read, so an empty rent cell reaches __board_payrent
				// as "".
				__board_payrent((((rent == null) ? "" : rent)));
			} catch (Exception ex){
				ShowError(ex, "_board_owerent");
				return "";}
			return "";
		}
		/// <summary>
		/// Opens the utilities form as a modal-like step. It sets var__board_stop to "1" and
		/// disables __board_form1, so the board cannot be used while the utilities form is up.
		/// </summary>
		private string __board_utilityrent() {
			try {
				Thread.Sleep(1200);;
				Other.Sound(System.IO.Path.Combine(b4pdir, "bell.wav"));;
				var__board_stop = "1";
				__board_form1.Enabled = bool.Parse("false".ToLower(cul));
				__utilities_utilities.Text = "Utilities";
				__utilities_utilities.show();
				__utilities_utilities.Focus();
				// __utilities_pmroll is enabled only when var__board_pm is "1". Otherwise it keeps
				// whatever state it had.
				if ((LCompareEqual(var__board_pm, "1"))) { __utilities_pmroll.Enabled = bool.Parse("true".ToLower(cul)); ; }
			} catch (Exception ex){
				ShowError(ex, "_board_utilityrent");
				return "";}
			return "";
		}
		/// <summary>
		/// Tries to buy square var__board_a at its column 10 price from the current player's column
		/// 14 money. On success it deducts the price and writes the player's column 0 name into the
		/// square's owner column 1. Otherwise it only shows a refusal. A null or empty price reads
		/// as 0, so such a square always passes the check.
		/// </summary>
		private string __board_mortgagetobuy(string var__board_a) {
			string money = "";
			string priceCell = "";
			string price = "";
			string playerName = "";
			string propertyName = "";
			string priceText = "";
			try {
				money = (((var__player1_player[(int)((var__player1_playnum == "") ? 0d : double.Parse(var__player1_playnum, cul)), 14] == null) ? "" : (money = var__player1_player[(int)((var__player1_playnum == "") ? 0d : double.Parse(var__player1_playnum, cul)), 14])));
				// Money equal to the price is enough. For example, $200 buys a square priced $200.
				if ((((money == null) ? 0d : double.Parse(((money == "") ? "0" : money), cul)) >= (((var__main_properties[(int)((var__board_a == "") ? 0d : double.Parse(var__board_a, cul)), 10] == null) ? 0d : double.Parse(((priceCell = var__main_properties[(int)((var__board_a == "") ? 0d : double.Parse(var__board_a, cul)), 10]) == "" ? "0" : priceCell), cul)))))
{
					// The price string is taken again here and passed to __player1_decreasemoney.
					price = (((var__main_properties[(int)((var__board_a == "") ? 0d : double.Parse(var__board_a, cul)), 10] == null) ? "" : (price = var__main_properties[(int)((var__board_a == "") ? 0d : double.Parse(var__board_a, cul)), 10])));
					__player1_decreasemoney((((price == null) ? "" : price)));
					// The owner column receives the player's name. __board_notenoughmoney later
					// counts ownership by comparing column 1 with that name.
					var__main_properties[(int)((var__board_a == "") ? 0d : double.Parse(var__board_a, cul)), 1] = 
(((var__player1_player[(int)((var__player1_playnum == "") ? 0d : double.Parse(var__player1_playnum, cul)), 0] == null) ? "" : (playerName = var__player1_player[(int)((var__player1_playnum == "") ? 0d : double.Parse(var__player1_playnum, cul)), 0])));
					((int)(MessageBox.Show((("You purchased ") + ((((propertyName = var__main_properties[(int)((var__board_a == "") ? 0d : double.Parse(var__board_a, cul)), 0]) == null) ? "" : propertyName)) + (" for ") + ((((priceText = var__main_properties[(int)((var__board_a == "") ? 0d : double.Parse(var__board_a, cul)), 10]) == null) ? "" : priceText))), ("Bought Property"), MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))).ToString(cul); ;
					{ return ""; };}
				((int)(MessageBox.Show(("You still don't have enough money. Maybe you can try later."), ("Still Not Enough Money"), MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))).ToString(cul); ;
			} catch (Exception ex){
				ShowError(ex, "_board_mortgagetobuy");
				return "";}
			return "";
		}
		/// <summary>
		/// Polls var__board_propform, which the properties screen and __board_notenoughmoney set,
		/// and finishes the pending purchase or rent once that screen is done.
		/// </summary>
		private string __board_propformcheck_tick() {
			try {
				// While the flag is "1", the method returns before disabling the timer, so the
				// timer keeps firing until the flag changes.
				if ((LCompareEqual(var__board_propform, "1"))) {  return ""; };
				// For any other value the timer stops. "0" or an unknown value just stops it and
				// does nothing else.
				__board_propformcheck.Enabled = bool.Parse("false".ToLower(cul));
				if ((LCompareEqual(var__board_propform, "2"))) {
					var__board_propform = "0";
					__board_mortgagetobuy((__player1_getlocation()));
					// The roll's own hand-over found the board disabled, so the turn passes here.
					__board_switchplayer();
				}
				// "3" is the value __board_notenoughmoney sets before it opens the properties
				// screen, so the rent is retried here after the player has raised money.
				if ((LCompareEqual(var__board_propform, "3"))) {
					var__board_propform = "0";
					__board_mustpayrent();
					;
				}
			} catch (Exception ex){
				ShowError(ex, "_board_propformcheck_tick");
				return "";}
			return "";
		}
		/// <summary>
		/// Tells the player how much rent money is missing and then takes one of three routes. A
		/// computer player mortgages, a player with unmortgaged property goes to the properties
		/// screen, and anyone else goes bankrupt.
		/// </summary>
		private string __board_notenoughmoney() {
			string needed = "";
			string rentCell = "";
			string moneyCell = "";
			string computerFlag = "";
			string unmortgaged = "";
			string square = "";
			string ownerCell = "";
			string playerName = "";
			string mortgaged = "";
			try {
				// The location comes from __player1_getlocation and is parsed directly, without
				// the empty-to-zero guard used elsewhere.
				rentCell = var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 2];
				moneyCell = var__player1_player[(int)((var__player1_playnum == "") ? 0d : double.Parse(var__player1_playnum, cul)), 14];
				// The shortfall is rent minus money. For example, rent 250 with money 100 gives
				// "150", which is the amount shown and the amount handed to __pacmate_mortgage.
				needed = (((rentCell == null) ? 0d : double.Parse(((rentCell == "") ? "0" : rentCell), cul)) - ((moneyCell == null) ? 0d : double.Parse(((moneyCell == "") ? "0" : moneyCell), cul))).ToString(cul);
				((int)(MessageBox.Show((("You need $") + needed + (" more to be able to pay the rent. You will have to mortgage some properties or sell some houses")), ("Not EnoughMoney"), MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))).ToString(cul); ;
				// With var__board_pm set to "1", there is no properties screen. Column 19 equal to
				// "1" sends the shortfall to __pacmate_mortgage, and any other value goes straight
				// to __player1_bankrupt2.
				if ((LCompareEqual(var__board_pm, "1"))) {
					computerFlag = (((var__player1_player[(int)((var__player1_playnum == "") ? 0d : double.Parse(var__player1_playnum, cul)), 19] == null) ? "" : (computerFlag = var__player1_player[(int)((var__player1_playnum == "") ? 0d : double.Parse(var__player1_playnum, cul)), 19])));
					if ((LCompareEqual((((computerFlag == null) ? "" : computerFlag)), "1"))) { __pacmate_mortgage(needed);  return ""; };
					__player1_bankrupt2();
					return "";
				}
				// Counts the current player's squares whose column 9 reads "no". Mortgaging one of
				// these is the only way left to raise the money.
				unmortgaged = "0";
				square = "0";
				// loopIndex runs from 0 to 39 inclusive, and the increment writes each new value
				// back into the string square. The loop body therefore sees squares "0" through
				// "39".
				for (double loopEnd = (39d), loopIndex = (square == "" ? 0d : (double.Parse(square, cul))); loopIndex <= loopEnd;  square = (loopIndex += 1).ToString(cul)) {
					if ((CompareEqual((((ownerCell = var__main_properties[(int)((square == "") ? 0d : double.Parse(square, cul)), 1]) == null) ? "" : ownerCell), (((playerName = var__player1_player[(int)((var__player1_playnum == "") ? 0d : double.Parse(var__player1_playnum, cul)), 0]) == null) ? "" : playerName))))
{
						// Only squares marked exactly "no" (compared with LCompareEqual) count. A
						// square with any other or an empty mark is not counted.
						if ((LCompareEqual((((mortgaged = var__main_properties[(int)((square == "") ? 0d : double.Parse(square, cul)), 9]) == null) ? "" : mortgaged), "no"))) { unmortgaged = (((unmortgaged == "") ? 0d : double.Parse(unmortgaged, cul)) + 1).ToString(cul); };}}
				if ((((unmortgaged == "") ? 0d : double.Parse(unmortgaged, cul)) > 0d)) {
					// When at least one such property exists, the flags are set before the
					// properties screen opens, so its later handling via the propform timer takes
					// the "3" path, the rent.
					var__board_propform = "3";
					var__board_payrent1 = "1";
					__board_properties_click();
					// var__board_stop is set after __board_properties_click returns, so the wait
					// below holds until some handler resets it to "0".
					var__board_stop = "1";
					// This loop blocks the method while Application.DoEvents keeps the UI running.
					// Control returns only when var__board_stop becomes "0".
					while (!LCompareEqual(var__board_stop,"0")){ Application.DoEvents();}
				}
				else {
					// With no unmortgaged property left, nothing can be raised, so the player goes
					// to __player1_bankrupt2.
					__player1_bankrupt2();  return "";}
			} catch (Exception ex){
				ShowError(ex, "_board_notenoughmoney");
				return "";}
			return "";
		}
		/// <summary>
		/// Charges the rent of the square from __player1_getlocation. If the player cannot pay, it
		/// hands off to __board_notenoughmoney.
		/// </summary>
		private string __board_mustpayrent() {
			string money = "";
			string rentCell = "";
			string rent = "";
			try {
				money = (((var__player1_player[(int)((var__player1_playnum == "") ? 0d : double.Parse(var__player1_playnum, cul)), 14] == null) ? "" : (money = var__player1_player[(int)((var__player1_playnum == "") ? 0d : double.Parse(var__player1_playnum, cul)), 14])));
				// Money exactly equal to the rent pays it; only less goes to __board_notenoughmoney.
				if ((((money == null) ? 0d : double.Parse(((money == "") ? "0" : money), cul)) >= (((var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 2] == null) ? 0d : double.Parse(((rentCell = var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 2]) == "" ? "0" : rentCell), cul)))))
{
					// For example, money 300 and rent 300 passes the check, and
					// __player1_decreasemoney receives "300".
					rent = (((var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 2] == null) ? "" : (rent = var__main_properties[(int)double.Parse(__player1_getlocation(), cul), 2])));
					__player1_decreasemoney((((rent == null) ? "" : rent)));}
				else {
					__board_notenoughmoney();  return "";}
			} catch (Exception ex){
				ShowError(ex, "_board_mustpayrent");
				return "";}
			return "";
		}
		/// <summary>
		/// Sets the control's handled flag on every key press, whatever var__board_a holds. The
		/// same pattern repeats for the money and dice boxes below.
		/// </summary>
		private string __board_player_keypress(string var__board_a) {
			try {
				__board_player.handled = true;
			} catch (Exception ex){
				ShowError(ex, "_board_player_keypress");
				return "";}
			return "";
		}
		private string __board_money_keypress(string var__board_a) {
			try {
				__board_money.handled = true;
			} catch (Exception ex){
				ShowError(ex, "_board_money_keypress");
				return "";}
			return "";
		}
		private string __board_dice1_keypress(string var__board_a) {
			try {
				__board_dice1.handled = true;
			} catch (Exception ex){
				ShowError(ex, "_board_dice1_keypress");
				return "";}
			return "";
		}
		private string __board_dice2_keypress(string var__board_a) {
			try {
				__board_dice2.handled = true;
			} catch (Exception ex){
				ShowError(ex, "_board_dice2_keypress");
				return "";}
			return "";
		}
		/// <summary>
		/// Runs once per start: it disables its own timer first, then focuses __board_player and
		/// pauses the UI thread for 1.2 s.
		/// </summary>
		private string __board_showplayer_tick() {
			try {
				__board_showplayer.Enabled = bool.Parse("false".ToLower(cul));
				__board_player.Focus();
				Thread.Sleep(1200);;
			} catch (Exception ex){
				ShowError(ex, "_board_showplayer_tick");
				return "";}
			return "";
		}
		/// <summary>
		/// Moves the current player forward to the next square named "Chance", plays the dice
		/// sound, pauses 2 s, stores the new square and runs __board_propertycheck. If the current
		/// square is already Chance, the player stays there.
		/// </summary>
		private string __board_roll_clickbk() {
			string location = "";
			string locationCell = "";
			string squareName = "";
			try {
				location = (((var__player1_player[(int)((var__player1_playnum == "") ? 0d : double.Parse(var__player1_playnum, cul)), 16] == null) ? "" : (locationCell = var__player1_player[(int)((var__player1_playnum == "") ? 0d : double.Parse(var__player1_playnum, cul)), 16])));
				while (!LCompareEqual(((var__main_properties[(int)((location == "") ? 0d : double.Parse(location, cul)), 0] == null) ? "" : (squareName = var__main_properties[(int)((location == "") ? 0d : double.Parse(location, cul)), 0])), "Chance")) {
					// Steps one square at a time and wraps 39 to 0. For example, from "38" the
					// loop checks "39", then "0", then "1" and so on.
					location = ((((location == "") ? 0d : double.Parse(location, cul)) + 1).ToString(cul) == "40" ? "0" : (((location == "") ? 0d : double.Parse(location, cul)) + 1).ToString(cul));
				}
				Other.Sound(System.IO.Path.Combine(b4pdir, "dice.wav"));;
				Thread.Sleep(2000);;
				// The square is written back before __board_propertycheck runs, so that check sees
				// the Chance square.
				var__player1_player[(int)((var__player1_playnum == "") ? 0d : double.Parse(var__player1_playnum, cul)), 16] = location;
				__board_propertycheck();
			} catch (Exception ex){
				ShowError(ex, "_board_roll_clickbk");
				return "";}
			return "";
		}
		/// <summary>
		/// Shows a fixed "pmInfo" message, stops the __board_pminfo timer so it does not fire
		/// again, and returns focus to __board_money.
		/// </summary>
		private string __board_pminfo_tick() {
			try {
				((int)(MessageBox.Show(("pmInfo"), ("pmInfo"), MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))).ToString(cul); ;
				((IEnabled)htControls[("__board_pminfo")]).Enabled = bool.Parse("false".ToLower(cul));
				__board_money.Focus();
			} catch (Exception ex){
				ShowError(ex, "_board_pminfo_tick");
				return "";}
			return "";
		}
		/// <summary>
		/// Ends one input request. It stops the __io_go timer, drops the last two characters from
		/// the __io_sb buffer, records var__io_c in var__io_cls, and sets var__io_input to "true".
		/// It then shows the buffer text in whichever of the two text boxes was hidden and replaces
		/// the buffer with an empty one.
		/// </summary>
		private string __io_inputline(string var__io_c) {
			try {
				((CEnhancedTimer)(htControls[("__io_go")])).Enabled = bool.Parse("false".ToLower(cul));
				((StringsEx.StringBuilder)(htControls[("__io_sb")])).Remove((int)(((StringsEx.StringBuilder)(htControls[("__io_sb")])).Length - 2), 2);
				// The remove of two characters above throws if the buffer holds fewer than two,
				// and in that case the catch runs before these flags are set.
				var__io_input = "true";
				var__io_cls = var__io_c;
				// The box that was enabled is hidden and disabled, and the other box takes the
				// buffer text and the focus. Each call therefore alternates between __io_first and
				// __io_second.
				if ((((((CEnhancedTextBox)(htControls[("__io_first")])).Enabled.ToString(cul).ToLower(cul)) == "true"))) {
					((CEnhancedTextBox)(htControls[("__io_second")])).Enabled = bool.Parse("true".ToLower(cul));
					((CEnhancedTextBox)(htControls[("__io_second")])).Visible = bool.Parse("true".ToLower(cul));
					((CEnhancedTextBox)(htControls[("__io_first")])).Visible = bool.Parse("false".ToLower(cul));
					((CEnhancedTextBox)(htControls[("__io_first")])).Enabled = bool.Parse("false".ToLower(cul));
					((CEnhancedTextBox)(htControls[("__io_second")])).Text = ((StringsEx.StringBuilder)(htControls[("__io_sb")])).ToString();
					// The old buffer is unregistered from CEnhancedObject.htShemotAzamim, disposed
					// and removed from htControls before a fresh one is made. Its text has already
					// been copied into the text box above.
					if ( htControls[("__io_sb")] != null && htControls[("__io_sb")] != null ) {
						CEnhancedObject.htShemotAzamim.Remove(htControls[("__io_sb")]);
						((System.IDisposable)(htControls[("__io_sb")])).Dispose();
						htControls.Remove("__io_sb");
					}
					if (htControls[("__io_sb")] != null) {
						CEnhancedObject.htShemotAzamim.Remove(htControls[("__io_sb")]);
					}
					// The new 4096-capacity buffer is registered under the same "__io_sb" key and
					// name, so later lookups by that key find the empty buffer.
					htControls[("__io_sb")] = new  StringsEx.StringBuilder(4096);
					CEnhancedObject.htShemotAzamim[htControls[("__io_sb")]] = ("__io_sb");
					CEnhancedObject.AddEventsForUnknownControls((StringsEx.StringBuilder)htControls[("__io_sb")],("__io_sb"));
					((CEnhancedTextBox)(htControls[("__io_second")])).Focus();
				}
				else {
					((CEnhancedTextBox)(htControls[("__io_first")])).Enabled = bool.Parse("true".ToLower(cul));
					((CEnhancedTextBox)(htControls[("__io_first")])).Visible = bool.Parse("true".ToLower(cul));
					((CEnhancedTextBox)(htControls[("__io_second")])).Visible = bool.Parse("false".ToLower(cul));
					((CEnhancedTextBox)(htControls[("__io_second")])).Enabled = bool.Parse("false".ToLower(cul));
					((CEnhancedTextBox)(htControls[("__io_first")])).Text = ((StringsEx.StringBuilder)(htControls[("__io_sb")])).ToString();
					if ( htControls[("__io_sb")] != null && htControls[("__io_sb")] != null ) {
						CEnhancedObject.htShemotAzamim.Remove(htControls[("__io_sb")]);
						((System.IDisposable)(htControls[("__io_sb")])).Dispose();
						htControls.Remove("__io_sb");
					}
					if (htControls[("__io_sb")] != null) {
						CEnhancedObject.htShemotAzamim.Remove(htControls[("__io_sb")]);
					}
					htControls[("__io_sb")] = new  StringsEx.StringBuilder(4096);
					CEnhancedObject.htShemotAzamim[htControls[("__io_sb")]] = ("__io_sb");
					CEnhancedObject.AddEventsForUnknownControls((StringsEx.StringBuilder)htControls[("__io_sb")],("__io_sb"));
					((CEnhancedTextBox)(htControls[("__io_first")])).Focus();
				}
			} catch (Exception ex){
				ShowError(ex, "_io_inputline");
				return "";}
			return "";
		}
		/// <summary>
		/// Works the same way as __io_inputline, except that it also sets var__io_k to "2". That
		/// value is the only state that tells the two kinds of request apart after they return.
		/// </summary>
		private string __io_inputcharacter(string var__io_c) {
			try {
				((CEnhancedTimer)(htControls[("__io_go")])).Enabled = bool.Parse("false".ToLower(cul));
				((StringsEx.StringBuilder)(htControls[("__io_sb")])).Remove((int)(((StringsEx.StringBuilder)(htControls[("__io_sb")])).Length - 2), 2);
				// var__io_k is set only on this path. __io_inputline leaves whatever value
				// var__io_k already holds.
				var__io_k = "2";
				var__io_input = "true";
				var__io_cls = var__io_c;
				if ((((((CEnhancedTextBox)(htControls[("__io_first")])).Enabled.ToString(cul).ToLower(cul)) == "true"))) {
					((CEnhancedTextBox)(htControls[("__io_second")])).Enabled = bool.Parse("true".ToLower(cul));
					((CEnhancedTextBox)(htControls[("__io_second")])).Visible = bool.Parse("true".ToLower(cul));
					((CEnhancedTextBox)(htControls[("__io_first")])).Visible = bool.Parse("false".ToLower(cul));
					((CEnhancedTextBox)(htControls[("__io_first")])).Enabled = bool.Parse("false".ToLower(cul));
					((CEnhancedTextBox)(htControls[("__io_second")])).Text = ((StringsEx.StringBuilder)(htControls[("__io_sb")])).ToString();
					if ( htControls[("__io_sb")] != null && htControls[("__io_sb")] != null ) {
						CEnhancedObject.htShemotAzamim.Remove(htControls[("__io_sb")]);
						((System.IDisposable)(htControls[("__io_sb")])).Dispose();
						htControls.Remove("__io_sb");
					}
					if (htControls[("__io_sb")] != null) {
						CEnhancedObject.htShemotAzamim.Remove(htControls[("__io_sb")]);
					}
					htControls[("__io_sb")] = new  StringsEx.StringBuilder(4096);
					CEnhancedObject.htShemotAzamim[htControls[("__io_sb")]] = ("__io_sb");
					CEnhancedObject.AddEventsForUnknownControls((StringsEx.StringBuilder)htControls[("__io_sb")],("__io_sb"));
					((CEnhancedTextBox)(htControls[("__io_second")])).Focus();
				}
				else {
					((CEnhancedTextBox)(htControls[("__io_first")])).Enabled = bool.Parse("true".ToLower(cul));
					((CEnhancedTextBox)(htControls[("__io_first")])).Visible = bool.Parse("true".ToLower(cul));
					((CEnhancedTextBox)(htControls[("__io_second")])).Visible = bool.Parse("false".ToLower(cul));
					((CEnhancedTextBox)(htControls[("__io_second")])).Enabled = bool.Parse("false".ToLower(cul));
					((CEnhancedTextBox)(htControls[("__io_first")])).Text = ((StringsEx.StringBuilder)(htControls[("__io_sb")])).ToString();
					if ( htControls[("__io_sb")] != null && htControls[("__io_sb")] != null ) {
						CEnhancedObject.htShemotAzamim.Remove(htControls[("__io_sb")]);
						((System.IDisposable)(htControls[("__io_sb")])).Dispose();
						htControls.Remove("__io_sb");
					}
					if (htControls[("__io_sb")] != null) {
						CEnhancedObject.htShemotAzamim.Remove(htControls[("__io_sb")]);
					}
					htControls[("__io_sb")] = new  StringsEx.StringBuilder(4096);
					CEnhancedObject.htShemotAzamim[htControls[("__io_sb")]] = ("__io_sb");
					CEnhancedObject.AddEventsForUnknownControls((StringsEx.StringBuilder)htControls[("__io_sb")],("__io_sb"));
					((CEnhancedTextBox)(htControls[("__io_first")])).Focus();
				}
			} catch (Exception ex){
				ShowError(ex, "_io_inputcharacter");
				return "";}
			return "";
		}
	}
}

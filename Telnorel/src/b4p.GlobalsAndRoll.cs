/*
 * Sets up the game's shared string state and runtime controls, then plays one dice roll: the
 * current player moves, the square they land on is handled, and play passes on. _globals gives
 * each module's var__ fields their starting values, builds the hidden io text boxes and labels,
 * and registers controls, event wrappers and helper objects in htControls so later code can find
 * them by name. A roll click draws two dice. Doubles go to __board_rolleddoubles, which may jail
 * the player or let them roll again; any other total moves the player, checks the square and
 * switches players. __board_propertycheck dispatches on the square's name and falls back to
 * __board_ownedyesno. Player rows in var__player1_player are indexed by var__player1_playnum:
 * column 10 is checked against 3 for doubles, 14 is shown as money, 16 is the board square and 17
 * is the jail flag.
 */
using System;
using ControlEvents;
namespace Telnorel {
public partial class b4p {
    /// <summary>
    /// Resets every module's state to its starting values and rebuilds the runtime objects. All
    /// state is held as strings, so numbers and flags are written as text such as "0" or "false"
    /// and parsed with cul when read. It always returns "".
    /// </summary>
    string _globals() {
        var__board_boardversion = "1.31";
        var__board_payrent1 = "0";
        var__board_propform = "0";
        var__board_stop = "0";
        var__board_rolls = "0";
        var__board_fromcard = "false";
        var__board_pm = "0";
        var__board_rd = "false";
        var__board_thisformissized = "false";
        var__board_center = "0";
        // If _globals runs again, the old wrapper's entry is removed from htShemotAzamim before it
        // is replaced, so the table does not keep the previous object.
        if (htControls["__board_form1event"] != null)
        {CEnhancedObject.htShemotAzamim.Remove(htControls["__board_form1event"]);}
        __board_form1event = new ControlEvents.ControlEvents((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("board", "board.form1"));
        htControls["__board_form1event"] = __board_form1event;
        // Records the wrapper's key name in htShemotAzamim and routes its GotFocus to the shared
        // MetapelEruim handler. Every form wrapper below is set up with this same pattern.
        CEnhancedObject.htShemotAzamim[__board_form1event] = "__board_form1event";        __board_form1event.GotFocus += new EventHandler(CEnhancedObject.MetapelEruim);
        var__io_ioversion = "1.2";
        var__io_alreadyformatted = "false";
        var__io_ss = "0";
        var__io_seing = "0";
        var__io_ip = "false";
        var__io_ws = "false";
        var__io_ov = "0";
        var__io_os = "0";
        var__io_dr = "false";
        var__io_lastsub = "";
        var__io_ls = "false";
        var__io_input = "false";
        var__io_cls = "";
        var__io_cls1 = "";
        var__io_k = "0";
        var__io_lk = "0";
        // The go timer starts disabled and is stored in htControls under its lowered runtime name.
        Telnorel.EnhancedControls.CEnhancedTimer __io_go=new Telnorel.EnhancedControls.CEnhancedTimer(this);
        __io_go.name="_"+Telnorel.Other.FixRuntimeControlName("go", "io").ToLower(cul);
        __io_go.Enabled=false;
        // Hashtable.Add throws on a key that already exists, so the old entry is removed first.
        // This lets the control be registered again on a second run.
        htControls.Remove(__io_go.name);
        htControls.Add(__io_go.name,__io_go);
        __io_go.AddEvents();
        var__io_numbers = "true";
        var__io_punctuation = "true";
        var__io_controlchars = "true";
        var__io_letters = "true";
        var__io_speech = "true";
        var__io_spch = "true";
        var__io_lastext = "";
        // This lowers to "_io_form1". The parent lookup below prepends "_", so "__io_form1" must
        // already be in htControls; otherwise the cast yields null and Controls.Add throws.
        string _lmpl_a = "_io_form1".ToLower(cul);
        Telnorel.EnhancedControls.CEnhancedTextBox __io_first=new Telnorel.EnhancedControls.CEnhancedTextBox(this);
        __io_first.name="_"+Telnorel.Other.FixRuntimeControlName("first", "io").ToLower(cul);
        // first and second share the same bounds (40,40 and 300x100), so they overlap. Both are
        // hidden and disabled further down.
        __io_first.Left=40;
        __io_first.Top=40;
        __io_first.Width=300;
        __io_first.Height=100;
        __io_first.Text="";
        __io_first.BackColor=System.Drawing.Color.FromArgb(255, 255,255);
        __io_first.ForeColor=System.Drawing.Color.Black;
        ((System.Windows.Forms.Control)htControls["_"+_lmpl_a]).Controls.Add(__io_first);
        htControls.Remove(__io_first.name);
        htControls.Add(__io_first.name,__io_first);
        __io_first.AddEvents();
        string _lmpl_b = "_io_form1".ToLower(cul);
        Telnorel.EnhancedControls.CEnhancedTextBox __io_second=new Telnorel.EnhancedControls.CEnhancedTextBox(this);
        __io_second.name="_"+Telnorel.Other.FixRuntimeControlName("second", "io").ToLower(cul);
        __io_second.Left=40;
        __io_second.Top=40;
        __io_second.Width=300;
        __io_second.Height=100;
        __io_second.Text="";
        __io_second.BackColor=System.Drawing.Color.FromArgb(255, 255,255);
        __io_second.ForeColor=System.Drawing.Color.Black;
        ((System.Windows.Forms.Control)htControls["_"+_lmpl_b]).Controls.Add(__io_second);
        htControls.Remove(__io_second.name);
        htControls.Add(__io_second.name,__io_second);
        __io_second.AddEvents();
        ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__io_first"]).multiline=bool.Parse("true".ToLower(cul));
        ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__io_second"]).multiline=bool.Parse("true".ToLower(cul));
        ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__io_first"]).Visible=bool.Parse("false".ToLower(cul));
        ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__io_second"]).Visible=bool.Parse("false".ToLower(cul));
        string _lmpl_c = "_io_form1".ToLower(cul);
        Telnorel.EnhancedControls.CEnhancedLabel __io_label1=new Telnorel.EnhancedControls.CEnhancedLabel(this);
        __io_label1.name="_"+Telnorel.Other.FixRuntimeControlName("label1", "io").ToLower(cul);
        __io_label1.Left=40;
        // Both labels sit at top 105 with height 100, so they overlap the text boxes' area. They
        // are kept hidden.
        __io_label1.Top=105;
        __io_label1.Width=300;
        __io_label1.Height=100;
        __io_label1.Text="";
        __io_label1.BackColor=System.Drawing.Color.FromArgb(212, 208, 200);
        __io_label1.ForeColor=System.Drawing.Color.Black;
        ((System.Windows.Forms.Control)htControls["_"+_lmpl_c]).Controls.Add(__io_label1);
        htControls.Remove(__io_label1.name);
        htControls.Add(__io_label1.name,__io_label1);
        string _lmpl_d = "_io_form1".ToLower(cul);
        Telnorel.EnhancedControls.CEnhancedLabel __io_label2=new Telnorel.EnhancedControls.CEnhancedLabel(this);
        __io_label2.name="_"+Telnorel.Other.FixRuntimeControlName("label2", "io").ToLower(cul);
        __io_label2.Left=40;
        __io_label2.Top=105;
        __io_label2.Width=300;
        __io_label2.Height=100;
        __io_label2.Text="";
        __io_label2.BackColor=System.Drawing.Color.FromArgb(212, 208, 200);
        __io_label2.ForeColor=System.Drawing.Color.Black;
        ((System.Windows.Forms.Control)htControls["_"+_lmpl_d]).Controls.Add(__io_label2);
        htControls.Remove(__io_label2.name);
        htControls.Add(__io_label2.name,__io_label2);
        ((Telnorel.EnhancedControls.CEnhancedLabel)htControls["__io_label1"]).Visible=bool.Parse("false".ToLower(cul));
        ((Telnorel.EnhancedControls.CEnhancedLabel)htControls["__io_label2"]).Visible=bool.Parse("false".ToLower(cul));
        ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__io_first"]).Enabled=bool.Parse("false".ToLower(cul));
        ((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__io_second"]).Enabled=bool.Parse("false".ToLower(cul));
        ((Telnorel.EnhancedControls.CEnhancedLabel)htControls["__io_label1"]).MyEnabled=bool.Parse("false".ToLower(cul));
        ((Telnorel.EnhancedControls.CEnhancedLabel)htControls["__io_label1"]).Refresh();
        ((Telnorel.EnhancedControls.CEnhancedLabel)htControls["__io_label2"]).MyEnabled=bool.Parse("false".ToLower(cul));
        ((Telnorel.EnhancedControls.CEnhancedLabel)htControls["__io_label2"]).Refresh();
        // Both text boxes send their keypress events to the same mykey handler.
        AddRuntimeEvent("_"+Telnorel.Other.FixRuntimeControlName("first", "io"),"keypress","_"+Telnorel.Other.FixRuntimeControlName("mykey", "io"));
        AddRuntimeEvent("_"+Telnorel.Other.FixRuntimeControlName("second", "io"),"keypress","_"+Telnorel.Other.FixRuntimeControlName("mykey", "io"));
        if (htControls["__io_thisform"] != null)
        {CEnhancedObject.htShemotAzamim.Remove(htControls["__io_thisform"]);}
        __io_thisform = new ControlEvents.ControlEvents((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("io", "form1"));
        htControls["__io_thisform"] = __io_thisform;
        CEnhancedObject.htShemotAzamim[__io_thisform] = "__io_thisform";        __io_thisform.GotFocus += new EventHandler(CEnhancedObject.MetapelEruim);
                // The second argument already contains b4pdir. When b4pdir is an absolute path,
                // Path.Combine returns that second path, so displayed.txt is deleted from b4pdir.
                // File.Delete does nothing if the file is absent.
                System.IO.File.Delete(System.IO.Path.Combine(b4pdir,b4pdir + "\\displayed.txt"));
        var _io_sb_lmpl_z = "__io_sb";
        if (htControls[_io_sb_lmpl_z] != null)
        {CEnhancedObject.htShemotAzamim.Remove(htControls[_io_sb_lmpl_z]);}
        // The io string builder is created with 4096 and registered like the controls, so it can
        // be found by the name "__io_sb".
        htControls[_io_sb_lmpl_z] = new StringsEx.StringBuilder(4096);
        CEnhancedObject.htShemotAzamim[(StringsEx.StringBuilder)htControls[_io_sb_lmpl_z]] = _io_sb_lmpl_z;
        CEnhancedObject.AddEventsForUnknownControls((StringsEx.StringBuilder)htControls[_io_sb_lmpl_z],_io_sb_lmpl_z);
        var__jailchoice_jailchoiceversion = "1.15";
        var__jailchoice_dnclose = "false";
        var__jailchoice_issized = "false";
        if (htControls["__jailchoice_form1event"] != null)
        {CEnhancedObject.htShemotAzamim.Remove(htControls["__jailchoice_form1event"]);}
        __jailchoice_form1event = new ControlEvents.ControlEvents((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("jailchoice", "form1"));
        htControls["__jailchoice_form1event"] = __jailchoice_form1event;
        CEnhancedObject.htShemotAzamim[__jailchoice_form1event] = "__jailchoice_form1event";        __jailchoice_form1event.GotFocus += new EventHandler(CEnhancedObject.MetapelEruim);
        var__cards_cardversion = "1.6";
        var__cards_playernum = "-1";
        // The card tables hold 16 Chance and 17 Community Chest rows, with two string columns
        // each.
        var__cards_chance = new string [16, 2];
        var__cards_chest = new string [17, 2];
        var__utilities_utilitiesversion = "1.13";
        var__utilities_messagebox = "false";
        var__utilities_fromcard = "false";
        var__utilities_show = "0";
        var__utilities_firsttime = "0";
        var__utilities_dnclose = "false";
        var__utilities_issized = "false";
        if (htControls["__utilities_form1event"] != null)
        {CEnhancedObject.htShemotAzamim.Remove(htControls["__utilities_form1event"]);}
        __utilities_form1event = new ControlEvents.ControlEvents((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("utilities", "Utilities"));
        htControls["__utilities_form1event"] = __utilities_form1event;
        CEnhancedObject.htShemotAzamim[__utilities_form1event] = "__utilities_form1event";        __utilities_form1event.GotFocus += new EventHandler(CEnhancedObject.MetapelEruim);
        var__player1_player1version = "1.4";
        // Each player row has 21 columns (0 to 20) and there are at most 100 rows. Indexing at 100
        // or above, or at column 21 or above, throws.
        var__player1_struct = new string[10, 8];
        var__player1_playerkickedout = "false";
        var__player1_playing = "0";
        var__player1_maxlocation = "0";
        var__player1_piece = new string[100, 2];
        var__player1_numberofplayers = "0";
        var__player1_playnum = "0";
        var__player1_player = new string[100, 21];
        var__player1_maxhealth = "0";
        var__player1_dhealth = "0";
        var__player1_dscompass = "";
        var__player1_ncompass = "0";
        var__player1_npoints = "0";
        var__player1_dlocationx = "0";
        var__player1_dlocationy = "0";
        var__player1_ud = "0";
        var__player1_lr = "0";
        var__player1_ymax = "0";
        var__player1_xmax = "0";
        var__player1_cdegrees = "0";
        var__player1_dlives = "0";
        var__player1_cmh = "1";
        var__pacmate_pmversion = "1.11";
        var__pacmate_turns = "0";
        var__pacmate_rn = "8";
        var__pacmate_houses = "1";
        var__pacmate_alreadysized = "false";
        var__main_monopolyversion = "1.14";
        var__main_af = "0";
        var__main_ai = "";
        var__main_appcode = "02";
        var_pacmate = "0";
        var__main_remaininghouses = "66";
        var__main_remaininghotels = "15";
        // There are 40 squares with 16 columns each (0 to 15). Column 0 holds the square's name,
        // column 1 its owner's name, column 9 is tested for "yes" and column 15 for "rail". A
        // player's square in column 16 must stay within 0 to 39.
        var__main_properties = new string[40, 16];
        var__main_waskeypressed = "false";
        var__incometax_incometaxversion = "1.1";
        var__incometax_dnclose = "false";
        var__incometax_issized = "false";
        if (htControls["__incometax_form1event"] != null)
        {CEnhancedObject.htShemotAzamim.Remove(htControls["__incometax_form1event"]);}
        __incometax_form1event = new ControlEvents.ControlEvents((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("incometax", "form1"));
        htControls["__incometax_form1event"] = __incometax_form1event;
        CEnhancedObject.htShemotAzamim[__incometax_form1event] = "__incometax_form1event";        __incometax_form1event.GotFocus += new EventHandler(CEnhancedObject.MetapelEruim);
        var__propertyform_propertiesform = "1.1";
        var__propertyform_form = "0";
        var__propertyform_dnclose = "false";
        var__propertyform_propertiesversion = "1.1";
        if (htControls["__propertyform_form1event"] != null)
        {CEnhancedObject.htShemotAzamim.Remove(htControls["__propertyform_form1event"]);}
        __propertyform_form1event = new ControlEvents.ControlEvents((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("propertyform", "form1"));
        htControls["__propertyform_form1event"] = __propertyform_form1event;
        CEnhancedObject.htShemotAzamim[__propertyform_form1event] = "__propertyform_form1event";        __propertyform_form1event.GotFocus += new EventHandler(CEnhancedObject.MetapelEruim);
        var__propertyform_issized = "false";
        var__buyform_buyformversion = "1.11";
        var__buyform_firsttime = "0";
        var__buyform_alreadysized = "false";
        if (htControls["__buyform_bf1"] != null)
        {CEnhancedObject.htShemotAzamim.Remove(htControls["__buyform_bf1"]);}
        __buyform_bf1 = new ControlEvents.ControlEvents((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("buyform", "form1"));
        htControls["__buyform_bf1"] = __buyform_bf1;
        CEnhancedObject.htShemotAzamim[__buyform_bf1] = "__buyform_bf1";        __buyform_bf1.GotFocus += new EventHandler(CEnhancedObject.MetapelEruim);
        var__buyform_dnclose = "false";
        var__buyform_propertynum = "0";
        var__authorization_fileentry = new string[0];
        var__authorization_authorizationversion = "1.5";
        var__authorization_issized = "0";
        var__authorization_code = "0";
        var__authorization_authentication = "0";
        var__authorization_authnumber = "";
        var__authorization_serialnum = "";
        var _authorization_reg_lmpl_c = "__authorization_reg";
        if (htControls[_authorization_reg_lmpl_c] != null)
        {CEnhancedObject.htShemotAzamim.Remove(htControls[_authorization_reg_lmpl_c]);}
        // The registry and bitwise helpers are registered the same way as the string builder: any
        // stale name entry is removed, then the new object is stored and named.
        htControls[_authorization_reg_lmpl_c] = new Registry.Registry();
        CEnhancedObject.htShemotAzamim[(Registry.Registry)htControls[_authorization_reg_lmpl_c]] = _authorization_reg_lmpl_c;
        CEnhancedObject.AddEventsForUnknownControls((Registry.Registry)htControls[_authorization_reg_lmpl_c],_authorization_reg_lmpl_c);
        ((Registry.Registry)htControls["__authorization_reg"]).RootKey(2147483649U);
        var _authorization_bit_lmpl_e = "__authorization_bit";
        if (htControls[_authorization_bit_lmpl_e] != null)
        {CEnhancedObject.htShemotAzamim.Remove(htControls[_authorization_bit_lmpl_e]);}
        htControls[_authorization_bit_lmpl_e] = new Bitwise.Bitwise();
        CEnhancedObject.htShemotAzamim[(Bitwise.Bitwise)htControls[_authorization_bit_lmpl_e]] = _authorization_bit_lmpl_e;
        CEnhancedObject.AddEventsForUnknownControls((Bitwise.Bitwise)htControls[_authorization_bit_lmpl_e],_authorization_bit_lmpl_e);
        var__authorization_counter = "0";
        var__authorization_serialfromreg = "false";
        return "";
    }
	/// <summary>
	/// Runs one roll for the current player. Nothing happens while var__board_stop is "1". The roll
	/// button stays disabled until one of the branches below re-enables it.
	/// </summary>
	string __board_roll_click() {
		string __board_number1 = "";
		string __board_number2 = "";
		string __board_total = "";
		try {
			if (this.LCompareEqual(var__board_stop, "1")) {
				return "";
			}
			// The roll counter only advances while var__authorization_authentication is "0". For
			// example, "25" parses to 25, adds 1 and is stored as "26".
			if (this.LCompareEqual(var__authorization_authentication, "0")) {
				var__board_rolls = ((var__board_rolls == "" ? 0 : double.Parse(var__board_rolls, cul)) + 1).ToString(cul);
			}
			__board_roll.Enabled = bool.Parse("false".ToLower(cul));
			// The 26th counted roll shows the closing message, disables the board form and calls
			// __main_closemainprogram. The roll button is left disabled.
			if (this.LCompareEqual(var__board_rolls, "26")) {
				((int)(System.Windows.Forms.MessageBox.Show("Your demonstration of the Sample Games version of Monopoly will  now close. If you have any comments or suggestions for improving the application then please send to feedback@games.example. The full version will be availible for purchase soon. Thanks for playing", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1))).ToString(cul);
				__board_form1.Enabled = bool.Parse("false".ToLower(cul));
				__main_closemainprogram();
				return "";
			}
			// Random.Next's upper bound is exclusive, so each die is 1 to 6.
			__board_number1 = rnd.Next(1, 7).ToString(cul);
			__board_dice1.Text = __board_number1;
			__board_number2 = rnd.Next(1, 7).ToString(cul);
			__board_dice2.Text = __board_number2;
			Other.Sound(System.IO.Path.Combine(b4pdir, "dice.wav"));
			// Empty text counts as 0. Dice of 3 and 5 give the total "8".
			__board_total = ((__board_number1 == "" ? 0 : double.Parse(__board_number1, cul)) + (__board_number2 == "" ? 0 : double.Parse(__board_number2, cul))).ToString(cul);
			// Blocks for a second after the dice sound, before the move is resolved.
			System.Threading.Thread.Sleep(1000);
			// Equal faces are doubles. They skip the move-check-switch sequence and let
			// __board_rolleddoubles decide whether the player rolls again.
			if (this.CompareEqual(__board_number1, __board_number2))
			{
				__board_playsounds();
				__board_rolleddoubles(__board_total);
			}
			else
			{
				// A non-double roll ends any doubles streak, so the rd flag is cleared.
				if (this.LCompareEqual(var__board_rd, "true"))
				{
					var__board_rd = "false";
				}
				__board_roll.Enabled = bool.Parse("true".ToLower(cul));
				__board_playsounds();
				// The order matters: the player moves first, then the square they land on is
				// resolved, and only then does the turn pass.
				__player1_increaselocationcycle(__board_total);
				__board_propertycheck();
				__board_switchplayer();
			}
			return "";
		} catch (Exception __board_error_handler) {
			// Errors are reported through ShowError and "" is returned, so the caller carries on.
			ShowError(__board_error_handler, "_board_roll_click");
			return "";
		}
	}
	/// <summary>
	/// var__board_z is the dice total as a string and is used as the number of steps to move.
	/// </summary>
	string __board_rolleddoubles(string var__board_z) {
		string __board_steps = "";
		string __board_pdt = "";
		string __board_times = "";
		string __board_s = "";
		string __board_ds = "";
		string __board_temp = "";
		try {
			__board_steps = var__board_z;
			if (this.LCompareEqual(var__board_rd, "false"))
			{
				var__board_rd = "true";
			}
			// Column 10 is read after __player1_increaseturns, so the check sees the count
			// including this roll.
			__player1_increaseturns();
			__board_pdt = var__player1_player[(int)double.Parse(__player1_getplaynum(), cul), 10];
			// When column 10 reaches "3", the player goes to jail without moving by this roll, and
			// the turn passes at once.
			if (this.LCompareEqual(__board_pdt == null ? "" : __board_pdt, "3"))
			{
				((int)(System.Windows.Forms.MessageBox.Show("You rolled doubles three times", "Rolled Doubles", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1))).ToString(cul);
				__board_gotojail();
				__board_roll.Enabled = bool.Parse("true".ToLower(cul));
				__board_switchplayer();
				return "";
			}
			__board_s = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 10];
			// A null or empty column 10 counts as 0. If the column holds "1", times is 2 and the
			// message reads "2 more times"; if it holds "2", times is 1 and the word becomes
			// "time".
			__board_times = ((3) - (__board_s == null ? 0 : double.Parse(__board_s == "" ? "0" : __board_s, cul))).ToString(cul);
			__board_ds = "";
			if (double.Parse(__board_times, cul) > 1)
			{
				__board_ds = "times";
			}
			else
			{
				__board_ds = "time";
			}
			((int)(System.Windows.Forms.MessageBox.Show("You rolled doubles, and you can roll again.  If you roll doubles " + __board_times + " more " + __board_ds + " you will have to go to jail. So, be careful.", "Rolled Doubles", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1))).ToString(cul);
			// Moves the player by the doubles total and resolves the square, the same as a normal
			// roll.
			__player1_increaselocationcycle(__board_steps);
			__board_propertycheck();
			// Column 17 is the jail flag. If landing on the square sent the player to jail, the
			// extra roll is lost and the turn passes, ending this turn as the three-doubles branch does.
			__board_temp = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 17];
			if (this.LCompareEqual(__board_temp == null ? "" : __board_temp, "1"))
			{
				__board_roll.Enabled = bool.Parse("true".ToLower(cul));
				__board_switchplayer();
				return "";
			}
			// The turn is not switched here, so the same player rolls again. timer1 is restarted,
			// and if var__board_pm is "1", __pacmate_pmplay takes the next roll.
			__board_roll.Enabled = bool.Parse("true".ToLower(cul));
			__board_player.Focus();
			__board_timer1.Enabled = bool.Parse("true".ToLower(cul));
			if (this.LCompareEqual(var__board_pm, "1"))
			{
				__pacmate_pmplay();
			}
			return "";
		} catch (Exception __board_error_handler) {
			ShowError(__board_error_handler, "_board_rolleddoubles");
			return "";
		}
	}
	/// <summary>
	/// Opens the property form: the properties button is disabled, the form flag is set to "1", and
	/// the list is filled before its first entry is selected. Selecting index 0 assumes the list
	/// has at least one item.
	/// </summary>
	string __board_properties2_click() {
		try {
			__board_properties.Enabled = bool.Parse("false".ToLower(cul));
			__propertyform_form1.show();
			var__propertyform_form = "1";
			__propertyform_form1.Text = "Properties";
			__propertyform_propertylist();
			__propertyform_listbox1.SelectedIndex = 0;
			__propertyform_listbox1.Focus();
			return "";
		} catch (Exception __board_error_handler) {
			ShowError(__board_error_handler, "_board_properties2_click");
			return "";
		}
	}
	/// <summary>
	/// Plays the police sound and waits 2.2 seconds, then shows the message. It places the current
	/// player on square "10" (column 16) and sets the jail flag (column 17) to "1". It returns ""
	/// either way.
	/// </summary>
	string __board_gotojail() {
		string __board_nb = "";
	string _lmpl_d;
		try {
			Other.Sound(System.IO.Path.Combine(b4pdir, "police.wav"));
			System.Threading.Thread.Sleep(2200);
			((int)(System.Windows.Forms.MessageBox.Show("Go to Jail! Go Directly to jail. Do not pass Go. Do not collect $200", "Go To jail", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1))).ToString(cul);
			// The row comes from __player1_getplaynum rather than var__player1_playnum.
			__board_nb = __player1_getplaynum();
			var__player1_player[(int)(__board_nb == "" ? 0 : double.Parse(__board_nb, cul)), 16] = "10";
			var__player1_player[(int)(__board_nb == "" ? 0 : double.Parse(__board_nb, cul)), 17] = "1";
			_lmpl_d = "";
		} catch (Exception __board_error_handler) {
			ShowError(__board_error_handler, "_board_gotojail");
			_lmpl_d = "";
		}
		return _lmpl_d;
	}
	/// <summary>
	/// Hands the turn to the next player and refreshes the board labels. It does nothing while the
	/// board form is disabled or var__board_stop is "1", so a game that is closing or paused does
	/// not advance.
	/// </summary>
	string __board_switchplayer() {
		string __board_p1 = "";
		string __board_p2 = "";
		string __board_m = "";
		string __board_j = "";
		try {
			if (__board_form1.Enabled.ToString(cul).ToLower(cul) == "false" || this.LCompareEqual(var__board_stop, "1")) {
				return "";
			}
			// __player1_whosturn runs after the turn counter is reset. The playnum reads below
			// depend on the new current player.
			__player1_resetturns();
			__player1_whosturn();
			__board_setpropertybutton();
			__board_p1 = var__player1_player[(int)double.Parse(__player1_getplaynum(), cul), 0];
			__board_player.Text = __board_p1 == null ? "" : __board_p1;
			// The bool is turned into text and compared to "true", which has the same result as
			// testing the bool directly. When the player is not var__main_ai, var__board_pm is
			// cleared.
			if ((!this.RCompareEqual(__board_player.Text, var__main_ai)).ToString(cul).ToLower(cul) == "true")
			{
				if (this.LCompareEqual(var__board_pm, "1"))
				{
					var__board_pm = "0";
				}
			}
			else
			{
				// When the player is var__main_ai, the pm flag is set unless the last player's
				// column 20 is "1". The row index is numberofplayers minus 1, so 4 players read
				// row 3.
				__board_p2 = var__player1_player[(int)((var__player1_numberofplayers == "" ? 0 : double.Parse(var__player1_numberofplayers, cul)) - 1), 20];
				if ((!this.LCompareEqual(__board_p2 == null ? "" : __board_p2, "1")).ToString(cul).ToLower(cul) == "true")
				{
					var__board_pm = "1";
				}
			}
			__board_m = "$";
			// The money label shows "$" followed by column 14 of the current row, for example
			// "$1500".
			__board_m = __board_m + var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 14];
			__board_money.Text = __board_m;
			__board_j = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 17];
			// A jailed player's turn goes to the jail form. The board form is disabled, and the
			// jail timer, set to 5 seconds, runs only for var__main_ai. A human player chooses on
			// the form instead.
			if (this.LCompareEqual(__board_j == null ? "" : __board_j, "1"))
			{
				__board_showplayer.Enabled = bool.Parse("true".ToLower(cul));
				System.Threading.Thread.Sleep(1200);
				__board_form1.Enabled = bool.Parse("false".ToLower(cul));
				__jailchoice_timer1.Interval = 5000;
				if (this.RCompareEqual(__board_player.Text, var__main_ai))
				{
					__jailchoice_timer1.Enabled = bool.Parse("true".ToLower(cul));
				}
				__jailchoice_form1.show();
				__jailchoice_form1.Text = "Jail";
				__jailchoice_checkfine.Enabled = bool.Parse("true".ToLower(cul));
				return "";
			}
			__board_player.Focus();
			// timer1 is set to 1.2 seconds before it is enabled on either path below.
			__board_timer1.Interval = 1200;
			// For var__main_ai, the pm flag, the __main_pminfo timer and timer1 are all switched
			// on, and __pacmate_pmplay plays the turn at once.
			if (this.RCompareEqual(__board_player.Text, var__main_ai))
			{
				var__board_pm = "1";
				((Telnorel.EnhancedControls.CEnhancedTimer)htControls["__main_pminfo"]).Enabled = bool.Parse("true".ToLower(cul));
				__board_timer1.Enabled = bool.Parse("true".ToLower(cul));
				__pacmate_pmplay();
				return "";
			}
			__board_timer1.Enabled = bool.Parse("true".ToLower(cul));
			return "";
		} catch (Exception __board_error_handler) {
			ShowError(__board_error_handler, "_board_switchplayer");
			return "";
		}
	}
	/// <summary>
	/// Resolves the square the current player is on. Named special squares are matched in turn on
	/// column 0, and each returns after its handler runs. Any other square falls through to the
	/// ownership check.
	/// </summary>
	string __board_propertycheck() {
		string __board_pd = "";
		string __board_plnb = "";
		string __board_p = "";
		string __board_p2 = "";
		string __board_pgo = "";
		string __board_pcn = "";
		string __board_pcs = "";
		string __board_pin = "";
		string __board_pfp = "";
		string __board_plt = "";
		string __board_pj = "";
		string __board_peb = "";
		string __board_pwb = "";
		string __board_publ = "";
		try {
			__board_pd = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 10];
			// When column 10 is "3", the three-doubles path has already jailed the player, so the
			// square is not handled.
			if (this.LCompareEqual(__board_pd == null ? "" : __board_pd, "3"))
			{
				return "";
			}
			__board_p = var__player1_player[(int)double.Parse(__player1_getplaynum(), cul), 16];
			__board_plnb = (__board_p == null ? "" : __board_p);
			__board_p2 = var__main_properties[(int)(__board_plnb == "" ? 0 : double.Parse(__board_plnb, cul)), 15];
			// Railroad squares play the horn and wait, then carry on through the name checks and
			// reach ownership like ordinary squares.
			if (this.LCompareEqual(__board_p2 == null ? "" : __board_p2, "rail"))
			{
				Other.Sound(System.IO.Path.Combine(b4pdir, "trainHorn.wav"));
				System.Threading.Thread.Sleep(1200);
			}
			__board_pgo = var__main_properties[(int)(__board_plnb == "" ? 0 : double.Parse(__board_plnb, cul)), 0];
			if (this.LCompareEqual(__board_pgo == null ? "" : __board_pgo, "Go"))
			{
				__board_passgo();
				return "";
			}
			__board_pcn = var__main_properties[(int)(__board_plnb == "" ? 0 : double.Parse(__board_plnb, cul)), 0];
			if (this.LCompareEqual(__board_pcn == null ? "" : __board_pcn, "Chance"))
			{
				// The card code is told which row drew the card before the card is picked.
				var__cards_playernum = var__player1_playnum;
				__cards_pickchancecard();
				return "";
			}
			__board_pcs = var__main_properties[(int)(__board_plnb == "" ? 0 : double.Parse(__board_plnb, cul)), 0];
			if (this.LCompareEqual(__board_pcs == null ? "" : __board_pcs, "Community Chest"))
			{
				var__cards_playernum = var__player1_playnum;
				__cards_pickcommunitycard();
				return "";
			}
			__board_pin = var__main_properties[(int)(__board_plnb == "" ? 0 : double.Parse(__board_plnb, cul)), 0];
			if (this.LCompareEqual(__board_pin == null ? "" : __board_pin, "Income Tax"))
			{
				__board_payincometax();
				return "";
			}
			__board_pj = var__main_properties[(int)(__board_plnb == "" ? 0 : double.Parse(__board_plnb, cul)), 0];
			if (this.LCompareEqual(__board_pj == null ? "" : __board_pj, "Go To Jail"))
			{
				// Landing on Go To Jail ends any doubles streak before the jail move, so the jail
				// flag stops the extra roll.
				if (this.LCompareEqual(var__board_rd, "true"))
				{
					var__board_rd = "false";
				}
				__board_gotojail();
				return "";
			}
			__board_pfp = var__main_properties[(int)(__board_plnb == "" ? 0 : double.Parse(__board_plnb, cul)), 0];
			if (this.LCompareEqual(__board_pfp == null ? "" : __board_pfp, "Free Parking"))
			{
				__board_getfreeparking();
				return "";
			}
			__board_plt = var__main_properties[(int)(__board_plnb == "" ? 0 : double.Parse(__board_plnb, cul)), 0];
			if (this.LCompareEqual(__board_plt == null ? "" : __board_plt, "Luxury Tax"))
			{
				__board_payluxurytax();
				return "";
			}
			__board_peb = var__main_properties[(int)(__board_plnb == "" ? 0 : double.Parse(__board_plnb, cul)), 0];
			if (this.LCompareEqual(__board_peb == null ? "" : __board_peb, "Jail"))
			{
				__board_justvisiting();
				return "";
			}
			// Squares 12 and 28 only play a sound with a 2-second pause. They still go on to the
			// ownership check.
			__board_pwb = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 16];
			if (this.LCompareEqual(__board_pwb == null ? "" : __board_pwb, "12"))
			{
				Other.Sound(System.IO.Path.Combine(b4pdir, "electric.wav"));
				System.Threading.Thread.Sleep(2000);
			}
			__board_publ = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 16];
			if (this.LCompareEqual(__board_publ == null ? "" : __board_publ, "28"))
			{
				Other.Sound(System.IO.Path.Combine(b4pdir, "water.wav"));
				System.Threading.Thread.Sleep(2000);
			}
			__board_ownedyesno();
			return "";
		} catch (Exception __board_error_handler) {
			ShowError(__board_error_handler, "_board_propertycheck");
			return "";
		}
	}
	/// <summary>
	/// Picks one of three outcomes for the current square, using column 1 (owner name) and column 9
	/// of var__main_properties.
	/// </summary>
	string __board_ownedyesno() {
		string __board_p = "";
		string __board_plnb = "";
		string __board_pwo = "";
		string __board_p1 = "";
		string __board_p1d = "";
		string __board_or = "";
		string __board_po = "";
		try {
			__board_plnb = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 16];
			__board_p = __board_plnb == null ? "" : __board_plnb;
			__board_pwo = var__main_properties[(int)(__board_p == "" ? 0 : double.Parse(__board_p, cul)), 1];
			__board_p1 = var__player1_player[(int)(var__player1_playnum == "" ? 0 : double.Parse(var__player1_playnum, cul)), 0];
			// The square counts as owned if its owner is the current player's name (column 0).
			// Otherwise it counts as owned when column 9 is "yes". Either case goes to
			// __board_propertyowned.
			bool __board_owned = this.CompareEqual(__board_pwo == null ? "" : __board_pwo, __board_p1 == null ? "" : __board_p1);
			if (!__board_owned)
			{
				__board_p1d = var__main_properties[(int)(__board_p == "" ? 0 : double.Parse(__board_p, cul)), 9];
				__board_owned = this.LCompareEqual(__board_p1d == null ? "" : __board_p1d, "yes");
			}
			if (__board_owned)
			{
				__board_propertyowned(__board_p);
				return "";
			}
			__board_or = var__main_properties[(int)(__board_p == "" ? 0 : double.Parse(__board_p, cul)), 1];
			// An empty owner means nobody holds the square, so __board_propertyunowned is called
			// with the square number.
			if (this.LCompareEqual(__board_or == null ? "" : __board_or, ""))
			{
				__board_propertyunowned(__board_p);
				return "";
			}
			__board_po = var__main_properties[(int)(__board_p == "" ? 0 : double.Parse(__board_p, cul)), 1];
			// This point is reached only when the owner is non-empty and is not the current
			// player, so __board_owerent is called.
			if (!this.LCompareEqual(__board_po == null ? "" : __board_po, ""))
			{
				__board_owerent();
			}
			return "";
		} catch (Exception __board_error_handler) {
			ShowError(__board_error_handler, "_board_ownedyesno");
			return "";
		}
	}
}
}

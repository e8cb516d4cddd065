/*
 * Starts the program and holds its whole runtime state. Main builds one b4p, and the constructor
 * sets up helper objects, works out the program folder and the cPPC flag, and publishes values in
 * named thread-data slots. It then runs initialize, _globals and __main_app_start in that order,
 * and finally hands shownForm to Application.Run. Program variables live in fields as strings,
 * controls in typed fields and in the name-keyed htControls table, and open streams in htStreams.
 * ShowError and CloseProgram both walk htControls: the first pauses running timers around an error
 * prompt, and the second tears everything down and empties both tables.
 */
namespace Telnorel{
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.IO;
using Telnorel.EnhancedControls;
    public partial class b4p {
        /// <summary>
        /// Both constants are exactly 1.0, so any value multiplied by them is left unchanged.
        /// </summary>
        public const double	fixX = 1.0;
        public const double	fixY = 1.0;

        public Telnorel.EnhancedControls.CEnhancedForm mainForm;										//The starting form
        /// <summary>
        /// The constructor passes this form to Application.Run only if it is non-null when startup
        /// finishes; if it stays null, no message loop starts and the program ends. CloseProgram
        /// sets it back to null.
        /// </summary>
        public Telnorel.EnhancedControls.CEnhancedForm shownForm;
        public Telnorel.EnhancedControls.CEnhancedObject	CEnhancedObject;
        public System.Drawing.Color transColor = Color.Violet;
        public System.Drawing.SolidBrush foreBrush = new System.Drawing.SolidBrush(Color.Violet);
        public System.Collections.Hashtable htSubs = new System.Collections.Hashtable();
        /// <summary>
        /// Keyed by control name: AddRuntimeEvent looks controls up by that name, while ShowError
        /// and CloseProgram enumerate the values, and CloseProgram empties the table.
        /// </summary>
        public CHtControls htControls = new CHtControls();
        public System.Collections.CaseInsensitiveComparer caseNotCompare;
        public System.Collections.Comparer caseCompare;
        public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
        public string sender = "";
        public CCompareNumbers numbersCompare;
        /// <summary>
        /// CloseProgram casts every value here to IStream before closing it, so each entry must
        /// implement that interface.
        /// </summary>
        public System.Collections.Hashtable htStreams = new System.Collections.Hashtable();
        /// <summary>
        /// Set when the user declines to continue in ShowError and at the start of CloseProgram;
        /// once it is true, ShowError returns true at once without prompting.
        /// </summary>
        public bool quitFlag;
        private System.Random rnd = new Random();
        private Other Other;
        private object[] localVars;
        public string dateFormat;
        public string timeFormat;
        public string b4pdir;
        /// <summary>
        /// Holds the text "true" or "false" and is later read with bool.Parse, so it must stay
        /// exactly one of those two strings.
        /// </summary>
        public static string cPPC;
        /// <summary>
        /// Records the thread that ran the constructor, which is also the thread whose data slots
        /// receive the startup values.
        /// </summary>
        public System.Threading.Thread tdRunning;
        public System.Exception lastError;
        /// <summary>
        /// These string-typed variables start empty; the comparison helpers below treat an empty
        /// value as equal to "0".
        /// </summary>
        private string var__board_boardversion = "";
        private string var__board_payrent1 = "";
        private string var__board_propform = "";
        private string var__board_stop = "";
        private string var__board_rolls = "";
        private string var__board_fromcard = "";
        private string var__board_pm = "";
        private string var__board_rd = "";
        private string var__board_thisformissized = "";
        private string var__board_center = "";
        private string var__io_ioversion = "";
        private string var__io_alreadyformatted = "";
        private string var__io_ss = "";
        private string var__io_seing = "";
        private string var__io_ip = "";
        private string var__io_ws = "";
        private string var__io_ov = "";
        private string var__io_os = "";
        private string var__io_dr = "";
        private string var__io_lastsub = "";
        private string var__io_ls = "";
        private string var__io_input = "";
        private string var__io_cls = "";
        private string var__io_cls1 = "";
        private string var__io_k = "";
        private string var__io_lk = "";
        private string var__io_numbers = "";
        private string var__io_punctuation = "";
        private string var__io_controlchars = "";
        private string var__io_letters = "";
        private string var__io_speech = "";
        private string var__io_spch = "";
        private string var__io_lastext = "";
        private string var__jailchoice_jailchoiceversion = "";
        private string var__jailchoice_dnclose = "";
        private string var__jailchoice_issized = "";
        private string var__cards_cardversion = "";
        private string var__cards_playernum = "";
        private string var__utilities_utilitiesversion = "";
        private string var__utilities_messagebox = "";
        private string var__utilities_fromcard = "";
        private string var__utilities_show = "";
        private string var__utilities_firsttime = "";
        private string var__utilities_dnclose = "";
        private string var__utilities_issized = "";
        private string var__player1_player1version = "";
        private string var__player1_playerkickedout = "";
        private string var__player1_playing = "";
        private string var__player1_maxlocation = "";
        private string var__player1_numberofplayers = "";
        private string var__player1_playnum = "";
        private string var__player1_maxhealth = "";
        private string var__player1_dhealth = "";
        private string var__player1_dscompass = "";
        private string var__player1_ncompass = "";
        private string var__player1_npoints = "";
        private string var__player1_dlocationx = "";
        private string var__player1_dlocationy = "";
        private string var__player1_ud = "";
        private string var__player1_lr = "";
        private string var__player1_ymax = "";
        private string var__player1_xmax = "";
        private string var__player1_cdegrees = "";
        private string var__player1_dlives = "";
        private string var__player1_cmh = "";
        private string var__pacmate_pmversion = "";
        private string var__pacmate_turns = "";
        private string var__pacmate_rn = "";
        private string var__pacmate_houses = "";
        private string var__pacmate_alreadysized = "";
        private string var__main_monopolyversion = "";
        private string var__main_af = "";
        private string var__main_ai = "";
        private string var__main_appcode = "";
        private string var_pacmate = "";
        private string var__main_remaininghouses = "";
        private string var__main_remaininghotels = "";
        private string var__main_waskeypressed = "";
        private string var__incometax_incometaxversion = "";
        private string var__incometax_dnclose = "";
        private string var__incometax_issized = "";
        private string var__propertyform_propertiesform = "";
        private string var__propertyform_form = "";
        private string var__propertyform_dnclose = "";
        private string var__propertyform_propertiesversion = "";
        private string var__propertyform_issized = "";
        private string var__propertyform_propertytimer = "";
        private string var__buyform_buyformversion = "";
        private string var__buyform_firsttime = "";
        private string var__buyform_alreadysized = "";
        private string var__buyform_dnclose = "";
        private string var__buyform_propertynum = "";
        private string var__authorization_authorizationversion = "";
        private string var__authorization_issized = "";
        private string var__authorization_code = "";
        private string var__authorization_authentication = "";
        private string var__authorization_authnumber = "";
        private string var__authorization_serialnum = "";
        private string var__authorization_counter = "";
        private string var__authorization_serialfromreg = "";
        /// <summary>
        /// Receives the command-line arguments in the constructor before initialize runs.
        /// </summary>
        private string[] var__main_args;
        private Telnorel.EnhancedControls.CEnhancedForm __board_form1;
        private Telnorel.EnhancedControls.CEnhancedTimer __board_showplayer;
        private Telnorel.EnhancedControls.CEnhancedTimer __board_propformcheck;
        private Telnorel.EnhancedControls.CEnhancedTimer __board_timer1;
        private System.Collections.Stack __board_chancestack;
        private System.Collections.Stack __board_cheststack;
        private Telnorel.EnhancedControls.CEnhancedTextBox __board_money;
        private Telnorel.EnhancedControls.CEnhancedTextBox __board_player;
        private Telnorel.EnhancedControls.CEnhancedTextBox __board_dice2;
        private Telnorel.EnhancedControls.CEnhancedTextBox __board_dice1;
        private Telnorel.EnhancedControls.CEnhancedButton __board_properties;
        private Telnorel.EnhancedControls.CEnhancedButton __board_roll;
        private Telnorel.EnhancedControls.CEnhancedForm __io_form1;
        private Telnorel.EnhancedControls.CEnhancedMenu __io_close;
        private Telnorel.EnhancedControls.CEnhancedForm __jailchoice_form1;
        private ControlEvents.ControlEvents __jailchoice_form1event;
        private Telnorel.EnhancedControls.CEnhancedTimer __jailchoice_checkfine;
        private Telnorel.EnhancedControls.CEnhancedTimer __jailchoice_timer1;
        private Telnorel.EnhancedControls.CEnhancedButton __jailchoice_card;
        private Telnorel.EnhancedControls.CEnhancedButton __jailchoice_pay;
        private Telnorel.EnhancedControls.CEnhancedButton __jailchoice_roll;
        private Telnorel.EnhancedControls.CEnhancedForm __cards_form1;
        private System.Collections.ArrayList __cards_arraylist2;
        private System.Collections.ArrayList __cards_arraylist1;
        private System.Collections.Stack __cards_cheststack;
        private System.Collections.Stack __cards_chancestack;
        private Telnorel.EnhancedControls.CEnhancedForm __utilities_utilities;
        private ControlEvents.ControlEvents __utilities_form1event;
        private Telnorel.EnhancedControls.CEnhancedTimer __utilities_closetimer;
        private Telnorel.EnhancedControls.CEnhancedTimer __utilities_pmroll;
        private Telnorel.EnhancedControls.CEnhancedTextBox __utilities_textbox1;
        private Telnorel.EnhancedControls.CEnhancedButton __utilities_close;
        private Telnorel.EnhancedControls.CEnhancedTextBox __utilities_total;
        private Telnorel.EnhancedControls.CEnhancedTextBox __utilities_dice2;
        private Telnorel.EnhancedControls.CEnhancedTextBox __utilities_dice1;
        private Telnorel.EnhancedControls.CEnhancedButton __utilities_roll;
        private Telnorel.EnhancedControls.CEnhancedForm __pacmate_form1;
        private System.Collections.ArrayList __pacmate_propholder;
        private System.Collections.ArrayList __pacmate_pmprops;
        private System.Collections.ArrayList __pacmate_spaces;
        private Telnorel.EnhancedControls.CEnhancedTimer __pacmate_timer1;
        private Telnorel.EnhancedControls.CEnhancedButton __pacmate_no;
        private Telnorel.EnhancedControls.CEnhancedButton __pacmate_yes;
        private Telnorel.EnhancedControls.CEnhancedTextBox __pacmate_textbox1;
        private Telnorel.EnhancedControls.CEnhancedTimer __pacmate_pmroll;
        private Telnorel.EnhancedControls.CEnhancedForm __main_form1;
        private Telnorel.EnhancedControls.CEnhancedTextBox __main_textbox1;
        private Telnorel.EnhancedControls.CEnhancedCombo __main_combobox1;
        private Telnorel.EnhancedControls.CEnhancedButton __main_button1;
        private Telnorel.EnhancedControls.CEnhancedButton __main_button2;
        private Telnorel.EnhancedControls.CEnhancedForm __incometax_form1;
        private ControlEvents.ControlEvents __incometax_form1event;
        private Telnorel.EnhancedControls.CEnhancedTimer __incometax_pmtimertimer1;
        private Telnorel.EnhancedControls.CEnhancedButton __incometax_twohundred;
        private Telnorel.EnhancedControls.CEnhancedButton __incometax_tenpercent;
        private Telnorel.EnhancedControls.CEnhancedTextBox __incometax_textbox1;
        private Telnorel.EnhancedControls.CEnhancedForm __propertyform_form1;
        private ControlEvents.ControlEvents __propertyform_form1event;
        private Telnorel.EnhancedControls.CEnhancedTimer __propertyform_pmselect;
        private Telnorel.EnhancedControls.CEnhancedButton __propertyform_close;
        private Telnorel.EnhancedControls.CEnhancedButton __propertyform_help;
        private Telnorel.EnhancedControls.CEnhancedButton __propertyform_mortgage;
        private Telnorel.EnhancedControls.CEnhancedButton __propertyform_unmortgage;
        private Telnorel.EnhancedControls.CEnhancedButton __propertyform_deed;
        private Telnorel.EnhancedControls.CEnhancedButton __propertyform_statistics;
        private Telnorel.EnhancedControls.CEnhancedButton __propertyform_buyandsell;
        private Telnorel.EnhancedControls.CEnhancedListBox __propertyform_listbox1;
        private Telnorel.EnhancedControls.CEnhancedForm __buyform_form1;
        private ControlEvents.ControlEvents __buyform_bf1;
        private Telnorel.EnhancedControls.CEnhancedTimer __buyform_comboboxchange;
        private Telnorel.EnhancedControls.CEnhancedButton __buyform_cancel;
        private Telnorel.EnhancedControls.CEnhancedButton __buyform_close;
        private Telnorel.EnhancedControls.CEnhancedButton __buyform_help;
        private Telnorel.EnhancedControls.CEnhancedButton __buyform_buy;
        private Telnorel.EnhancedControls.CEnhancedButton __buyform_sell;
        private Telnorel.EnhancedControls.CEnhancedNumUpDown __buyform_num1;
        private Telnorel.EnhancedControls.CEnhancedCombo __buyform_combobox1;
        private Telnorel.EnhancedControls.CEnhancedForm __authorization_form1;
        private System.Hardware __authorization_hw;
        private Telnorel.EnhancedControls.CEnhancedButton __authorization_ok;
        private Telnorel.EnhancedControls.CEnhancedTextBox __authorization_numtext;
        private System.Collections.ArrayList __authorization_alpha;
        private System.Collections.ArrayList __authorization_numbers;
        private System.Collections.ArrayList __authorization_auth;
        private string[,] var__cards_chance;
        private string[,] var__cards_chest;
        private ControlEvents.ControlEvents __board_form1event;
        private ControlEvents.ControlEvents __io_thisform;
        private string[,] var__player1_struct;
        private string[,] var__player1_piece;
        private string[,] var__player1_player;
        private System.Hardware __player1_hw;
        private string[,] var__main_properties;
        private string[] var__authorization_fileentry;
        private int err_authorization_servercanregister;
        private int err_authorization_readserialfromregistry;

        /// <summary>
        /// The constructor does all the work, including running the message loop. Main therefore
        /// returns only after the shown form closes or startup fails.
        /// </summary>
        private static void Main(string[]
            args) {
            b4p B4Pprogram = new b4p(args);
        }

        /// <summary>
        /// The steps must keep their order: CEnhancedObject and Other are created first because
        /// they are handed this instance, then paths and slots are set, then the startup routines
        /// run, and the message loop comes last.
        /// </summary>
        public b4p(string[] args) {
            try {
                CEnhancedObject = new CEnhancedObject(this);
                Other = new Other(this);
                // These are .NET custom format strings: month/day/four-digit year, and a 24-hour
                // clock with minutes.
                dateFormat = "MM/dd/yyyy";
                timeFormat = "HH:mm";
                this.tdRunning = System.Threading.Thread.CurrentThread;
                b4pdir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                cPPC = "true";

                // Off the device, CodeBase comes back as a "file:\" path on Windows and "file:/"
                // elsewhere, so the "file:" prefix (and a backslash after it) is stripped to leave
                // the exe's absolute folder. cPPC becomes "false" only when that prefix was present
                // and the platform is not Windows CE; otherwise it stays "true".
                if(b4pdir.StartsWith("file:")) {
                    // Tracing the Windows case: "file:\C:\App" becomes "\C:\App" after Remove(0,
                    // 5), then "C:\App" after TrimStart removes the leading backslash.
                    b4pdir = b4pdir.Remove(0, 5).TrimStart('\\');
                    if(System.Environment.OSVersion.Platform != System.PlatformID.WinCE) {
                        cPPC = "false";
                    }
                }

                // Thread.SetData stores a value per thread, so these four values are visible only
                // to code reading the same slot names on this thread. They are set before
                // initialize so that every startup step can read them. cPPC is stored as a bool
                // here, not as text.
                System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("cPPC"), bool.Parse(cPPC));
                System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("optimized"), true);
                System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("b4p"), this);
                System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("version"), 6.9);

                // Stored before initialize so that the startup routines can read the arguments.
                var__main_args = args;
                initialize();
                this._globals();
                this.__main_app_start();
                // This line is reached only after __main_app_start returns, and the loop starts
                // only if that code left a form in shownForm.
                if(shownForm != null)Application.Run(shownForm);
            } catch (Exception e) {
                // Any exception that escapes the steps above ends in this single message. Main has
                // nothing after the constructor, so the program then exits.
                MessageBox.Show("Error loading program.\n" + e.Message, "Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Controls that implement IEnhancedControl register the event on themselves. Anything else
        /// goes to CEnhancedObject along with its name. A name not found in htControls yields null,
        /// which fails the "is" test and so also takes the second branch.
        /// </summary>
        private void AddRuntimeEvent(string name, string eventName, string subName) {
            if(htControls[name] is IEnhancedControl) {
                ((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
            } else {
                CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
            }
        }

        //An empty value is treated as equal to "0"
        public bool CompareEqual(string lSide, string rSide) {
            // The check is plain string equality with no numeric parsing. ("", "0") and ("0", "")
            // give true, ("", "") gives true through ==, but ("0", "00") or ("1", "1.0") give
            // false.
            if(lSide == "" && rSide == "0" || lSide == "0" && rSide == "") return true;
            return lSide == rSide;
        }

        /// <summary>
        /// One-sided version: only an empty left side matches a "0" right side. ("", "0") gives
        /// true, but ("0", "") gives false.
        /// </summary>
        public bool LCompareEqual(string lSide, string rSide) {
            if(lSide == "" && rSide == "0") return true;
            return lSide == rSide;
        }

        /// <summary>
        /// Mirror of LCompareEqual: ("0", "") gives true, but ("", "0") gives false.
        /// </summary>
        public bool RCompareEqual(string lSide, string rSide) {
            if(lSide == "0" && rSide == "") return true;
            return lSide == rSide;
        }

        /// <summary>
        /// Returns true when the program should stop (already quitting, or the user chose No) and
        /// false to carry on. The cursor is reset first so that a wait cursor does not stay up
        /// during the prompt.
        /// </summary>
        public bool ShowError(Exception ex, string subName) {
            Cursor.Current = Cursors.Default;
            if(quitFlag)
                return true;

            // Only timers that were enabled are recorded, so timers that were already disabled
            // stay disabled when execution resumes.
            System.Collections.ArrayList ar = new ArrayList();
            foreach(DictionaryEntry de in htControls) {
                object o = de.Value;
                // Windows Forms timers tick on the UI thread, and a modal message box keeps
                // pumping messages, so any timer left running would fire its handlers while the
                // error prompt is open.
                if(o is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer)o).Enabled) {
                    ((System.Windows.Forms.Timer)o).Enabled = false;
                    ar.Add(o);
                }
            }

            // On No, the recorded timers are deliberately left disabled. The quit flag makes any
            // later call return without another prompt, and closing mainForm ends the message
            // loop.
            if(MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No) {
                quitFlag = true;
                if(mainForm != null)
                    mainForm.Close();
                return true;
            }
            // On Yes, only the timers paused above are switched back on.
            foreach(System.Windows.Forms.Timer t in ar)
                t.Enabled = true;
            return false;
        }

        /// <summary>
        /// The quit flag is set first, so any ShowError raised during teardown returns immediately
        /// instead of prompting. After that, streams are closed and controls are closed, stopped
        /// and disposed.
        /// </summary>
        public void CloseProgram() {
            quitFlag = true;
            shownForm = null;
            // Cleared only when it has already been created.
            if(CEnhancedObject.htShemotAzamim != null) CEnhancedObject.htShemotAzamim.Clear();

            foreach(DictionaryEntry de in htStreams) {
                ((IStream)de.Value).Close();
            }
            // Cleared only after every stream in it has been closed.
            htStreams.Clear();

            foreach(DictionaryEntry de in htControls) {
                object o = de.Value;
                // mainForm skips the Close branch, but like every other IDisposable entry it still
                // reaches the Dispose call below.
                if(o is CEnhancedForm && o != mainForm) {
                    ((CEnhancedForm)o).Close();
                } else if(o is Timer) {
                    ((Timer)o).Enabled = false;
                }
                // A Dispose that throws is ignored, so one failing control cannot stop the rest of
                // the table from being processed.
                try {
                if(o != null && o is IDisposable)
                    ((IDisposable)o).Dispose();
                }catch{}
            }
            htControls.Clear();
			// Forces a collection once the released controls and streams are no longer referenced
			// from the tables.
			GC.Collect();
            Cursor.Current = Cursors.Default;
        }
    }
}

/*
 * Shows text in a window, reads typed input key by key, and runs the jail-choice dialog of a board
 * game. Every printed line, finished input line and single key read is appended to displayed.txt;
 * the writer is opened and closed for each line. Printing and status calls alternate between two
 * text boxes or two labels, so each new message goes into the one not in use. Input is handled by
 * __io_mykey, a state machine whose state is held in shared string fields, and results go to
 * callbacks that are looked up by name in htSubs. Those callbacks also run when the __io_go timer
 * fires after a print or status delay.
 */
using System; using System.Collections.Generic; using System.ComponentModel; using System.Drawing; using System.IO; using System.Reflection; using StringsEx; using System.Text; using System.Collections.Specialized; using System.Windows.Forms; using Telnorel.EnhancedControls;

namespace Telnorel {
public partial class b4p{

            /// <summary>
            /// Filters one key press for the input box and moves the input state machine on; a key
            /// is swallowed by setting senderBox.handled, and each path returns an empty string.
            /// </summary>
            private string __io_mykey(string var__io_key){
try{
Telnorel.EnhancedControls.CEnhancedTextBox senderBox = htControls[sender] as Telnorel.EnhancedControls.CEnhancedTextBox;
// While the input flag is not "true", every key is swallowed, so the box takes nothing unless an
// input request is active.
if((!(var__io_input.ToLower(cul) == "true")).ToString(cul).ToLower(cul) == "true") {
senderBox.handled = true;
return "";
}
// In line mode (state 1), Backspace is blocked when the caret is at or before var__io_ss, the
// offset where this line's input began, so earlier output cannot be erased.
if(((int)var__io_key[0]).ToString(cul) == "8" && LCompareEqual(var__io_k, "1")) {
if(senderBox.SelectionStart <= (var__io_ss == "" ? 0d : double.Parse(var__io_ss, cul))) {
senderBox.handled = true;
return "";
}
}
// An allowed Backspace decreases the typed-character count var__io_lk, which never goes below
// zero.
if(((int)var__io_key[0]).ToString(cul) == "8" && LCompareEqual(var__io_k, "1")) {
if((var__io_lk == "" ? 0d : double.Parse(var__io_lk, cul)) > 0) {
var__io_lk = ((var__io_lk == "" ? 0d : double.Parse(var__io_lk, cul)) -1).ToString(cul);
}
}
// Enter is never filtered here, so a line can always be finished; other keys are rejected when
// their class is not enabled by its flag.
if(((int)var__io_key[0]).ToString(cul) != "13") {
if((!(var__io_numbers.ToLower(cul) == "true")).ToString(cul).ToLower(cul) == "true") {
if(char.IsDigit(var__io_key[0])) {
// A digit is blocked when cPPC is "true" or var__io_seing is zero or empty, so var__io_seing can
// allow digits only when cPPC is not "true".
if(cPPC.ToLower(cul) == "true" || !((var__io_seing == "" ? 0d : double.Parse(var__io_seing, cul)) >0)) {
senderBox.handled = true;
return "";
}
}
}
if((!(var__io_punctuation.ToLower(cul) == "true")).ToString(cul).ToLower(cul) == "true") {
if(char.IsPunctuation(var__io_key[0])) {
senderBox.handled = true;
return "";
}
}
if((!(var__io_letters.ToLower(cul) == "true")).ToString(cul).ToLower(cul) == "true") {
if(char.IsLetter(var__io_key[0])) {
senderBox.handled = true;
return "";
}
}
if((!(var__io_controlchars.ToLower(cul) == "true")).ToString(cul).ToLower(cul) == "true") {
// Anything that is not a letter, digit or punctuation mark counts as a control character here,
// including Space and Backspace.
if(!char.IsLetter(var__io_key[0]) && !char.IsDigit(var__io_key[0]) && !char.IsPunctuation(var__io_key[0])) {
senderBox.handled = true;
return "";
}
}
}
// State 0 is the first key after a prompt. It starts a fresh line and records where input begins.
// Enter or space is swallowed here and not counted, and any other key goes through as the first
// typed character.
if(LCompareEqual(var__io_k, "0")) {
if(((int)var__io_key[0]).ToString(cul) == "13" || LCompareEqual(var__io_key, " ")) {
senderBox.handled = true;
}
var__io_k = "1";
senderBox.Text = senderBox.Text + "\r\n";
senderBox.SelectionStart = senderBox.Text.Length;
var__io_ss = senderBox.Text.Length.ToString(cul);
if(!senderBox.handled) var__io_lk = ((var__io_lk == "" ? 0d : double.Parse(var__io_lk, cul)) +1).ToString(cul);
return "";
}
// State 1 collects a line: keys are counted in var__io_lk until Enter ends the line.
if(LCompareEqual(var__io_k, "1")) {
if(((int)var__io_key[0]).ToString(cul) == "13") {
var__io_input = "false";
var__io_k = "0";
double typed = var__io_lk == "" ? 0d : double.Parse(var__io_lk, cul);
var sb1 = new System.Text.StringBuilder();
// The typed text is taken from the end of the box: with Text 20 characters long and var__io_lk
// "3", the arguments are start 17 and length 3, so only this line's input is passed on.
sb1.Append(Other.SubString(senderBox.Text,(int)(senderBox.Text.Length-typed),(int)typed));
var__io_lk = "0";
// The finished line is logged, and then the callback named "main." plus var__io_cls receives it as
// its only argument.
htStreams.Add("_io_c", new CStreamWriter(System.IO.Path.Combine(b4pdir,b4pdir+"\\displayed.txt"),true,System.Text.Encoding.ASCII ));
((StreamWriter)htStreams["_io_c"]).WriteLine(sb1.ToString());
if (htStreams.Contains("_io_c")) {((IStream)htStreams["_io_c"]).Close();htStreams.Remove("_io_c");System.GC.Collect();}
senderBox.handled = true;
((del1)htSubs["_" + Other.FixRuntimeControlName("main." + var__io_cls,"io").ToLower(cul)])(sb1.ToString());
return "";
}
// A key typed with the caret above the input start moves the caret to the end first, so typed text
// always lands in the current input line.
if(senderBox.SelectionStart < (var__io_ss == "" ? 0d : double.Parse(var__io_ss, cul))) {
senderBox.SelectionStart = senderBox.Text.Length;
}
var__io_lk = ((var__io_lk == "" ? 0d : double.Parse(var__io_lk, cul)) +1).ToString(cul);
return "";
}
// State 2 reads a single key and returns to state 0 with input turned off.
if(LCompareEqual(var__io_k, "2")) {
// With speech on, the first key after a read is swallowed and only clears var__io_spch, so the key
// that actually counts is the next one.
if(var__io_speech.ToLower(cul) == "true" && var__io_spch.ToLower(cul) == "true") {
senderBox.handled = true;
var__io_spch = "false";
return "";
}
var__io_k = "0";
var__io_input = "false";
senderBox.handled = true;
if(var__io_speech.ToLower(cul) == "true") {
var__io_spch = "true";
}
// After __io_donereading has set var__io_dr, the key only triggers the no-argument sub named by
// var__io_cls (without the "main." prefix), and nothing is logged.
if(var__io_dr.ToLower(cul) == "true") {
((del0)htSubs["_" + Other.FixRuntimeControlName(var__io_cls,"io").ToLower(cul)])();
return "";
}
htStreams.Add("_io_c", new CStreamWriter(System.IO.Path.Combine(b4pdir,b4pdir+"\\displayed.txt"),true,System.Text.Encoding.ASCII ));
((StreamWriter)htStreams["_io_c"]).WriteLine(var__io_key +" = "+((int)var__io_key[0]).ToString(cul));
if (htStreams.Contains("_io_c")) {((IStream)htStreams["_io_c"]).Close();htStreams.Remove("_io_c");System.GC.Collect();}
((del1)htSubs["_" + Other.FixRuntimeControlName("main." + var__io_cls,"io").ToLower(cul)])(var__io_key);
return "";
}
return "";
}catch(Exception ee){ShowError(ee, "_io_mykey"); return "";}
}
        /// <summary>
        /// Sets the window title from the first argument and shows the window; the second argument
        /// is not used.
        /// </summary>
        private string __io_show(string var__io_t,string var__io_f){
     string Result= "";
try{
__io_form1.Text = var__io_t;
__io_form1.show();
return(Result);
}catch(Exception ee){ShowError(ee, "_io_show"); return(Result);}
        }
            /// <summary>
            /// Logs a message and shows it in whichever text box is not in use, then arms the
            /// __io_go timer to call var__io_cc after the delay.
            /// </summary>
            private string __io_printandtime(string var__io_c,string var__io_i,string var__io_cc){
try{
Telnorel.EnhancedControls.CEnhancedTextBox __io_first = (Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__io_first"];
Telnorel.EnhancedControls.CEnhancedTextBox __io_second = (Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__io_second"];
Telnorel.EnhancedControls.CEnhancedTimer __io_go = (Telnorel.EnhancedControls.CEnhancedTimer)htControls["__io_go"];
htStreams.Add("_io_d", new CStreamWriter(System.IO.Path.Combine(b4pdir,b4pdir+"\\displayed.txt"),true,System.Text.Encoding.ASCII ));
((StreamWriter)htStreams["_io_d"]).WriteLine(var__io_c);
if (htStreams.Contains("_io_d")) {((IStream)htStreams["_io_d"]).Close();htStreams.Remove("_io_d");System.GC.Collect();}
if((!(cPPC.ToLower(cul) == "true")).ToString(cul).ToLower(cul) == "true") {
var__io_lastext = var__io_c;
}
if(cPPC.ToLower(cul) == "true") {
// The delay is given in seconds: "2.5" becomes an Interval of 2500 ms, and an empty string gives
// 0.
__io_go.Interval = (int)((var__io_i == "" ? 0d : double.Parse(var__io_i, cul))*1000);
// If the first box is active, the message goes to the second box and the first is disabled; the
// next call takes the path below and switches back.
if(__io_first.Enabled.ToString(cul).ToLower(cul) == "true") {
__io_second.Enabled = bool.Parse("true".ToLower(cul));__io_second.Visible = bool.Parse("true".ToLower(cul));
__io_first.Enabled = bool.Parse("false".ToLower(cul));
__io_second.Text = var__io_c;
__io_second.Focus();
var__io_cls1 = var__io_cc;
__io_go.Enabled = bool.Parse("true".ToLower(cul));
return "";
}
}
// This path makes the first box the active one; without cPPC, the box text is left unchanged and
// var__io_lastext holds the message instead.
__io_first.Enabled = bool.Parse("true".ToLower(cul));__io_first.Visible = bool.Parse("true".ToLower(cul));
__io_second.Visible = bool.Parse("false".ToLower(cul));__io_second.Enabled = bool.Parse("false".ToLower(cul));
if(cPPC.ToLower(cul) == "true") {
__io_first.Text = var__io_c;
}
var__io_cls1 = var__io_cc;
if(cPPC.ToLower(cul) == "true") {
__io_go.Enabled = bool.Parse("true".ToLower(cul));
}
__io_first.Focus();
return "";
}catch(Exception ee){ShowError(ee, "_io_printandtime"); return "";}
}
        /// <summary>
        /// The timer is one-shot: it disables itself first, then calls "main." plus var__io_cls1
        /// unless that name is empty.
        /// </summary>
        private string __io_go_tick(){
try{
((Telnorel.EnhancedControls.CEnhancedTimer)htControls["__io_go"]).Enabled = bool.Parse("false".ToLower(cul));
if(LCompareEqual(var__io_cls1, "")) {
    return "";
}
((del0)htSubs["_" + Other.FixRuntimeControlName("main." + var__io_cls1,"io").ToLower(cul)])();
return "";
}catch(Exception ee){ShowError(ee, "_io_go_tick"); return "";}
}
        /// <summary>
        /// Appends a line to the log and to the __io_sb buffer without any timer; the first call
        /// also lays out both text boxes.
        /// </summary>
        private string __io_printwithnotime(string var__io_c){
try{
htStreams.Add("_io_d", new CStreamWriter(System.IO.Path.Combine(b4pdir,b4pdir+"\\displayed.txt"),true,System.Text.Encoding.ASCII ));
((StreamWriter)htStreams["_io_d"]).WriteLine(var__io_c);
if (htStreams.Contains("_io_d")) {((IStream)htStreams["_io_d"]).Close();htStreams.Remove("_io_d");System.GC.Collect();}
((StringsEx.StringBuilder)htControls["__io_sb"]).Append(var__io_c+"\r\n");
if((!(var__io_alreadyformatted.ToLower(cul) == "true")).ToString(cul).ToLower(cul) == "true") {
var__io_alreadyformatted = "true";
Telnorel.EnhancedControls.CEnhancedTextBox __io_first = (Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__io_first"];
Telnorel.EnhancedControls.CEnhancedTextBox __io_second = (Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__io_second"];
// Both boxes fill 96% of the screen with 2% margins, and 52*scaleY is taken off the height first:
// on an 800-pixel-wide screen, Left is 16 and Width is 768.
__io_first.Left = (int)(0.02*(Screen.PrimaryScreen.Bounds.Width/1)*1);
__io_first.Top = (int)(0.02*((Screen.PrimaryScreen.Bounds.Height-52*scaleY)/1)*1);
__io_first.Width = (int)(0.96*(Screen.PrimaryScreen.Bounds.Width/1)*1);
__io_first.Height = (int)(0.96*((Screen.PrimaryScreen.Bounds.Height-52*scaleY)/1)*1);
__io_second.Left = (int)(0.02*(Screen.PrimaryScreen.Bounds.Width/1)*1);
__io_second.Top = (int)(0.02*((Screen.PrimaryScreen.Bounds.Height-52*scaleY)/1)*1);
__io_second.Width = (int)(0.96*(Screen.PrimaryScreen.Bounds.Width/1)*1);
__io_second.Height = (int)(0.96*((Screen.PrimaryScreen.Bounds.Height-52*scaleY)/1)*1);
}
return "";
}catch(Exception ee){ShowError(ee, "_io_printwithnotime"); return "";}
}
        /// <summary>
        /// Sends focus back to the enabled text box whenever the window gets focus.
        /// </summary>
        private string __io_thisform_gotfocus(){
try{
if(((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__io_first"]).Enabled.ToString(cul).ToLower(cul) == "true") {
((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__io_first"]).Focus();
} else {
((Telnorel.EnhancedControls.CEnhancedTextBox)htControls["__io_second"]).Focus();
}
return "";
}catch(Exception ee){ShowError(ee, "_io_thisform_gotfocus"); return "";}
}
            /// <summary>
            /// Works like __io_printandtime, but alternates two labels, using MyEnabled to mark the
            /// active one.
            /// </summary>
            private string __io_displaystatus(string var__io_t,string var__io_i,string var__io_c){
try{
htStreams.Add("_io_c", new CStreamWriter(System.IO.Path.Combine(b4pdir,b4pdir+"\\displayed.txt"),true,System.Text.Encoding.ASCII ));
((StreamWriter)htStreams["_io_c"]).WriteLine(var__io_t);
if (htStreams.Contains("_io_c")) {((IStream)htStreams["_io_c"]).Close();htStreams.Remove("_io_c");System.GC.Collect();}
Telnorel.EnhancedControls.CEnhancedLabel __io_label1 = (Telnorel.EnhancedControls.CEnhancedLabel)htControls["__io_label1"];
Telnorel.EnhancedControls.CEnhancedLabel __io_label2 = (Telnorel.EnhancedControls.CEnhancedLabel)htControls["__io_label2"];
Telnorel.EnhancedControls.CEnhancedTimer __io_go = (Telnorel.EnhancedControls.CEnhancedTimer)htControls["__io_go"];
if(__io_label1.MyEnabled.ToString(cul).ToLower(cul) == "true") {
__io_label2.MyEnabled = bool.Parse("true".ToLower(cul));
__io_label2.Refresh();
__io_label2.Visible = bool.Parse("true".ToLower(cul));
__io_label2.Text = var__io_t;
__io_label1.Visible = bool.Parse("false".ToLower(cul));
__io_label1.MyEnabled = bool.Parse("false".ToLower(cul));
__io_label1.Refresh();
__io_label2.Focus();
// A delay of "0" or an empty callback name leaves the timer off, so the status text just stays on
// screen.
if(LCompareEqual(var__io_i, "0") || LCompareEqual(var__io_c, "")) {
return "";
}
__io_go.Interval = (int)((var__io_i == "" ? 0d : double.Parse(var__io_i, cul))*1000);
var__io_cls1 = var__io_c;
__io_go.Enabled = bool.Parse("true".ToLower(cul));
return "";
}
__io_label1.MyEnabled = bool.Parse("true".ToLower(cul));
__io_label1.Refresh();
__io_label1.Visible = bool.Parse("true".ToLower(cul));
__io_label1.Text = var__io_t;
__io_label2.Visible = bool.Parse("false".ToLower(cul));
__io_label2.MyEnabled = bool.Parse("false".ToLower(cul));
__io_label2.Refresh();
__io_label1.Focus();
if(LCompareEqual(var__io_i, "0") || LCompareEqual(var__io_c, "")) {
return "";
}
var__io_cls1 = var__io_c;
__io_go.Interval = (int)((var__io_i == "" ? 0d : double.Parse(var__io_i, cul))*1000);
__io_go.Enabled = bool.Parse("true".ToLower(cul));
return "";
}catch(Exception ee){ShowError(ee, "_io_displaystatus"); return "";}
}
        private string __io_wantspeech(){
try{
// The dialog returns DialogResult.No (7) when the user says no, which turns speech off; Yes leaves
// var__io_speech as it was.
if(((int)MessageBox.Show("", "speech", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1)).ToString(cul) == "7") {
var__io_speech = "false";
}
return "";
}catch(Exception ee){ShowError(ee, "_io_wantspeech"); return "";}
}
        /// <summary>
        /// Switches to a read that accepts any key: control characters are allowed, and the old
        /// setting is kept in var__io_ls.
        /// </summary>
        private string __io_donereading(string var__io_c){
try{
var__io_ls = var__io_controlchars;
var__io_controlchars = "true";
var__io_spch = "false";
__io_inputcharacter("NextSub");
var__io_lastsub = var__io_c;
var__io_dr = "true";
return "";
}catch(Exception ee){ShowError(ee, "_io_donereading"); return "";}
}
        /// <summary>
        /// Undoes __io_donereading by clearing var__io_dr and restoring the control-character flag,
        /// then calls the sub that was saved in var__io_lastsub.
        /// </summary>
        private string __io_nextsub(){
try{
var__io_dr = "false";
var__io_controlchars = var__io_ls;
((del0)htSubs["_" + Other.FixRuntimeControlName("main." + var__io_lastsub,"io").ToLower(cul)])();
return "";
}catch(Exception ee){ShowError(ee, "_io_nextsub"); return "";}
}
        /// <summary>
        /// The log file is deleted before the main program is closed.
        /// </summary>
        private string __io_form1_close(){
try{
File.Delete(System.IO.Path.Combine(b4pdir,b4pdir+"\\displayed.txt"));
__main_closemainprogram();
return "";
}catch(Exception ee){ShowError(ee, "_io_form1_close"); return "";}
}
        /// <summary>
        /// Closes the main form when there is one; otherwise the program is closed directly.
        /// </summary>
        private string __io_close_click(){
try{
if(mainForm !=null){
mainForm.Close();
}
else{
CloseProgram();
}
return "";
}catch(Exception ee){ShowError(ee, "_io_close_click"); return "";}
}
        /// <summary>
        /// Rolls two dice for a jailed player: doubles release the player for this turn, and any
        /// other roll ends the turn.
        /// </summary>
        private string __jailchoice_roll_click(){
string var__jailchoice_d1= "";
string var__jailchoice_d2= "";
try{
// Random.Next has an exclusive upper bound, so each die is 1 to 6; the dice are compared as
// strings, and "4" against "4" counts as doubles.
var__jailchoice_d1 = rnd.Next(1,7).ToString(cul);
var__jailchoice_d2 = rnd.Next(1,7).ToString(cul);
Other.Sound(System.IO.Path.Combine(b4pdir,"dice.wav"));
System.Threading.Thread.Sleep(1000);
// Each release path sets column 17 of the current player's row to "0", marks the close as intended
// through var__jailchoice_dnclose, closes the dialog and re-enables the board.
if(CompareEqual(var__jailchoice_d1,var__jailchoice_d2)) {
MessageBox.Show("Congratulations You rolled doubles, and are now free to roll for your turn.", "Rolled Doubles", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
var__player1_player[(int)(var__player1_playnum == "" ? 0d : double.Parse(var__player1_playnum, cul)),17] = "0";
var__jailchoice_dnclose = "true";
__jailchoice_form1.close();
__board_form1.Enabled = bool.Parse("true".ToLower(cul));
__board_player.Focus();
if(LCompareEqual(var__board_pm, "1")) {
__pacmate_pmplay();
}
return "";
}
// This test is the exact opposite of the one above, so the method always takes one of the two
// branches.
if(!CompareEqual(var__jailchoice_d1,var__jailchoice_d2)) {
MessageBox.Show("You failed to roll doubles and you will have to miss your turn. Sorry, better luck next time", "No Doubles", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
var__jailchoice_dnclose = "true";
__jailchoice_form1.close();
__board_form1.Enabled = bool.Parse("true".ToLower(cul));
__board_player.Focus();
__board_switchplayer();
return "";
}
return "";
}catch(Exception ee){ShowError(ee, "_jailchoice_roll_click"); return "";}
}
        /// <summary>
        /// Pays the 50 fine using the money in column 14 of the current player's row, and raises
        /// money first when the balance is below 50.
        /// </summary>
        private string __jailchoice_pay_click(){
string var__jailchoice_p= "";
string var__jailchoice_ill= "";
try{
var__jailchoice_p = var__player1_player[(int)(var__player1_playnum == "" ? 0d : double.Parse(var__player1_playnum, cul)),14];
if((var__jailchoice_p == null ? 0d : double.Parse(var__jailchoice_p == ""?"0":var__jailchoice_p, cul)) < 50) {
// A human player is asked whether to mortgage; the computer player (var__board_pm "1") mortgages
// 50 without being asked.
if((!LCompareEqual(var__board_pm, "1")).ToString(cul).ToLower(cul) == "true") {
var__jailchoice_ill = ((int)MessageBox.Show("You do not have enough money to pay the fine. Would you like to mortgage some properties?", "Can't Pay Fine", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
// Yes (6) opens the Properties form in mode "2" with its first entry selected.
if(LCompareEqual(var__jailchoice_ill, "6")) {
__jailchoice_form1.Text = "";
__propertyform_form1.show();
var__propertyform_form = "2";
__propertyform_propertylist();
__propertyform_form1.Text = "Properties";
__propertyform_listbox1.SelectedIndex = 0;
__propertyform_listbox1.Focus();
// The fine is taken once the Properties form's Close has cleared the stop flag.
var__board_stop = "1";
// Application.DoEvents keeps the Properties form working while this click handler waits in the
// loop.
while (LCompareEqual(var__board_stop, "1")) { Application.DoEvents(); }
} else {
// Choosing No leaves the dialog open and the player in jail, and no fine is taken.
return "";
}
} else {
__pacmate_mortgage("50");
}
}
__player1_decreasemoney("50");
var__player1_player[(int)(var__player1_playnum == "" ? 0d : double.Parse(var__player1_playnum, cul)),17] = "0";
MessageBox.Show("You have paid the fine, and are now free to roll for your turn", "Paid Fine", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
var__jailchoice_dnclose = "true";
__jailchoice_form1.close();
__board_form1.Enabled = bool.Parse("true".ToLower(cul));
__board_player.Focus();
// A human turn goes on by restarting board timer1, and the computer player goes on through
// __pacmate_pmplay.
if(LCompareEqual(var__board_pm, "0")) {
__board_timer1.Enabled = bool.Parse("true".ToLower(cul));
}
if(LCompareEqual(var__board_pm, "1")) {
__pacmate_pmplay();
}
return "";
}catch(Exception ee){ShowError(ee, "_jailchoice_pay_click"); return "";}
}
        /// <summary>
        /// Uses a get-out-of-jail-free card and then releases the player the same way as paying the
        /// fine.
        /// </summary>
        private string __jailchoice_card_click(){
string var__jailchoice_cards= "";
try{
int var__jailchoice_index = (int)(var__player1_playnum == "" ? 0d : double.Parse(var__player1_playnum, cul));
var__jailchoice_cards = var__player1_player[var__jailchoice_index,18];
// Column 18 holds the card count; one is taken off, and a null or empty value is read as 0.
var__player1_player[var__jailchoice_index,18] = ((var__jailchoice_cards == null ? 0d : double.Parse(var__jailchoice_cards == ""?"0":var__jailchoice_cards, cul)) -1).ToString(cul);
MessageBox.Show("You have used a get out of jail free card, and you are now free to roll for your turn", "Used Card", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
var__player1_player[(int)(var__player1_playnum == "" ? 0d : double.Parse(var__player1_playnum, cul)),17] = "0";
var__jailchoice_dnclose = "true";
__jailchoice_form1.close();
__board_form1.Enabled = bool.Parse("true".ToLower(cul));
__board_player.Focus();
if(LCompareEqual(var__board_pm, "0")) {
__board_timer1.Enabled = bool.Parse("true".ToLower(cul));
}
if(LCompareEqual(var__board_pm, "1")) {
__pacmate_pmplay();
}
return "";
}catch(Exception ee){ShowError(ee, "_jailchoice_card_click"); return "";}
}
}
}

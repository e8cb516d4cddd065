/*
 * Runs game startup, player entry and the income tax choice on the shared game arrays. Startup
 * registers a disabled timer and the name list in htControls, reads 40 board spaces from
 * properties.bgw into var__main_properties, loads the card decks, and then chains through the
 * intro methods to the player entry form. On the entry form, button clicks collect names and
 * pieces until the user confirms. __main_shownames then fills var__player1_player with starting
 * cash, may add the computer player, and shows the board. The tax handlers charge the row selected
 * by var__player1_playnum, whose column 14 holds cash, and then close the tax form and pass the
 * turn.
 */
using System;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using StringsEx;
using System.Drawing;

using Telnorel;
using Telnorel.EnhancedControls;



namespace Telnorel
{
public partial class b4p{
/// <summary>
/// Startup steps run in a fixed order: register controls, set defaults and platform flags, pause,
/// read the board file, set the buy range, load cards, then start the intro. The card and intro
/// calls come last because the intro opens the player entry form, which depends on the data loaded
/// before it.
/// </summary>
string __main_continueappstart()
{
string _sendercontrol = "";
string _var__main_i = "";
string _var__main_i2 = "";
string _var__main_smoney = "";
string _var__main_smoney2 = "";
string _var__main_curspace = "";
string _var__main_curcharspace = "";
string _var__main_spacemoney = "";
string _var__main_spacetotalmoney = "";
string _var__main_spacename = "";
string _var__main_spaceowner = "";
string _var__main_types = "";
try {
Telnorel.EnhancedControls.CEnhancedTimer _var__main_pminfo;
// The timer is created disabled and stored in htControls. Removing its key first lets Add succeed
// even when the key is already present.
_var__main_pminfo = new Telnorel.EnhancedControls.CEnhancedTimer(this);
_var__main_pminfo.name="_"+Telnorel.Other.FixRuntimeControlName("pmInfo","main").ToLower(cul);
_var__main_pminfo.Enabled=bool.Parse("False".ToLower(cul));
htControls.Remove(_var__main_pminfo.name);
htControls.Add(_var__main_pminfo.name,_var__main_pminfo);
_var__main_pminfo.AddEvents();
((Telnorel.EnhancedControls.CEnhancedTimer)htControls["__main_pminfo"]).Interval=(int)(double.Parse("1000",System.Globalization.NumberFormatInfo.InvariantInfo));
__board_form1.Text="Board";
__board_properties.Visible=bool.Parse("false".ToLower(cul));
// These are default piece names for the first three player rows. __main_button1_click overwrites
// column 1 with the piece each player actually picks.
var__player1_player[0,1]="car";
var__player1_player[1,1]="cat";
var__player1_player[2,1]="horse";
var__player1_player[1,2]="5";
__jailchoice_form1.Text="Jail";
// The top location is 39, so board positions run from 0 to 39. That matches the 40 records the
// load loop below reads.
__player1_setmaxlocation("39");
__io_show("Monopoly","Monopoly1.1");
// cPPC is compared case-insensitively with "true". On that platform speech is switched off and the
// computer player gets a different display name from the PC case.
if (cPPC.ToLower(cul)=="True".ToLower(cul)){
var__io_speech="false";
}
if (cPPC.ToLower(cul)=="True".ToLower(cul)){
var__main_ai="PAC Mate";
}
else
{
var__main_ai="PC";
}
this.Other.Sound(System.IO.Path.Combine(b4pdir,"slate.wav"));
// Blocks the calling thread for 10000 ms (10 s) after the sound starts, before any speech prompt
// or form appears.
System.Threading.Thread.Sleep((int)(double.Parse("10000",System.Globalization.NumberFormatInfo.InvariantInfo)));
// The bool is turned into "True" or "False" and compared in lower case. The net effect is that
// speech is offered only when cPPC is not "true".
if ((cPPC.ToLower(cul)!="True".ToLower(cul)).ToString(System.Globalization.NumberFormatInfo.InvariantInfo).ToLower(cul)=="True".ToLower(cul)){
__io_wantspeech();
}
// The list of entered player names is kept in htControls, where __main_button1_click and
// __main_shownames read it back under the key "__main_names".
System.Collections.ArrayList _var__main_names;
_var__main_names=new ArrayList();
string _var__main_names2;
_var__main_names2="_"+Telnorel.Other.FixRuntimeControlName("names","main").ToLower(cul);
htControls.Remove(_var__main_names2);
htControls.Add(_var__main_names2,_var__main_names);
// The board file is read as UTF-8. Each space takes eleven lines in a fixed order, so the 40
// records span 440 lines.
htStreams.Add("_main_spaces1",new CStreamReader(System.IO.Path.Combine(b4pdir,"properties.bgw"),System.Text.Encoding.UTF8));
// _sendercontrol is the loop index held as a string. Every array index below parses it back, so it
// must stay in step with _counter1.
_sendercontrol="0";
double _ubound1 = double.Parse("39",System.Globalization.NumberFormatInfo.InvariantInfo);
double _counter1 = _sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo);
while (_counter1<=_ubound1){
string _tempvar0 = "";
_tempvar0 = ((System.IO.StreamReader)htStreams["_main_spaces1"]).ReadLine();
// A missing line (null) is stored as "@eof@" instead of null. A short file therefore fills the
// remaining cells with that marker.
_var__main_i=(_tempvar0==null) ? "@eof@" : _tempvar0;
// The file's field order maps to columns 0, 10, 14, 3, 4, 5, 6, 7, 8, 12 and then 15. The reads
// must stay in this order to match the file.
var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),0]=_var__main_i;
string _tempvar1 = "";
_tempvar1 = ((System.IO.StreamReader)htStreams["_main_spaces1"]).ReadLine();
_var__main_i2=(_tempvar1==null) ? "@eof@" : _tempvar1;
var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),10]=_var__main_i2;
string _tempvar2 = "";
_tempvar2 = ((System.IO.StreamReader)htStreams["_main_spaces1"]).ReadLine();
_var__main_smoney=(_tempvar2==null) ? "@eof@" : _tempvar2;
var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),14]=_var__main_smoney;
string _tempvar3 = "";
_tempvar3 = ((System.IO.StreamReader)htStreams["_main_spaces1"]).ReadLine();
_var__main_smoney2=(_tempvar3==null) ? "@eof@" : _tempvar3;
var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),3]=_var__main_smoney2;
string _tempvar4 = "";
_tempvar4 = ((System.IO.StreamReader)htStreams["_main_spaces1"]).ReadLine();
_var__main_curspace=(_tempvar4==null) ? "@eof@" : _tempvar4;
var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),4]=_var__main_curspace;
string _tempvar5 = "";
_tempvar5 = ((System.IO.StreamReader)htStreams["_main_spaces1"]).ReadLine();
_var__main_curcharspace=(_tempvar5==null) ? "@eof@" : _tempvar5;
var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),5]=_var__main_curcharspace;
string _tempvar6 = "";
_tempvar6 = ((System.IO.StreamReader)htStreams["_main_spaces1"]).ReadLine();
_var__main_spacemoney=(_tempvar6==null) ? "@eof@" : _tempvar6;
var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),6]=_var__main_spacemoney;
string _tempvar7 = "";
_tempvar7 = ((System.IO.StreamReader)htStreams["_main_spaces1"]).ReadLine();
_var__main_spacetotalmoney=(_tempvar7==null) ? "@eof@" : _tempvar7;
var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),7]=_var__main_spacetotalmoney;
string _tempvar8 = "";
_tempvar8 = ((System.IO.StreamReader)htStreams["_main_spaces1"]).ReadLine();
_var__main_spacename=(_tempvar8==null) ? "@eof@" : _tempvar8;
var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),8]=_var__main_spacename;
string _tempvar9 = "";
_tempvar9 = ((System.IO.StreamReader)htStreams["_main_spaces1"]).ReadLine();
_var__main_spaceowner=(_tempvar9==null) ? "@eof@" : _tempvar9;
var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),12]=_var__main_spaceowner;
// Each space starts with column 9 set to "no".
var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),9]="no";
// Column 1 is the owner. __propertyform_propertylist compares it with a player's name, so clearing
// it leaves every space unowned at the start.
var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),1]="";
string _tempvar10 = "";
_tempvar10 = (var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),14]==null) ? "" : var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),14];
// Column 2 starts as a copy of the value just read into column 14, or "" if that is null.
var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),2]=_tempvar10;
// Corner, card and tax spaces are given the owner "monopoly". No player name matches that owner,
// so these spaces never appear in a player's property list. The match is on the exact text, the
// same names the landing check in __board_propertycheck matches, so it must agree with the file.
if (LCompareEqual((var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),0]==null) ? "" : var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),0],"Go") ||
LCompareEqual((var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),0]==null) ? "" : var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),0],"Chance") ||
LCompareEqual((var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),0]==null) ? "" : var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),0],"Community Chest") ||
LCompareEqual((var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),0]==null) ? "" : var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),0],"Jail") ||
LCompareEqual((var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),0]==null) ? "" : var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),0],"Free Parking") ||
LCompareEqual((var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),0]==null) ? "" : var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),0],"Go To Jail") ||
LCompareEqual((var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),0]==null) ? "" : var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),0],"Luxury Tax") ||
LCompareEqual((var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),0]==null) ? "" : var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),0],"Income Tax")){
var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),1]="monopoly";
}
string _tempvar11 = "";
_tempvar11 = ((System.IO.StreamReader)htStreams["_main_spaces1"]).ReadLine();
// The eleventh line of each record is read only after the owner check. It still belongs to the
// same space and goes into column 15.
_var__main_types=(_tempvar11==null) ? "@eof@" : _tempvar11;
var__main_properties[(int)(_sendercontrol =="" ? 0 : double.Parse(_sendercontrol,System.Globalization.NumberFormatInfo.InvariantInfo)),15]=_var__main_types;
// The counter advances and is mirrored back into _sendercontrol. The next pass then writes row
// n+1; for example, after row 5 the string becomes "6".
double _tempvar12 = _counter1=_counter1+1;
_sendercontrol = _tempvar12.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
}
// The buy form's number picker is limited to values 1 through 4.
__buyform_num1.Minimum=int.Parse("1",NumberFormatInfo.InvariantInfo);
__buyform_num1.Maximum=int.Parse("4",NumberFormatInfo.InvariantInfo);
__cards_addchancecards();
__cards_addcommunitychestcards();
// Card decks are built before the intro so they are ready when play begins.
__main_gameintro();
return "" ;
} catch (Exception _e) {
// Any exception stops the remaining startup steps. It is reported with this method's name and
// yields "".
ShowError(_e,"_main_continueappstart");return "" ;}
}
/// <summary>
/// Only forwards to __main_intro2, continuing the chain gameintro → intro2 → directions →
/// howmanyplayers.
/// </summary>
string __main_gameintro()
{
try {
__main_intro2();
return "" ;
} catch (Exception _e) {
ShowError(_e,"_main_gameintro");return "" ;}
}
string __main_intro2()
{
try {
// When var__main_af is "1", the chain stops here: no welcome message appears and the player entry
// form is not opened.
if (LCompareEqual(var__main_af,"1")){
return "" ;
}
((int)System.Windows.Forms.MessageBox.Show("Welcome to Blind Raldenex Monopoly. A  game created by Parker Brothers, and made accessible for the blind by Sam Rivers","",MessageBoxButtons.OK,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
// Runs after the modal welcome box is dismissed, because MessageBox.Show does not return until
// then.
__main_directions();
return "" ;
} catch (Exception _e) {
ShowError(_e,"_main_intro2");return "" ;}
}
string __main_directions()
{
try {
__main_howmanyplayers();
return "" ;
} catch (Exception _e) {
ShowError(_e,"_main_directions");return "" ;}
}
/// <summary>
/// Has no body beyond returning "", so calling it shows nothing.
/// </summary>
string __main_displaydirections()
{
try {
return "" ;
} catch (Exception _e) {
ShowError(_e,"_main_displaydirections");return "" ;}
}
/// <summary>
/// Fills the piece picker with seven pieces and opens the entry form. The placeholder text set here
/// must match, character for character, the text that __main_button1_click tests for.
/// </summary>
string __main_howmanyplayers()
{
try {
__main_combobox1.Items.Add("cat");
__main_combobox1.Items.Add("car");
__main_combobox1.Items.Add("dog");
__main_combobox1.Items.Add("horse");
__main_combobox1.Items.Add("iron");
__main_combobox1.Items.Add("phone");
__main_combobox1.Items.Add("spaceship");
// Index 0 preselects the first piece in the list, so a player who does not change the picker gets
// it.
__main_combobox1.SelectedIndex=int.Parse("0",NumberFormatInfo.InvariantInfo);
__main_form1.show();
__main_textbox1.Focus();
// This text stays until the first key press, which __main_textbox1_keypress clears.
__main_textbox1.Text="Enter the name of the first player here.";
return "" ;
} catch (Exception _e) {
ShowError(_e,"_main_howmanyplayers");return "" ;}
}
/// <summary>
/// Clears the prompt on the first key after var__main_waskeypressed is reset to "false". Later keys
/// leave the text alone. The key value passed in is not used.
/// </summary>
string __main_textbox1_keypress(string _var__main_k)
{
try {
if (var__main_waskeypressed.ToLower(cul)!="True".ToLower(cul)){
var__main_waskeypressed="true";
__main_textbox1.Text="";
}
return "" ;
} catch (Exception _e) {
ShowError(_e,"_main_textbox1_keypress");return "" ;}
}
/// <summary>
/// The box's current text decides the action. The first-player prompt refocuses, the next-player
/// prompt finishes entry, an empty box brings back the next-player prompt, and any other text is
/// saved as a player name.
/// </summary>
string __main_button1_click()
{
string _var__main_def = "";
try {
if (__main_textbox1.Text=="Enter the name of the first player here."){
__main_textbox1.Focus();
return "" ;
}
if (__main_textbox1.Text=="Please enter the name of the next player here, or activate the OK button to proceed."){
// With two to seven names, the user is asked whether the computer should play. With fewer than two
// or more than seven, var_pacmate is set to "1" without asking. For example, a single human name
// always gets a computer opponent.
if (((System.Collections.ArrayList)htControls["__main_names"]).Count<double.Parse("8",System.Globalization.NumberFormatInfo.InvariantInfo) && ((System.Collections.ArrayList)htControls["__main_names"]).Count>double.Parse("1",System.Globalization.NumberFormatInfo.InvariantInfo)){
_var__main_def=((int)System.Windows.Forms.MessageBox.Show("Do you want PAC mate to play?","is PAC mate Playing?",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
// MessageBox.Show returns a DialogResult, and Yes converts to the integer 6, so "6" means the user
// chose Yes.
if (LCompareEqual(_var__main_def,"6")){
var_pacmate="1";
}
}
else
{
var_pacmate="1";
}
// Passes only the human count. __main_shownames adds one more if the computer joins.
__player1_setnumberofplayers(((System.Collections.ArrayList)htControls["__main_names"]).Count.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
_var__main_def="0";
// The upper bound is count − 1, so with three names rows 0 to 2 get column 19 set to "0". With no
// names the bound is −1 and the loop does not run.
double _ubound1 = double.Parse((((System.Collections.ArrayList)htControls["__main_names"]).Count-double.Parse("1",System.Globalization.NumberFormatInfo.InvariantInfo)).ToString(System.Globalization.NumberFormatInfo.InvariantInfo),System.Globalization.NumberFormatInfo.InvariantInfo);
double _counter1 = _var__main_def =="" ? 0 : double.Parse(_var__main_def,System.Globalization.NumberFormatInfo.InvariantInfo);
while (_counter1<=_ubound1){
var__player1_player[(int)(_var__main_def =="" ? 0 : double.Parse(_var__main_def,System.Globalization.NumberFormatInfo.InvariantInfo)),19]="0";
double _tempvar0 = _counter1=_counter1+1;
_var__main_def = _tempvar0.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
}
__main_shownames();
return "" ;
}
// An empty box adds nothing. It resets the first-key flag and shows the next-player prompt again.
if (__main_textbox1.Text==""){
var__main_waskeypressed="false";
__main_combobox1.SelectedIndex=0;
__main_textbox1.Text="Please enter the name of the next player here, or activate the OK button to proceed.";
__main_textbox1.Focus();
return "" ;
}
((System.Collections.ArrayList)htControls["__main_names"]).Add(__main_textbox1.Text);
var__player1_player[(int)(double.Parse((((System.Collections.ArrayList)htControls["__main_names"]).Count-double.Parse("1",System.Globalization.NumberFormatInfo.InvariantInfo)).ToString(System.Globalization.NumberFormatInfo.InvariantInfo),System.Globalization.NumberFormatInfo.InvariantInfo)),1]=__main_combobox1.Items[(int)(double.Parse((__main_combobox1.SelectedIndex).ToString(System.Globalization.NumberFormatInfo.InvariantInfo),System.Globalization.NumberFormatInfo.InvariantInfo))].ToString();
// Removing the chosen piece keeps the same piece from being given to two players.
__main_combobox1.Items.RemoveAt((int)(double.Parse((__main_combobox1.SelectedIndex).ToString(System.Globalization.NumberFormatInfo.InvariantInfo),System.Globalization.NumberFormatInfo.InvariantInfo)));
// After all seven pieces are taken, entry ends at once. This path skips the computer question and
// the __player1_setnumberofplayers call.
if (__main_combobox1.Items.Count.ToString(System.Globalization.NumberFormatInfo.InvariantInfo)=="0"){
_var__main_def="0";
double _ubound2 = double.Parse((((System.Collections.ArrayList)htControls["__main_names"]).Count-double.Parse("1",System.Globalization.NumberFormatInfo.InvariantInfo)).ToString(System.Globalization.NumberFormatInfo.InvariantInfo),System.Globalization.NumberFormatInfo.InvariantInfo);
double _counter2 = _var__main_def =="" ? 0 : double.Parse(_var__main_def,System.Globalization.NumberFormatInfo.InvariantInfo);
while (_counter2<=_ubound2){
var__player1_player[(int)(_var__main_def =="" ? 0 : double.Parse(_var__main_def,System.Globalization.NumberFormatInfo.InvariantInfo)),19]="0";
double _tempvar1 = _counter2=_counter2+1;
_var__main_def = _tempvar1.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
}
__main_shownames();
return "" ;
}
// Resets the picker and the first-key flag so the next name starts from a fresh prompt.
__main_combobox1.SelectedIndex=0;
var__main_waskeypressed="false";
__main_textbox1.Text="Please enter the name of the next player here, or activate the OK button to proceed.";
__main_textbox1.Focus();
return "" ;
} catch (Exception _e) {
ShowError(_e,"_main_button1_click");return "" ;}
}
/// <summary>
/// Copies the entered names into player rows, each with 1500 cash in column 14 and "0" in columns
/// 16 and 18. It then clears the list, adds the computer player if requested, and shows the board
/// for the current player.
/// </summary>
string __main_shownames()
{
string _var__player1_x = "";
string _var__main_def = "";
try {
_var__player1_x="0";
double _ubound1 = double.Parse((((System.Collections.ArrayList)htControls["__main_names"]).Count-double.Parse("1",System.Globalization.NumberFormatInfo.InvariantInfo)).ToString(System.Globalization.NumberFormatInfo.InvariantInfo),System.Globalization.NumberFormatInfo.InvariantInfo);
double _counter1 = _var__player1_x =="" ? 0 : double.Parse(_var__player1_x,System.Globalization.NumberFormatInfo.InvariantInfo);
// The loop leaves _var__player1_x equal to the name count. For example, three names leave it at
// "3".
while (_counter1<=_ubound1){
var__player1_player[(int)(_var__player1_x =="" ? 0 : double.Parse(_var__player1_x,System.Globalization.NumberFormatInfo.InvariantInfo)),0]=((System.Collections.ArrayList)htControls["__main_names"])[(int)(_var__player1_x =="" ? 0 : double.Parse(_var__player1_x,System.Globalization.NumberFormatInfo.InvariantInfo))].ToString();
var__player1_player[(int)(_var__player1_x =="" ? 0 : double.Parse(_var__player1_x,System.Globalization.NumberFormatInfo.InvariantInfo)),14]="1500";
var__player1_player[(int)(_var__player1_x =="" ? 0 : double.Parse(_var__player1_x,System.Globalization.NumberFormatInfo.InvariantInfo)),18]="0";
var__player1_player[(int)(_var__player1_x =="" ? 0 : double.Parse(_var__player1_x,System.Globalization.NumberFormatInfo.InvariantInfo)),16]="0";
double _tempvar0 = _counter1=_counter1+1;
_var__player1_x = _tempvar0.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
}
// If the player count was never set (still "0"), the name count from the loop is used. This covers
// the all-pieces-taken path.
if (LCompareEqual(var__player1_numberofplayers,"0")){
var__player1_numberofplayers=_var__player1_x;
}
((System.Collections.ArrayList)htControls["__main_names"]).Clear();
if (LCompareEqual(var_pacmate,"1")){
_var__main_def="0";
// Scans up from row 0 to the first row whose name is null or empty. With three human players the
// computer takes row 3.
while (!(LCompareEqual((var__player1_player[(int)(_var__main_def =="" ? 0 : double.Parse(_var__main_def,System.Globalization.NumberFormatInfo.InvariantInfo)),0]==null) ? "" : var__player1_player[(int)(_var__main_def =="" ? 0 : double.Parse(_var__main_def,System.Globalization.NumberFormatInfo.InvariantInfo)),0],""))){
_var__main_def=((_var__main_def =="" ? 0 : double.Parse(_var__main_def,System.Globalization.NumberFormatInfo.InvariantInfo)) + double.Parse("1",System.Globalization.NumberFormatInfo.InvariantInfo)).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
}
var__player1_player[(int)(_var__main_def =="" ? 0 : double.Parse(_var__main_def,System.Globalization.NumberFormatInfo.InvariantInfo)),0]=var__main_ai;
var__player1_player[(int)(_var__main_def =="" ? 0 : double.Parse(_var__main_def,System.Globalization.NumberFormatInfo.InvariantInfo)),16]="0";
var__player1_player[(int)(_var__main_def =="" ? 0 : double.Parse(_var__main_def,System.Globalization.NumberFormatInfo.InvariantInfo)),14]="1500";
// The computer player adds one to the count; for example, "3" becomes "4".
var__player1_numberofplayers=((var__player1_numberofplayers =="" ? 0 : double.Parse(var__player1_numberofplayers,System.Globalization.NumberFormatInfo.InvariantInfo)) + double.Parse("1",System.Globalization.NumberFormatInfo.InvariantInfo)).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
}
// Every player who plays, the computer included, counts as still in the game.
var__player1_playing=var__player1_numberofplayers;
string _tempvar2 = "";
// The name comes from __player1_getplaynum, while the cash below reads var__player1_playnum
// directly, so both must point at the same row.
_tempvar2 = var__player1_player[(int)double.Parse(__player1_getplaynum(),System.Globalization.NumberFormatInfo.InvariantInfo),0];
__board_player.Text=(_tempvar2==null) ? "" : _tempvar2;
string _tempvar3 = "";
_tempvar3 = (var__player1_player[(int)(var__player1_playnum =="" ? 0 : double.Parse(var__player1_playnum,System.Globalization.NumberFormatInfo.InvariantInfo)),14]==null) ? "" : var__player1_player[(int)(var__player1_playnum =="" ? 0 : double.Parse(var__player1_playnum,System.Globalization.NumberFormatInfo.InvariantInfo)),14];
// Cash is shown with a leading "$"; for example, 1500 appears as "$1500".
__board_money.Text=_tempvar3.Insert(0,"$");
__board_roll.Enabled=bool.Parse("true".ToLower(cul));
__board_roll.Visible=bool.Parse("true".ToLower(cul));
// The board opens with the roll button enabled and focused, ready for the first turn.
__board_form1.show();
__board_roll.Focus();
return "" ;
} catch (Exception _e) {
ShowError(_e,"_main_shownames");return "" ;}
}
/// <summary>
/// Closes mainForm when it exists; otherwise it falls back to CloseProgram.
/// </summary>
string __main_closemainprogram()
{
try {
if ((mainForm != null)){
mainForm.Close();
} else
{
this.CloseProgram();
}
return "" ;
} catch (Exception _e) {
ShowError(_e,"_main_closemainprogram");return "" ;}
}
/// <summary>
/// Uses exact, case-sensitive equality, so a human who enters the same name as var__main_ai is
/// treated as the computer.
/// </summary>
string __main_playerevent_ischanged()
{
try {
// Var__board_pm is "1" only while the current player label matches the computer player's name. The
// tax and property handlers use that flag to act automatically instead of asking.
if (this.__board_player.Text==var__main_ai){
var__board_pm="1";
}
else
{
var__board_pm="0";
}
return "" ;
} catch (Exception _e) {
ShowError(_e,"_main_playerevent_ischanged");return "" ;}
}
/// <summary>
/// Closing the entry form ends the program in the same way as __main_closemainprogram.
/// </summary>
string __main_form1_close()
{
try {
if ((mainForm != null)){
mainForm.Close();
} else
{
this.CloseProgram();
}
return "" ;
} catch (Exception _e) {
ShowError(_e,"_main_form1_close");return "" ;}
}
string __main_button2_click()
{
try {
((int)System.Windows.Forms.MessageBox.Show("Enter the names of your players in the textbox. Then select the desired playing piece from the combobox. Then press the ok button.","",MessageBoxButtons.OK,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
return "" ;
} catch (Exception _e) {
ShowError(_e,"_main_button2_click");return "" ;}
}
/// <summary>
/// The timer turns itself off on its first tick, so each enabling yields a single tick.
/// </summary>
string __main_moneyprotect_tick()
{
try {
((IEnabled)htControls["__main_moneyprotect"]).Enabled=bool.Parse("False".ToLower(cul));
return "" ;
} catch (Exception _e) {
ShowError(_e,"_main_moneyprotect_tick");return "" ;}
}
/// <summary>
/// Pays the flat 200 tax. Both choice buttons are disabled first so a second click cannot charge
/// twice.
/// </summary>
string __incometax_twohundred_click()
{
string _var__incometax_money = "";
try {
__incometax_twohundred.Enabled=bool.Parse("False".ToLower(cul));
__incometax_tenpercent.Enabled=bool.Parse("False".ToLower(cul));
string _tempvar0 = "";
_tempvar0 = (var__player1_player[(int)(var__player1_playnum =="" ? 0 : double.Parse(var__player1_playnum,System.Globalization.NumberFormatInfo.InvariantInfo)),14]==null) ? "" : var__player1_player[(int)(var__player1_playnum =="" ? 0 : double.Parse(var__player1_playnum,System.Globalization.NumberFormatInfo.InvariantInfo)),14];
_var__incometax_money=_tempvar0;
// An empty cash cell counts as 0. Below 200 the shortfall handler runs, and for a human player
// that sets var__board_stop to "1".
if ((_var__incometax_money =="" ? 0 : double.Parse(_var__incometax_money == "" ? "0" : _var__incometax_money,System.Globalization.NumberFormatInfo.InvariantInfo))<double.Parse("200",System.Globalization.NumberFormatInfo.InvariantInfo)){
__incometax_notenoughmoney("200");
}
// Pumps window messages while var__board_stop is "1", so the property form stays usable until that
// flag changes. A computer player's shortfall does not set the flag.
while (LCompareEqual(var__board_stop,"1")){
System.Windows.Forms.Application.DoEvents();
}
__player1_decreasemoney("200");
// __incometax_form1_close exits the program unless var__incometax_dnclose is "true", so the flag
// is set before the form is closed.
var__incometax_dnclose="true";
__board_form1.Enabled=bool.Parse("True".ToLower(cul));
__incometax_form1.Text="";
__incometax_form1.close();
// When var__board_rd is "true", the turn is not passed here.
if (LCompareEqual(var__board_rd,"true")){
return "";
}
__board_switchplayer();
return "" ;
} catch (Exception _e) {
ShowError(_e,"_incometax_twohundred_click");return "" ;}
}
/// <summary>
/// Pays ten percent of cash. Math.Round with zero digits turns 1234 cash into 123.4 and then 123.
/// </summary>
string __incometax_tenpercent_click()
{
string _var__incometax_money = "";
string _var__incometax_r = "";
string _var__incometax_m = "";
try {
__incometax_twohundred.Enabled=bool.Parse("False".ToLower(cul));
__incometax_tenpercent.Enabled=bool.Parse("False".ToLower(cul));
// The tax is based on __player1_getmoney, while the shortfall check below reads column 14 of the
// current row.
_var__incometax_money=__player1_getmoney();
_var__incometax_r=((_var__incometax_money =="" ? 0 : double.Parse(_var__incometax_money,System.Globalization.NumberFormatInfo.InvariantInfo)) * double.Parse("0.1",System.Globalization.NumberFormatInfo.InvariantInfo)).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
_var__incometax_r=System.Math.Round((_var__incometax_r =="" ? 0 : double.Parse(_var__incometax_r,System.Globalization.NumberFormatInfo.InvariantInfo)),(int)(double.Parse("0",System.Globalization.NumberFormatInfo.InvariantInfo))).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
string _tempvar0 = "";
_tempvar0 = (var__player1_player[(int)(var__player1_playnum =="" ? 0 : double.Parse(var__player1_playnum,System.Globalization.NumberFormatInfo.InvariantInfo)),14]==null) ? "" : var__player1_player[(int)(var__player1_playnum =="" ? 0 : double.Parse(var__player1_playnum,System.Globalization.NumberFormatInfo.InvariantInfo)),14];
_var__incometax_m=_tempvar0;
// The shortfall handler gets the rounded tax amount, so it measures the gap against what will
// actually be charged.
if ((_var__incometax_m =="" ? 0 : double.Parse(_var__incometax_m == "" ? "0" : _var__incometax_m,System.Globalization.NumberFormatInfo.InvariantInfo))<(_var__incometax_r =="" ? 0 : double.Parse(_var__incometax_r,System.Globalization.NumberFormatInfo.InvariantInfo))){
__incometax_notenoughmoney(_var__incometax_r);
}
while (LCompareEqual(var__board_stop,"1")){
System.Windows.Forms.Application.DoEvents();
}
__player1_decreasemoney(_var__incometax_r);
var__incometax_dnclose="true";
__board_form1.Enabled=bool.Parse("True".ToLower(cul));
__incometax_form1.Text="";
__incometax_form1.close();
if (LCompareEqual(var__board_rd,"true")){
return "";
}
__board_switchplayer();
return "" ;
} catch (Exception _e) {
ShowError(_e,"_incometax_tenpercent_click");return "" ;}
}
/// <summary>
/// Clears the board caption whenever the tax form gains focus. Button size and position are set
/// only once, guarded by var__incometax_issized.
/// </summary>
string __incometax_form1event_gotfocus()
{
try {
__board_form1.Text="";
if (var__incometax_issized.ToLower(cul)!="True".ToLower(cul)){
var__incometax_issized="true";
__incometax_twohundred.Font=new System.Drawing.Font( __incometax_twohundred.Font.Name,(float)(double.Parse("12",System.Globalization.NumberFormatInfo.InvariantInfo)),__incometax_twohundred.Font.Style);
__incometax_twohundred.Height=(int)(double.Parse("50",System.Globalization.NumberFormatInfo.InvariantInfo));
__incometax_twohundred.Left=(int)(double.Parse("10",System.Globalization.NumberFormatInfo.InvariantInfo));
__incometax_twohundred.Top=(int)(double.Parse("20",System.Globalization.NumberFormatInfo.InvariantInfo));
// Width is the text length times 12 pixels; for example, a 20-character label becomes 240 pixels
// wide.
__incometax_twohundred.Width=(int)(__incometax_twohundred.Text.Length*double.Parse("12",System.Globalization.NumberFormatInfo.InvariantInfo)*double.Parse("1",System.Globalization.NumberFormatInfo.InvariantInfo));
__incometax_tenpercent.Font=new System.Drawing.Font( __incometax_tenpercent.Font.Name,(float)(double.Parse("12",System.Globalization.NumberFormatInfo.InvariantInfo)),__incometax_tenpercent.Font.Style);
__incometax_tenpercent.Height=(int)(double.Parse("50",System.Globalization.NumberFormatInfo.InvariantInfo));
__incometax_tenpercent.Left=(int)(double.Parse("10",System.Globalization.NumberFormatInfo.InvariantInfo));
__incometax_tenpercent.Top=(int)(double.Parse("100",System.Globalization.NumberFormatInfo.InvariantInfo));
__incometax_tenpercent.Width=(int)(__incometax_tenpercent.Text.Length*double.Parse("12",System.Globalization.NumberFormatInfo.InvariantInfo)*double.Parse("1",System.Globalization.NumberFormatInfo.InvariantInfo));
}
__incometax_textbox1.Focus();
// bool.ToString gives "False", which is compared in lower case. This re-enables any button a click
// disabled whenever the form regains focus.
if (__incometax_twohundred.Enabled.ToString(System.Globalization.NumberFormatInfo.InvariantInfo).ToLower(cul)==("false").ToLower(cul)){
__incometax_twohundred.Enabled=bool.Parse("True".ToLower(cul));
}
if (__incometax_tenpercent.Enabled.ToString(System.Globalization.NumberFormatInfo.InvariantInfo).ToLower(cul)==("false").ToLower(cul)){
__incometax_tenpercent.Enabled=bool.Parse("True".ToLower(cul));
}
return "" ;
} catch (Exception _e) {
ShowError(_e,"_incometax_form1event_gotfocus");return "" ;}
}
/// <summary>
/// Without var__incometax_dnclose set to "true", closing the tax form shuts the whole program.
/// Otherwise the board caption is restored and the board is shown again.
/// </summary>
string __incometax_form1_close()
{
try {
if (var__incometax_dnclose.ToLower(cul)!="True".ToLower(cul)){
if ((mainForm != null)){
mainForm.Close();
} else
{
this.CloseProgram();
}
return "";
}
__board_form1.Text="Board";
__incometax_form1.Text="";
__board_form1.show();
return "" ;
} catch (Exception _e) {
ShowError(_e,"_incometax_form1_close");return "" ;}
}
/// <summary>
/// Marks every key as handled, so the box only holds focus and never takes text.
/// </summary>
string __incometax_textbox1_keypress(string _var__incometax_a)
{
try {
__incometax_textbox1.handled = true;
return "" ;
} catch (Exception _e) {
ShowError(_e,"_incometax_textbox1_keypress");return "" ;}
}
/// <summary>
/// The computer's tax choice. The timer disables itself first so it acts once, then pays whichever
/// tax is lower. With 2500 cash, ten percent is 250, which is more than 200, so it pays the flat
/// 200. With 2000 cash, ten percent is exactly 200, so it pays ten percent.
/// </summary>
string __incometax_pmtimertimer1_tick()
{
string _var__incometax_money = "";
string _var__incometax_m = "";
try {
__incometax_pmtimertimer1.Enabled=bool.Parse("False".ToLower(cul));
string _tempvar0 = "";
_tempvar0 = (var__player1_player[(int)(var__player1_playnum =="" ? 0 : double.Parse(var__player1_playnum,System.Globalization.NumberFormatInfo.InvariantInfo)),14]==null) ? "" : var__player1_player[(int)(var__player1_playnum =="" ? 0 : double.Parse(var__player1_playnum,System.Globalization.NumberFormatInfo.InvariantInfo)),14];
_var__incometax_m=_tempvar0;
_var__incometax_money=_var__incometax_m;
if (((_var__incometax_money =="" ? 0 : double.Parse(_var__incometax_money,System.Globalization.NumberFormatInfo.InvariantInfo)) * double.Parse("0.1",System.Globalization.NumberFormatInfo.InvariantInfo))>double.Parse("200",System.Globalization.NumberFormatInfo.InvariantInfo)){
__incometax_twohundred.Focus();
__incometax_twohundred_click();
} else
{
__incometax_tenpercent.Focus();
__incometax_tenpercent_click();
}
return "" ;
} catch (Exception _e) {
ShowError(_e,"_incometax_pmtimertimer1_tick");return "" ;}
}
/// <summary>
/// The shortfall is the amount due minus cash; for example, 200 due with 150 cash gives 50. A human
/// sees this amount and must raise money through the property form. The computer passes it to
/// __pacmate_mortgage.
/// </summary>
string __incometax_notenoughmoney(string _var__incometax_a)
{
string _var__incometax_b = "";
string _var__incometax_c = "";
try {
string _tempvar0 = "";
_tempvar0 = ((var__player1_player[(int)(var__player1_playnum =="" ? 0 : double.Parse(var__player1_playnum,System.Globalization.NumberFormatInfo.InvariantInfo)),14]==null) ? "" : var__player1_player[(int)(var__player1_playnum =="" ? 0 : double.Parse(var__player1_playnum,System.Globalization.NumberFormatInfo.InvariantInfo)),14]);
_var__incometax_c=_tempvar0;
_var__incometax_b=((_var__incometax_a =="" ? 0 : double.Parse(_var__incometax_a,System.Globalization.NumberFormatInfo.InvariantInfo))-(_var__incometax_c =="" ? 0 : double.Parse(_var__incometax_c == "" ? "0" : _var__incometax_c,System.Globalization.NumberFormatInfo.InvariantInfo))).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
if (!(LCompareEqual(var__board_pm,"1"))){
((int)System.Windows.Forms.MessageBox.Show(" You do not have enough money, so you will have to mortgage or sell something. You need "+_var__incometax_b+" dollars to pay your debt","Not Enough Money",MessageBoxButtons.OK,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
// Setting var__board_stop to "1" holds the calling tax handler in its wait loop while the property
// form is open.
var__board_stop="1";
__propertyform_form1.show();
var__propertyform_form="1";
__propertyform_propertylist();
__propertyform_listbox1.SelectedIndex=0;
__propertyform_listbox1.Focus();
} else
{
__pacmate_mortgage(_var__incometax_b);
}
return "" ;
} catch (Exception _e) {
ShowError(_e,"_incometax_notenoughmoney");return "" ;}
}
/// <summary>
/// Lists the name of each of the 40 spaces whose owner in column 1 matches the current player's
/// name. Spaces marked "monopoly" never match a player. For the computer player it then chooses a
/// property automatically.
/// </summary>
string __propertyform_propertylist()
{
string _var__propertyform_def = "";
string _var__player1_p = "";
try {
_var__propertyform_def="0";
double _ubound1 = double.Parse("39",System.Globalization.NumberFormatInfo.InvariantInfo);
double _counter1 = _var__propertyform_def =="" ? 0 : double.Parse(_var__propertyform_def,System.Globalization.NumberFormatInfo.InvariantInfo);
while (_counter1<=_ubound1){
string _tempvar0 = "";
string _tempvar1 = "";
_tempvar1 = (var__main_properties[(int)(_var__propertyform_def =="" ? 0 : double.Parse(_var__propertyform_def,System.Globalization.NumberFormatInfo.InvariantInfo)),1]==null) ? "" : var__main_properties[(int)(_var__propertyform_def =="" ? 0 : double.Parse(_var__propertyform_def,System.Globalization.NumberFormatInfo.InvariantInfo)),1];
_tempvar0 = _tempvar1;
string _tempvar2 = "";
_tempvar2 = (var__player1_player[(int)(var__player1_playnum =="" ? 0 : double.Parse(var__player1_playnum,System.Globalization.NumberFormatInfo.InvariantInfo)),0]==null) ? "" : var__player1_player[(int)(var__player1_playnum =="" ? 0 : double.Parse(var__player1_playnum,System.Globalization.NumberFormatInfo.InvariantInfo)),0];
_var__player1_p=_tempvar2;
if (CompareEqual(_tempvar0,_tempvar2)){
string _tempvar4 = "";
_tempvar4 = (var__main_properties[(int)(_var__propertyform_def =="" ? 0 : double.Parse(_var__propertyform_def,System.Globalization.NumberFormatInfo.InvariantInfo)),0]==null) ? "" : var__main_properties[(int)(_var__propertyform_def =="" ? 0 : double.Parse(_var__propertyform_def,System.Globalization.NumberFormatInfo.InvariantInfo)),0];
__propertyform_listbox1.Items.Add(_tempvar4);
}
double _tempvar5 = _counter1=_counter1+1;
_var__propertyform_def = _tempvar5.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
}
if (LCompareEqual(var__board_pm,"1")){
__propertyform_pmselectproperty();
}
return "" ;
} catch (Exception _e) {
ShowError(_e,"_propertyform_propertylist");return "" ;}
}
}}

/*
 * Handles a player leaving the game and parts of the computer player's turn. Player data lives in
 * the shared string grid var__player1_player, indexed by the row in var__player1_playnum, and
 * square data lives in the 40-row grid var__main_properties. Numbers are stored as strings and
 * parsed with cul, with an empty string counted as 0. Both bankruptcy paths first release the
 * player's squares through __player1_clearproperties. __player1_bankruptcy then shifts later rows
 * up, while __player1_bankrupt2 marks the row out in status column 20 and may end the game. The
 * computer's turn starts in __pacmate_pmplay, which arms the pmroll timer, and
 * __pacmate_pmdecision decides whether to buy.
 */
using System;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
namespace Telnorel {
public partial class b4p {
/// <summary>
/// Returns column 0 of the current player's row, reading row 0 when playnum is empty and returning
/// "" for a null cell; like every method here, it reports any exception through ShowError and
/// returns "".
/// </summary>
String __player1_getname()
{try{ String ret="";
String @name="";
@name=var__player1_player[(int)(var__player1_playnum=="" ? 0 : double.Parse(var__player1_playnum,cul)),0];;
ret=@name;return @name==null ? (""):(ret);}
catch(Exception ex){ShowError(ex,"_player1_getname");return "";}}
/// <summary>
/// Releases the current player's squares, then copies columns 0, 1, 10, 14, 16, 17, 18 and 19 of
/// each following row one row up. For example, with 4 players and playnum "1", rows 1, 2 and 3 take
/// the values of rows 2, 3 and 4. Columns not listed, such as status column 20, are not moved.
/// </summary>
String __player1_bankruptcy()
{try{ double _int=0;
double n=0;
String initial="";
String @name="";
String rent="";
String h1="";
String h2="";
String h3="";
String h4="";
String h5="";
String houses="";
MessageBox.Show("You are bankrupt and you are out of the game. Better luck next time", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);;
__player1_clearproperties();;
initial=var__player1_playnum;;
// n is the last loop index, one less than the player count.
n=(var__player1_numberofplayers=="" ? 0 : double.Parse(var__player1_numberofplayers,cul))-1;;
_int=initial=="" ? 0 : double.Parse(initial,cul);;
while(_int<=n){
var__player1_player[(int)(initial=="" ? 0 : double.Parse(initial,cul)),0]=((@name=var__player1_player[(int)((initial=="" ? 0 : double.Parse(initial,cul))+1),0])==null ? (""):(@name));;
var__player1_player[(int)(initial=="" ? 0 : double.Parse(initial,cul)),1]=((rent=var__player1_player[(int)((initial=="" ? 0 : double.Parse(initial,cul))+1),1])==null ? (""):(rent));;
var__player1_player[(int)(initial=="" ? 0 : double.Parse(initial,cul)),10]=((h1=var__player1_player[(int)((initial=="" ? 0 : double.Parse(initial,cul))+1),10])==null ? (""):(h1));;
var__player1_player[(int)(initial=="" ? 0 : double.Parse(initial,cul)),14]=((h2=var__player1_player[(int)((initial=="" ? 0 : double.Parse(initial,cul))+1),14])==null ? (""):(h2));;
var__player1_player[(int)(initial=="" ? 0 : double.Parse(initial,cul)),16]=((h3=var__player1_player[(int)((initial=="" ? 0 : double.Parse(initial,cul))+1),16])==null ? (""):(h3));;
var__player1_player[(int)(initial=="" ? 0 : double.Parse(initial,cul)),17]=((h4=var__player1_player[(int)((initial=="" ? 0 : double.Parse(initial,cul))+1),17])==null ? (""):(h4));;
var__player1_player[(int)(initial=="" ? 0 : double.Parse(initial,cul)),18]=((h5=var__player1_player[(int)((initial=="" ? 0 : double.Parse(initial,cul))+1),18])==null ? (""):(h5));;
var__player1_player[(int)(initial=="" ? 0 : double.Parse(initial,cul)),19]=((houses=var__player1_player[(int)((initial=="" ? 0 : double.Parse(initial,cul))+1),19])==null ? (""):(houses));;
initial=(_int=_int+1).ToString(cul);
}
MessageBox.Show("all players have been adjusted", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);;
return "";}
catch(Exception ex){ShowError(ex,"_player1_bankruptcy");return "";}}
/// <summary>
/// Walks squares 0 to 39 and resets each square whose owner in column 1 equals the current player's
/// name. This matching depends on column 0 of the player's row, so the method must run before that
/// name is blanked, as __player1_bankrupt2 does.
/// </summary>
String __player1_clearproperties()
{try{ double i=0;
double n=0;
String initial="";
String tosearch="";
String name="";
String emortgage="";
String hmortgage="";
initial="0";;
n=39;;
i=double.Parse(initial,cul);;
while(i<=n){
if(CompareEqual(((tosearch=var__main_properties[(int)(double.Parse(initial,cul)),1])==null ? (""):(tosearch)),((name=var__player1_player[(int)(var__player1_playnum=="" ? 0 : double.Parse(var__player1_playnum,cul)),0])==null ? (""):(name)))){
var__main_properties[(int)(double.Parse(initial,cul)),1]="";;
// Column 2 is overwritten with the square's own column 14 value.
var__main_properties[(int)(double.Parse(initial,cul)),2]=((hmortgage=var__main_properties[(int)(double.Parse(initial,cul)),14])==null ? (""):(hmortgage));;
// Only a "yes" in column 9 is changed; any other value is left as it is.
if(LCompareEqual(((emortgage=var__main_properties[(int)(double.Parse(initial,cul)),9])==null ? (""):(emortgage)),"yes")){
var__main_properties[(int)(double.Parse(initial,cul)),9]="no";;
}
// Column 11 (buildings) is reset on the bankrupt player's squares.
var__main_properties[(int)(double.Parse(initial,cul)),11]="0";;
}
initial=(i=i+1).ToString(cul);
}
return "";}
catch(Exception ex){ShowError(ex,"_player1_clearproperties");return "";}}
/// <summary>
/// Removes the current player without shifting rows. Properties are cleared while the name is still
/// set, and then status column 20 is set to "1" and the name is blanked. The playing count is
/// decremented, and the game ends only when it becomes exactly "1": "3" becomes "2" and play goes
/// on, while "2" becomes "1" and __player1_gameover runs.
/// </summary>
String __player1_bankrupt2()
{try{ String name="";
String playersname="";
MessageBox.Show(((name=var__player1_player[(int)(var__player1_playnum=="" ? 0 : double.Parse(var__player1_playnum,cul)),0])==null ? (""):(name))+"You are out of the game", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);;
__player1_clearproperties();;
var__player1_player[(int)(var__player1_playnum=="" ? 0 : double.Parse(var__player1_playnum,cul)),20]="1";;
// var__main_ai holds the computer player's name, so it is cleared when the computer is the one
// going out.
if(CompareEqual(((playersname=var__player1_player[(int)(var__player1_playnum=="" ? 0 : double.Parse(var__player1_playnum,cul)),0])==null ? (""):(playersname)),var__main_ai)){
var__main_ai="";;
}
var__player1_player[(int)(var__player1_playnum=="" ? 0 : double.Parse(var__player1_playnum,cul)),0]="";;
if(LCompareEqual(var__board_rd,"true")){
var__board_rd="false";;
}
var__player1_playerkickedout="true";;
// An empty playing count is read as 0 and would become "-1".
var__player1_playing=((var__player1_playing=="" ? 0 : double.Parse(var__player1_playing,cul))-1).ToString(cul);;
if(LCompareEqual(var__player1_playing,"1")){
__player1_gameover();;
}
return "";}
catch(Exception ex){ShowError(ex,"_player1_bankrupt2");return "";}}
/// <summary>
/// Names as winner the first row, counting from 0, whose status column 20 is "0", then disables and
/// blanks the board form and closes the main form, or the program if there is none. The method
/// needs at least one row with status "0"; otherwise i runs past the grid, the exception goes to
/// ShowError and the form stays open.
/// </summary>
String __player1_gameover()
{try{ String i="";
String status="";
String name="";
i="0";;
while(!LCompareEqual(((status=var__player1_player[(int)(double.Parse(i,cul)),20])==null ? (""):(status)),"0")){
i=(double.Parse(i,cul)+1).ToString(cul);;
}
MessageBox.Show("Congratulations "+((name=var__player1_player[(int)(double.Parse(i,cul)),0])==null ? (""):(name))+" you have won the game.", "Game Over", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);;
__board_form1.Enabled=bool.Parse("false".ToLower(cul));;
__board_form1.Text="";;
if(mainForm!=null) mainForm.Close();
else CloseProgram();
return "";}
catch(Exception ex){ShowError(ex,"_player1_gameover");return "";}}
/// <summary>
/// Two passes. First, rows with status "0" are copied into struct columns 0 to 7 (the struct rows
/// of the others are emptied), and then every row is blanked. Second, the struct is copied back
/// into the same row indexes.
/// </summary>
String __player1_rebuildstructure()
{try{ String initial="";
String c="";
String status="";
String name="";
String fname="";
String getnum="";
String x="";
String rent="";
String h1="";
String h2="";
String h3="";
String h4="";
String h5="";
String first="";
String houses="";
String mortgage="";
String emortgage="";
String hmortgage="";
String lmortgage="";
String getnum2="";
double n=0;
double _int=0;
double n1=0;
initial="0";;
// Both passes cover rows 0 to numberofplayers-1.
n=(var__player1_numberofplayers=="" ? 0 : double.Parse(var__player1_numberofplayers,cul))-1;;
_int=double.Parse(initial,cul);;
while(_int<=n){
// Struct columns 0 to 7 receive player columns 0, 10, 14, 16, 17, 18, 19 and 20 in that order, and
// the second pass writes them back to the same player columns.
if(LCompareEqual(((status=var__player1_player[(int)(double.Parse(initial,cul)),20])==null ? (""):(status)),"0")){
c="0";;
var__player1_struct[(int)(double.Parse(initial,cul)),(int)(double.Parse(c,cul))]=((name=var__player1_player[(int)(double.Parse(initial,cul)),0])==null ? (""):(name));;
MessageBox.Show(((fname=var__player1_struct[(int)(double.Parse(initial,cul)),(int)(double.Parse(c,cul))])==null ? (""):(fname)), "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);;
c=(double.Parse(c,cul)+1).ToString(cul);;
var__player1_struct[(int)(double.Parse(initial,cul)),(int)(double.Parse(c,cul))]=((getnum=var__player1_player[(int)(double.Parse(initial,cul)),10])==null ? (""):(getnum));;
c=(double.Parse(c,cul)+1).ToString(cul);;
var__player1_struct[(int)(double.Parse(initial,cul)),(int)(double.Parse(c,cul))]=((x=var__player1_player[(int)(double.Parse(initial,cul)),14])==null ? (""):(x));;
c=(double.Parse(c,cul)+1).ToString(cul);;
var__player1_struct[(int)(double.Parse(initial,cul)),(int)(double.Parse(c,cul))]=((rent=var__player1_player[(int)(double.Parse(initial,cul)),16])==null ? (""):(rent));;
c=(double.Parse(c,cul)+1).ToString(cul);;
var__player1_struct[(int)(double.Parse(initial,cul)),(int)(double.Parse(c,cul))]=((h1=var__player1_player[(int)(double.Parse(initial,cul)),17])==null ? (""):(h1));;
c=(double.Parse(c,cul)+1).ToString(cul);;
var__player1_struct[(int)(double.Parse(initial,cul)),(int)(double.Parse(c,cul))]=((h2=var__player1_player[(int)(double.Parse(initial,cul)),18])==null ? (""):(h2));;
c=(double.Parse(c,cul)+1).ToString(cul);;
var__player1_struct[(int)(double.Parse(initial,cul)),(int)(double.Parse(c,cul))]=((h3=var__player1_player[(int)(double.Parse(initial,cul)),19])==null ? (""):(h3));;
c=(double.Parse(c,cul)+1).ToString(cul);;
// Struct column 7 takes the status, which is "0" on this branch, so restoring it makes the row
// active again.
var__player1_struct[(int)(double.Parse(initial,cul)),(int)(double.Parse(c,cul))]=((h4=var__player1_player[(int)(double.Parse(initial,cul)),20])==null ? (""):(h4));;
} else {
// A row that is out leaves its struct row empty, so an earlier rebuild's copy is not restored.
for(int column=0;column<8;column++) var__player1_struct[(int)(double.Parse(initial,cul)),column]="";
}
// This blanking runs for every row, active or not; status "1" keeps a row that is out from
// counting as active, and the second pass restores the active rows.
var__player1_player[(int)(double.Parse(initial,cul)),0]="";;
var__player1_player[(int)(double.Parse(initial,cul)),10]="0";;
var__player1_player[(int)(double.Parse(initial,cul)),14]="0";;
var__player1_player[(int)(double.Parse(initial,cul)),16]="0";;
var__player1_player[(int)(double.Parse(initial,cul)),17]="0";;
var__player1_player[(int)(double.Parse(initial,cul)),18]="0";;
var__player1_player[(int)(double.Parse(initial,cul)),19]="0";;
var__player1_player[(int)(double.Parse(initial,cul)),20]="1";;
initial=(_int=_int+1).ToString(cul);
}
getnum2="0";;
n1=(var__player1_numberofplayers=="" ? 0 : double.Parse(var__player1_numberofplayers,cul))-1;;
_int=double.Parse(getnum2,cul);;
while(_int<=n1){
// h5 is the struct column counter and restarts at 0 for each row.
h5="0";;
// An empty struct row is skipped by moving to the next row, so only one row is skipped per step
// and the row after it is copied even if empty. Example with 3 players where struct row 1 is
// empty: step 0 restores row 0, then step 1 jumps to row 2 and restores it. _int then becomes 3
// and the loop ends, leaving row 1 blank with status "1".
if(LCompareEqual(((first=var__player1_struct[(int)(double.Parse(getnum2,cul)),0])==null ? (""):(first)),"")){
getnum2=(double.Parse(getnum2,cul)+1).ToString(cul);;
}
var__player1_player[(int)(double.Parse(getnum2,cul)),0]=((mortgage=var__player1_struct[(int)(double.Parse(getnum2,cul)),(int)(double.Parse(h5,cul))])==null ? (""):(mortgage));;
MessageBox.Show(((emortgage=var__player1_player[(int)(double.Parse(getnum2,cul)),0])==null ? (""):(emortgage)), "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);;
h5=(double.Parse(h5,cul)+1).ToString(cul);;
var__player1_player[(int)(double.Parse(getnum2,cul)),10]=((hmortgage=var__player1_struct[(int)(double.Parse(getnum2,cul)),(int)(double.Parse(h5,cul))])==null ? (""):(hmortgage));;
h5=(double.Parse(h5,cul)+1).ToString(cul);;
var__player1_player[(int)(double.Parse(getnum2,cul)),14]=((lmortgage=var__player1_struct[(int)(double.Parse(getnum2,cul)),(int)(double.Parse(h5,cul))])==null ? (""):(lmortgage));;
h5=(double.Parse(h5,cul)+1).ToString(cul);;
var__player1_player[(int)(double.Parse(getnum2,cul)),16]=((h1=var__player1_struct[(int)(double.Parse(getnum2,cul)),(int)(double.Parse(h5,cul))])==null ? (""):(h1));;
h5=(double.Parse(h5,cul)+1).ToString(cul);;
var__player1_player[(int)(double.Parse(getnum2,cul)),17]=((h2=var__player1_struct[(int)(double.Parse(getnum2,cul)),(int)(double.Parse(h5,cul))])==null ? (""):(h2));;
h5=(double.Parse(h5,cul)+1).ToString(cul);;
var__player1_player[(int)(double.Parse(getnum2,cul)),18]=((h3=var__player1_struct[(int)(double.Parse(getnum2,cul)),(int)(double.Parse(h5,cul))])==null ? (""):(h3));;
h5=(double.Parse(h5,cul)+1).ToString(cul);;
var__player1_player[(int)(double.Parse(getnum2,cul)),19]=((h4=var__player1_struct[(int)(double.Parse(getnum2,cul)),(int)(double.Parse(h5,cul))])==null ? (""):(h4));;
h5=(double.Parse(h5,cul)+1).ToString(cul);;
var__player1_player[(int)(double.Parse(getnum2,cul)),20]=((houses=var__player1_struct[(int)(double.Parse(getnum2,cul)),(int)(double.Parse(h5,cul))])==null ? (""):(houses));;
_int=double.Parse(getnum2,cul);;
getnum2=(_int=_int+1).ToString(cul);
}
return "";}
catch(Exception ex){ShowError(ex,"_player1_rebuildstructure");return "";}}
/// <summary>
/// Counts computer turns in var__pacmate_turns. When the count reaches var__pacmate_rn, it resets
/// the count, draws a new threshold from 1 to 9 (Next excludes its upper bound) and runs
/// __pacmate_pmpropertycheck. Example: with rn "3", the third call triggers the check. It then
/// looks for a mortgaged square the computer owns, calls __pacmate_unmortgage if one is found, and
/// arms the roll timer.
/// </summary>
String __pacmate_pmplay()
{try{ String i="";
String brown="";
String @checked="";
String mortgaged="";
var__pacmate_turns=((var__pacmate_turns=="" ? 0 : double.Parse(var__pacmate_turns,cul))+1).ToString(cul);;
if((var__pacmate_turns=="" ? 0 : double.Parse(var__pacmate_turns,cul))>=(var__pacmate_rn=="" ? 0 : double.Parse(var__pacmate_rn,cul))){
var__pacmate_turns="0";;
var__pacmate_rn=rnd.Next(1,10).ToString(cul);;
__pacmate_pmpropertycheck();;
}
// i counts the mortgaged squares found, and since the loop stops at the first one, it ends as 0 or
// 1.
i="0";;
brown="0";;
// Stops at the first mortgaged square the computer owns. The loop ends when brown reaches "40", so
// squares 0 to 39 are searched.
for(; !(double.Parse(i,cul)>0) && !LCompareEqual(brown,"40"); ){
if(CompareEqual(((@checked=var__main_properties[(int)(double.Parse(brown,cul)),1])==null ? (""):(@checked)),var__main_ai)){
if(LCompareEqual(((mortgaged=var__main_properties[(int)(double.Parse(brown,cul)),9])==null ? (""):(mortgaged)),"yes")){
i=(double.Parse(i,cul)+1).ToString(cul);;
}
}
brown=(double.Parse(brown,cul)+1).ToString(cul);;
}
if(double.Parse(i,cul)>0){
__pacmate_unmortgage();;
}
// The roll happens one second later in __pacmate_pmroll_tick, not within this call.
__pacmate_pmroll.Interval=1000;;
__pacmate_pmroll.Enabled=bool.Parse("true".ToLower(cul));;
return "";}
catch(Exception ex){ShowError(ex,"_pacmate_pmplay");return "";}}
/// <summary>
/// Buys the square at the current location when its price in column 10 is below a budget of half
/// the player's column 14 minus 200. It also needs either rent in column 14 above 6% of the price,
/// or the square's group to be a favourite. Example: column 14 at 1000 gives a budget of 300, and a
/// price of 200 with rent 16 buys because 16 &gt; 12. A price of 280 with rent 10 buys only if the
/// square is a favourite.
/// </summary>
String __pacmate_pmdecision()
{try{ String group="";
String favourite="";
String budget="";
String money="";
String price="";
String rent="";
String name="";
// Favourite groups are "utility" and "darkBlue", read from column 15 of the current square.
if(LCompareEqual(((group=var__main_properties[(int)(double.Parse(__player1_getlocation(),cul)),15])==null ? (""):(group)),"utility") || LCompareEqual(((group=var__main_properties[(int)(double.Parse(__player1_getlocation(),cul)),15])==null ? (""):(group)),"darkBlue")){
favourite="true";;
} else {
favourite="false";;
}
// With column 14 at 400 or less, the budget is 0 or below and no purchase happens.
budget=((((money=var__player1_player[(int)(var__player1_playnum=="" ? 0 : double.Parse(var__player1_playnum,cul)),14])==null ? 0 : double.Parse(money=="" ? "0" : money,cul)))/2-200).ToString(cul);;
if((((price=var__main_properties[(int)(double.Parse(__player1_getlocation(),cul)),10])==null ? 0 : double.Parse(price=="" ? "0" : price,cul)))<double.Parse(budget,cul)){
if((((rent=var__main_properties[(int)(double.Parse(__player1_getlocation(),cul)),14])==null ? 0 : double.Parse(rent=="" ? "0" : rent,cul))>(((price=var__main_properties[(int)(double.Parse(__player1_getlocation(),cul)),10])==null ? 0 : double.Parse(price=="" ? "0" : price,cul))*0.06)) || favourite.ToLower(cul)=="true"){
MessageBox.Show(var__main_ai+" has landed on "+((name=var__main_properties[(int)(double.Parse(__player1_getlocation(),cul)),0])==null ? (""):(name))+" and has decided to buy it", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);;
// Buying sets the owner to the computer's name, deducts the price through __player1_decreasemoney
// and sets column 19 of the player's row to "1". The early return skips the decline message.
var__main_properties[(int)(double.Parse(__player1_getlocation(),cul)),1]=var__main_ai;;
__player1_decreasemoney(((price=var__main_properties[(int)(double.Parse(__player1_getlocation(),cul)),10])==null ? (""):(price)));;
var__player1_player[(int)(var__player1_playnum=="" ? 0 : double.Parse(var__player1_playnum,cul)),19]="1";;
return "";
}
}
MessageBox.Show(var__main_ai+" has landed on "+((name=var__main_properties[(int)(double.Parse(__player1_getlocation(),cul)),0])==null ? (""):(name))+" and has decided not to buy it", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);;
return "";}
catch(Exception ex){ShowError(ex,"_pacmate_pmdecision");return "";}}
/// <summary>
/// Disables itself before rolling, so each arming by __pacmate_pmplay produces a single roll
/// through __board_roll_click.
/// </summary>
String __pacmate_pmroll_tick()
{try{ __pacmate_pmroll.Enabled=bool.Parse("false".ToLower(cul));;
__board_roll_click();;
return "";}
catch(Exception ex){ShowError(ex,"_pacmate_pmroll_tick");return "";}}
/// <summary>
/// Disables itself so it fires once. It also sets var__pacmate_rn to "26", which raises the turn
/// threshold used by __pacmate_pmplay until that method next redraws it.
/// </summary>
String __pacmate_timer1_tick()
{try{ String h1="";
String price="";
double money=0;
double cost=0;
__pacmate_timer1.Enabled=bool.Parse("false".ToLower(cul));;
var__pacmate_rn="26";;
if((var__pacmate_rn=="" ? 0 : double.Parse(var__pacmate_rn,cul))>25){
// Reads column 14 of the player's row and the current square's price into locals, counting null or
// empty cells as 0.
money=(h1=var__player1_player[(int)(var__player1_playnum=="" ? 0 : double.Parse(var__player1_playnum,cul)),14])==null ? 0 : double.Parse(h1=="" ? "0" : h1,cul);;
cost=(price=var__main_properties[(int)(double.Parse(__player1_getlocation(),cul)),10])==null ? 0 : double.Parse(price=="" ? "0" : price,cul);;
}
return "";}
catch(Exception ex){ShowError(ex,"_pacmate_timer1_tick");return "";}}
}}

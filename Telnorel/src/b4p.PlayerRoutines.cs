/*
 * Holds per-player game state in the shared string grid var__player1_player, where the row is a
 * player number and each column is one attribute, with every number stored as text formatted with
 * cul and read back through DoubleParse. Most routines work on the row chosen by
 * var__player1_playnum, which __player1_playcounter and __player1_whosturn move, so the right
 * player must be selected before calling them. Defaults such as dlives, dhealth, dscompass,
 * cdegrees, maxlocation, xmax and ymax are stored by setters and consumed later by the restart,
 * location and heading routines. Every routine except DoubleParse catches exceptions, reports them
 * through ShowError and returns "", so "" is both the normal result and the failure result, while
 * status routines answer "true" or "false".
 */
using System;
namespace Telnorel {
    public partial class b4p {
        /// <summary>
        /// Subtracts the amount from the points in column 13. A negative result is clamped to "0"
        /// only when npoints is "0". Otherwise the negative value is kept. Example: points "5" and
        /// amount "8" give -3, which is stored as "0" when npoints is "0" and as "-3" otherwise. A
        /// null points cell counts as 0.
        /// </summary>
        string __player1_decreasepoints(string var__player1_a) {
            string var__player1_b = "";
string var__player1_points = "";
try {
var__player1_points = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(13d)]);
var__player1_b = var__player1_points;
var__player1_b = (DoubleParse(var__player1_points == null ? "0" : var__player1_points) - DoubleParse(var__player1_a)).ToString(cul);
// Both the "1" branch and the else branch store the same value, so only npoints "0" changes the
// outcome.
if (DoubleParse(var__player1_b) < 0d && LCompareEqual(var__player1_npoints,"0")) {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(13d)] = "0";
}
else {
if (DoubleParse(var__player1_b) < 0d && LCompareEqual(var__player1_npoints,"1")) {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(13d)] = var__player1_b;
}
else {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(13d)] = var__player1_b;
}
}
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_decreasepoints");
return "";
}
}
string __player1_getpoints() {
            string var__player1_b = "";
string var__player1_points = "";
try {
var__player1_points = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(13d)]);
var__player1_b = var__player1_points;
        return var__player1_points == null ? "" : var__player1_points;
}
catch(Exception ee) {
ShowError(ee, "_player1_getpoints");
return "";
}
}
/// <summary>
/// Steps the numeric compass in column 15 through 1 to 4 and wraps 4 back to 1. It then rebuilds
/// the text in column 11 through __player1_stringcompass. Example: 4 becomes 5, then 1, then
/// "north".
/// </summary>
string __player1_increasecompass() {
            string var__player1_b = "";
string var__player1_c = "";
try {
// The ?? "0" guard is needed because DoubleParse passes null on to double.Parse, which throws,
// whereas "" parses as 0.
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(15d)] = (DoubleParse((var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(15d)]) ?? "0") + 1d).ToString(cul);
var__player1_c = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(15d)]);
var__player1_b = var__player1_c;
if (DoubleParse(var__player1_c) > 4d) {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(15d)] = "1";
}
__player1_stringcompass();
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_increasecompass");
return "";
}
}
/// <summary>
/// Mirror of __player1_increasecompass that wraps 1 down to 0 and then to 4, which reads as "west".
/// </summary>
string __player1_decreasecompass() {
            string var__player1_b = "";
string var__player1_c = "";
try {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(15d)] = (DoubleParse((var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(15d)]) ?? "0") - 1d).ToString(cul);
var__player1_c = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(15d)]);
var__player1_b = var__player1_c;
if (DoubleParse(var__player1_c) < 1d) {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(15d)] = "4";
}
__player1_stringcompass();
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_decreasecompass");
return "";
}
}
/// <summary>
/// Acts only once, while ncompass is still "0". The value goes into ncompass and into dscompass,
/// and dscompass is what __player1_restartgame later copies into column 15. It answers "true" when
/// the value was taken and "false" when a compass was already set. The follow-up
/// __player1_stringcompass call reads column 15, not the new value.
/// </summary>
string __player1_setcompass(string var__player1_a) {
try {
if (LCompareEqual(var__player1_ncompass,"0")) {
var__player1_ncompass = var__player1_a;
var__player1_dscompass = var__player1_a;
__player1_stringcompass();
return "true";
}
return "false";
}
catch(Exception ee) {
ShowError(ee, "_player1_setcompass");
return "";
}
}
/// <summary>
/// Turns the number in column 15 into a direction word in column 11. The loop imitates a select
/// statement. An empty or null cell becomes "0" on a second pass, and any value other than "1" to
/// "4" ends the loop with column 11 left unchanged.
/// </summary>
string __player1_stringcompass() {
try {
bool var__player1_found = false;
string var__player1_Select0 = var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(15d)] ?? "";
while(true) {
if (var__player1_Select0 == "1") {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(11d)] = "north";
var__player1_found = true;
}
else if (var__player1_Select0 == "2") {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(11d)] = "east";
var__player1_found = true;
}
else if (var__player1_Select0 == "3") {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(11d)] = "south";
var__player1_found = true;
}
else if (var__player1_Select0 == "4") {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(11d)] = "west";
var__player1_found = true;
}
// A non-empty value always ends the loop, so it runs at most twice.
if (var__player1_found || var__player1_Select0 != "") {
break;
}
var__player1_Select0= "0";
}
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_stringcompass");
return "";
}
}
string __player1_getstringcompass() {
            string var__player1_b = "";
string var__player1_a = "";
try {
var__player1_a = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(11d)]);
var__player1_b = var__player1_a;
        return var__player1_a == null ? "" : var__player1_a;
}
catch(Exception ee) {
ShowError(ee, "_player1_getstringcompass");
return "";
}
}
/// <summary>
/// Adds one to the turn counter in column 10, and an empty or null cell counts as 0.
/// </summary>
string __player1_increaseturns() {
            string var__player1_a = "";
try {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(10d)] = (DoubleParse((var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(10d)]) ?? "0") + 1d).ToString(cul);
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_increaseturns");
return "";
}
}
/// <summary>
/// Adds the given amount, which may be negative, to the turn counter in column 10.
/// </summary>
string __player1_increaseturnsamount(string var__player1_a) {
try {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(10d)] = (DoubleParse((var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(10d)]) ?? "0") + DoubleParse(var__player1_a)).ToString(cul);
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_increaseturnsamount");
return "";
}
}
string __player1_getturns() {
            string var__player1_b = "";
string var__player1_a = "";
try {
var__player1_a = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(10d)]);
var__player1_b = var__player1_a;
        return var__player1_a == null ? "" : var__player1_a;
}
catch(Exception ee) {
ShowError(ee, "_player1_getturns");
return "";
}
}
/// <summary>
/// Puts the item in the first free hand, trying the left hand (column 9) before the right hand
/// (column 8). A null or "" cell counts as free. It answers "false" and changes nothing when both
/// hands are full.
/// </summary>
string __player1_grabitem(string var__player1_a) {
            string var__player1_b = "";
string var__player1_c = "";
try {
var__player1_b = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(9d)]);
var__player1_c = var__player1_b;
if (LCompareEqual(var__player1_b == null ? "" : var__player1_c,"")) {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(9d)] = var__player1_a;
return "true";
}
var__player1_c = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(8d)]);
var__player1_b = var__player1_c;
if (LCompareEqual(var__player1_c == null ? "" : var__player1_b,"")) {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(8d)] = var__player1_a;
return "true";
}
return "false";
}
catch(Exception ee) {
ShowError(ee, "_player1_grabitem");
return "";
}
}
string __player1_getlefthand() {
            string var__player1_b = "";
string var__player1_a = "";
try {
var__player1_a = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(9d)]);
var__player1_b = var__player1_a;
        return var__player1_a == null ? "" : var__player1_a;
}
catch(Exception ee) {
ShowError(ee, "_player1_getlefthand");
return "";
}
}
string __player1_getrighthand() {
            string var__player1_b = "";
string var__player1_a = "";
try {
var__player1_a = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(8d)]);
var__player1_b = var__player1_a;
        return var__player1_a == null ? "" : var__player1_a;
}
catch(Exception ee) {
ShowError(ee, "_player1_getrighthand");
return "";
}
}
/// <summary>
/// Empties the left hand by setting it to "", which __player1_grabitem treats as a free slot.
/// </summary>
string __player1_droplefthand() {
try {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(9d)] = "";
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_droplefthand");
return "";
}
}
string __player1_droprighthand() {
try {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(8d)] = "";
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_droprighthand");
return "";
}
}
/// <summary>
/// Stores the width used as the exclusive range bound in __player1_set_dlocationmultiplayer.
/// </summary>
string __player1_setxmax(string var__player1_a) {
try {
var__player1_xmax = var__player1_a;
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_setxmax");
return "";
}
}
string __player1_setymax(string var__player1_a) {
try {
var__player1_ymax = var__player1_a;
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_setymax");
return "";
}
}
/// <summary>
/// Adds the amount to the lives in column 7.
/// </summary>
string __player1_increaselives(string var__player1_a) {
            string var__player1_lives = "";
try {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(7d)] = (DoubleParse((var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(7d)]) ?? "0") + DoubleParse(var__player1_a)).ToString(cul);
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_increaselives");
return "";
}
}
/// <summary>
/// Takes the amount from the lives in column 7. It answers "false" once fewer than 1 life remains
/// and "true" otherwise. Example: 1 life minus 1 leaves 0, so the answer is "false". The stored
/// count can go below zero.
/// </summary>
string __player1_decreaselives(string var__player1_a) {
            string var__player1_lives = "";
string var__player1_b = "";
try {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(7d)] = (DoubleParse((var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(7d)]) ?? "0") - DoubleParse(var__player1_a)).ToString(cul);
var__player1_b = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(7d)]);
var__player1_lives = var__player1_b;
if (DoubleParse(var__player1_b) < 1d) {
return "false";
}
return "true";
}
catch(Exception ee) {
ShowError(ee, "_player1_decreaselives");
return "";
}
}
string __player1_getlives() {
            string var__player1_b = "";
string var__player1_lives = "";
try {
var__player1_lives = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(7d)]);
var__player1_b = var__player1_lives;
        return var__player1_lives == null ? "" : var__player1_lives;
}
catch(Exception ee) {
ShowError(ee, "_player1_getlives");
return "";
}
}
/// <summary>
/// Sets the lives value that __player1_restartgame gives each player.
/// </summary>
string __player1_set_dlives(string var__player1_a) {
try {
var__player1_dlives = var__player1_a;
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_set_dlives");
return "";
}
}
/// <summary>
/// Gives every player from 1 to numberofplayers a random position in columns 4 and 5. Random.Next
/// excludes its upper bound, so x falls in 0..xmax-2. Example: xmax "10" yields 0 to 8. An xmax or
/// ymax below 1 makes the upper bound negative, Random.Next throws, and the error goes to
/// ShowError.
/// </summary>
string __player1_set_dlocationmultiplayer() {
            string var__player1_b = "";
string var__player1_c = "";
string var__player1_a = "";
try {
var__player1_b = "1";
for (; DoubleParse((var__player1_b)) <= DoubleParse(var__player1_numberofplayers); var__player1_b = (DoubleParse(var__player1_b) + 1d).ToString(cul)) {
var__player1_c = rnd.Next((int)(0d), (int)((DoubleParse(var__player1_xmax) - 1d))).ToString(cul);
var__player1_player[(Int32)(DoubleParse(var__player1_b)),(Int32)(4d)] = var__player1_c;
var__player1_c = rnd.Next((int)(0d), (int)((DoubleParse(var__player1_ymax) - 1d))).ToString(cul);
var__player1_player[(Int32)(DoubleParse(var__player1_b)),(Int32)(5d)] = var__player1_c;
}
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_set_dlocationmultiplayer");
return "";
}
}
/// <summary>
/// Writes the given x and y into columns 4 and 5 of the current player only.
/// </summary>
string __player1_set_dlocationsingleplayer(string var__player1_a,string var__player1_b) {
try {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(4d)] = var__player1_a;
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(5d)] = var__player1_b;
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_set_dlocationsingleplayer");
return "";
}
}
string __player1_set_dhealth(string var__player1_a) {
try {
var__player1_dhealth = var__player1_a;
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_set_dhealth");
return "";
}
}
/// <summary>
/// With more than one player, it copies dlocationx and dlocationy into columns 2 and 3 of the
/// current player. Otherwise it randomises columns 4 and 5 for all players. It then resets lives,
/// turns, compass number, points, column 14 and health for players 1 to numberofplayers. Column 11
/// keeps its old text until a compass routine runs again.
/// </summary>
string __player1_restartgame() {
            string var__player1_b = "";
string var__player1_a = "";
try {
if (DoubleParse(var__player1_numberofplayers) > 1d) {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(2d)] = var__player1_dlocationx;
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(3d)] = var__player1_dlocationy;
}
else {
__player1_set_dlocationmultiplayer();
}
var__player1_b = "1";
for (; DoubleParse((var__player1_b)) <= DoubleParse(var__player1_numberofplayers); var__player1_b = (DoubleParse(var__player1_b) + 1d).ToString(cul)) {
var__player1_player[(Int32)(DoubleParse(var__player1_b)),(Int32)(7d)] = var__player1_dlives;
var__player1_player[(Int32)(DoubleParse(var__player1_b)),(Int32)(10d)] = "0";
var__player1_player[(Int32)(DoubleParse(var__player1_b)),(Int32)(15d)] = var__player1_dscompass;
var__player1_player[(Int32)(DoubleParse(var__player1_b)),(Int32)(13d)] = "0";
var__player1_player[(Int32)(DoubleParse(var__player1_b)),(Int32)(14d)] = "0";
var__player1_player[(Int32)(DoubleParse(var__player1_b)),(Int32)(6d)] = var__player1_dhealth;
}
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_restartgame");
return "";
}
}
/// <summary>
/// Turns the heading in column 12 by cdegrees. It does nothing and answers "false" while cdegrees
/// is 0 or less. Results above 360 have 360 taken off once, so 350 + 20 gives 10, while exactly 360
/// stays 360.
/// </summary>
string __player1_degreesincrease() {
            string var__player1_b = "";
string var__player1_a = "";
string var__player1_c = "";
try {
if (DoubleParse(var__player1_cdegrees) > 0d) {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(12d)] = (DoubleParse((var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(12d)]) ?? "0") + DoubleParse(var__player1_cdegrees)).ToString(cul);
var__player1_a = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(12d)]);
var__player1_b = var__player1_a;
if (DoubleParse(var__player1_a) > 360d) {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(12d)] = ((DoubleParse((var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(12d)]))) - 360d).ToString(cul);
}
return "true";
}
return "false";
}
catch(Exception ee) {
ShowError(ee, "_player1_degreesincrease");
return "";
}
}
/// <summary>
/// Same step as __player1_degreesincrease, but it subtracts cdegrees, and only negative results are
/// wrapped.
/// </summary>
string __player1_degreesdecrease() {
            string var__player1_b = "";
string var__player1_a = "";
string var__player1_c = "";
string var__player1_d = "";
try {
if (DoubleParse(var__player1_cdegrees) > 0d) {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(12d)] = (DoubleParse((var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(12d)]) ?? "0") - DoubleParse(var__player1_cdegrees)).ToString(cul);
var__player1_a = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(12d)]);
var__player1_b = var__player1_a;
if (DoubleParse(var__player1_a) < 0d) {
// A negative heading wraps round past 0. Example: -30 becomes 330.
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(12d)] = ((DoubleParse((var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(12d)]))) + 360d).ToString(cul);
}
return "true";
}
return "false";
}
catch(Exception ee) {
ShowError(ee, "_player1_degreesdecrease");
return "";
}
}
string __player1_getdegrees() {
            string var__player1_b = "";
string var__player1_a = "";
try {
var__player1_a = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(12d)]);
var__player1_b = var__player1_a;
        return var__player1_a == null ? "" : var__player1_a;
}
catch(Exception ee) {
ShowError(ee, "_player1_getdegrees");
return "";
}
}
/// <summary>
/// Accepts the turning step only while cdegrees is still "0". Later calls answer "false" and keep
/// the first value.
/// </summary>
string __player1_set_cdegrees(string var__player1_a) {
try {
if (LCompareEqual(var__player1_cdegrees,"0")) {
var__player1_cdegrees = var__player1_a;
return "true";
}
return "false";
}
catch(Exception ee) {
ShowError(ee, "_player1_set_cdegrees");
return "";
}
}
string __player1_set_numberofplayers(string var__player1_a) {
try {
var__player1_numberofplayers = var__player1_a;
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_set_numberofplayers");
return "";
}
}
/// <summary>
/// Column 0 holds the name that __player1_playcounter and __player1_whosturn test for emptiness.
/// </summary>
string __player1_setplayername(string var__player1_a) {
try {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(0d)] = var__player1_a;
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_setplayername");
return "";
}
}
/// <summary>
/// Advances var__player1_playnum cyclically through 1..numberofplayers. It returns the new player's
/// name, or "player" followed by the player number from before the advance when that name is empty.
/// Example: playnum "2" of "3" players moves to "3", and with no name stored it returns "player2".
/// </summary>
string __player1_playcounter() {
            string var__player1_b = "";
string var__player1_a = "";
string var__player1_c = "";
try {
// Built before playnum changes, so the fallback label carries the previous number.
var__player1_a = "player" + var__player1_playnum;
if (CompareEqual(var__player1_playnum,var__player1_numberofplayers)) {
var__player1_playnum = "1";
}
else {
var__player1_playnum = (DoubleParse(var__player1_playnum) + 1d).ToString(cul);
}
var__player1_c = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(0d)]);
var__player1_b = var__player1_c;
if (LCompareEqual(var__player1_c == null ? "" : var__player1_b,"")) {
return var__player1_a;
}
var__player1_b = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(0d)]);
var__player1_c = var__player1_b;
return var__player1_b == null ? "" : var__player1_c;
}
catch(Exception ee) {
ShowError(ee, "_player1_playcounter");
return "";
}
}
string __player1_createinventory() {
            string var__player1_b = "";
try {
var__player1_b = "1";
for (; DoubleParse((var__player1_b)) <= DoubleParse(var__player1_numberofplayers); var__player1_b = (DoubleParse(var__player1_b) + 1d).ToString(cul)) {
}
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_createinventory");
return "";
}
}
/// <summary>
/// Moves the board position in column 16 forward by the amount and wraps at maxlocation. On a wrap
/// the overshoot minus one is stored, and __board_passgo runs only when that stored value is above
/// 0. Example: maxlocation 40 and position 38 with a move of 5 give 43, an overshoot of 3, a stored
/// 2 and a pass. A move of 3 gives 41, a stored 0 and no pass. A total equal to maxlocation is
/// stored unchanged.
/// </summary>
string __player1_increaselocationcycle(string var__player1_a) {
            string var__player1_b = "";
string var__player1_c = "";
string var__player1_d = "";
try {
var__player1_b = (DoubleParse((var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(16d)]) ?? "0") + DoubleParse(var__player1_a)).ToString(cul);
var__player1_c = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(16d)]);
var__player1_d = var__player1_c;
if (DoubleParse(var__player1_b) > DoubleParse(var__player1_maxlocation)) {
var__player1_b = (DoubleParse(var__player1_b) - DoubleParse(var__player1_maxlocation)).ToString(cul);
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(16d)] = (DoubleParse(var__player1_b) - 1d).ToString(cul);
var__player1_d = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(16d)]);
var__player1_c = var__player1_d;
if (DoubleParse(var__player1_d) > 0d) {
__board_passgo();
}
}
else {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(16d)] = var__player1_b;
}
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_increaselocationcycle");
return "";
}
}
/// <summary>
/// Moves the position in column 16 back by the amount. A negative result is stored as its absolute
/// value, so 2 minus 5 gives 3.
/// </summary>
string __player1_decreaselocationcycle(string var__player1_a) {
            string var__player1_b = "";
string var__player1_c = "";
string var__player1_d = "";
try {
var__player1_b = (DoubleParse((var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(16d)]) ?? "0") - DoubleParse(var__player1_a)).ToString(cul);
var__player1_c = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(16d)]);
var__player1_d = var__player1_c;
if (DoubleParse(var__player1_b) < 0d) {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(16d)] = Math.Abs(DoubleParse(var__player1_b)).ToString(cul);
}
else {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(16d)] = var__player1_b;
}
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_decreaselocationcycle");
return "";
}
}
/// <summary>
/// Reads from the separate var__player1_piece grid, column 0, not from the player grid.
/// </summary>
string __player1_getpiecelocation() {
            string var__player1_b = "";
string var__player1_a = "";
try {
var__player1_a = (var__player1_piece[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(0d)]);
var__player1_b = var__player1_a;
        return var__player1_a == null ? "" : var__player1_a;
}
catch(Exception ee) {
ShowError(ee, "_player1_getpiecelocation");
return "";
}
}
/// <summary>
/// Chooses the next player with a name in column 0, scanning player numbers 0..numberofplayers with
/// wrap-around, and stores the result in var__player1_playnum. The counter c stops the scan after
/// numberofplayers steps even when no name is found. Example: with 3 players and playnum "1", it
/// looks at player 2 first and takes that player if named.
/// </summary>
string __player1_whosturn() {
            string var__player1_a = "";
string var__player1_c = "";
string var__player1_d = "";
try {
var__player1_a = (DoubleParse(var__player1_playnum) + 1d).ToString(cul);
// Reaching numberofplayers as the first candidate restarts at 0, unlike the 1-based cycle in
// __player1_playcounter.
if (CompareEqual(var__player1_a,var__player1_numberofplayers)) {
var__player1_a = "0";
}
var__player1_c = "0";
while (true) {
var__player1_d = (var__player1_player[(Int32)(DoubleParse(var__player1_a)),(Int32)(0d)]);
// The boolean is turned into text and lowercased, so the test holds when the name is non-empty.
if (((!LCompareEqual(var__player1_d == null ? "" : var__player1_d,"")).ToString(cul).ToLower(cul)) == "true" || CompareEqual(var__player1_c,var__player1_numberofplayers)) {
break;
}
if (CompareEqual(var__player1_a,var__player1_numberofplayers)) {
// Set to -1 so the increment below lands on 0.
var__player1_a = (-1d).ToString(cul);
}
var__player1_a = (DoubleParse(var__player1_a) + 1d).ToString(cul);
var__player1_c = (DoubleParse(var__player1_c) + 1d).ToString(cul);
}
var__player1_playnum = var__player1_a;
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_whosturn");
return "";
}
}
/// <summary>
/// Sets the turn counter in column 10 of the current player back to "0".
/// </summary>
string __player1_resetturns() {
try {
var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(10d)] = "0";
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_resetturns");
return "";
}
}
string __player1_getplaynum() {
try {
return var__player1_playnum;
}
catch(Exception ee) {
ShowError(ee, "_player1_getplaynum");
return "";
}
}
/// <summary>
/// Unlike __player1_set_numberofplayers, this also copies the count into var__player1_playing.
/// </summary>
string __player1_setnumberofplayers(string var__player1_a) {
try {
var__player1_numberofplayers = var__player1_a;
var__player1_playing = var__player1_numberofplayers;
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_setnumberofplayers");
return "";
}
}
string __player1_getlocation() {
            string var__player1_b = "";
string var__player1_a = "";
try {
var__player1_a = (var__player1_player[(Int32)(DoubleParse(var__player1_playnum)),(Int32)(16d)]);
var__player1_b = var__player1_a;
        return var__player1_a == null ? "" : var__player1_a;
}
catch(Exception ee) {
ShowError(ee, "_player1_getlocation");
return "";
}
}
/// <summary>
/// Sets the upper bound used for wrapping in __player1_increaselocationcycle.
/// </summary>
string __player1_setmaxlocation(string var__player1_a) {
try {
var__player1_maxlocation = var__player1_a;
return "";
}
catch(Exception ee) {
ShowError(ee, "_player1_setmaxlocation");
return "";
}
}
/// <summary>
/// Parses with the shared culture cul and maps "" to 0. Null is not mapped and reaches
/// double.Parse, which throws. The callers' ?? "0" guards prevent that.
/// </summary>
static double DoubleParse(string var__player1_s) {
return var__player1_s == "" ? 0d : double.Parse(var__player1_s, cul);
}
}
}

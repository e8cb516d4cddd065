/*
 * Runs the jail-choice form and the Chance and Community Chest decks for the current player, whose
 * row in var__player1_player is picked by var__player1_playnum. Each deck is read from a file into
 * a two-column string table, and a string stack holds the row numbers still to be drawn. The pick
 * methods show the top card, pop it, dispatch on its number, and call the matching shuffle once
 * the bottom "0" marker comes back to the top. Card effects share the player columns 0 (name), 14
 * (money) and 16 (board square) and the var__board_center total. Every method returns "" and
 * passes any exception to ShowError.
 */
using System;
using System.IO;
using System.Threading;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Telnorel;
using Telnorel.EnhancedControls;
using System.Collections.Generic;
using StringsEx;

namespace Telnorel {
	public partial class b4p {
		/// <summary>
		/// Lays out the three jail buttons the first time the form gets focus, then enables them
		/// from the current player's column 18 count.
		/// </summary>
		private string __jailchoice_form1event_gotfocus() {
			string jailCards="";
			string jailCardsAgain="";
			string result=null;
			try {
				__board_form1.Text="";
				__jailchoice_form1.Text="Jail";
				// var__jailchoice_issized is compared without regard to case, so the layout runs
				// once until something resets the flag to a value other than "true".
				if  ((!(var__jailchoice_issized.ToLower(cul)=="true")).ToString(cul).ToLower(cul)=="true") {
					var__jailchoice_issized="true";
					__jailchoice_card.Font=new Font(__jailchoice_card.Font.Name,12,__jailchoice_card.Font.Style);
					__jailchoice_card.Height=20;
					__jailchoice_card.Left=10;
					__jailchoice_card.Top=20;
					// Each button is 12 pixels wide per character of its caption; the card button
					// gets 2 extra, so a 4-character caption gives 50.
					__jailchoice_card.Width=(int)(((12*__jailchoice_card.Text.Length)+2)*1);
					__jailchoice_pay.Font=new Font(__jailchoice_pay.Font.Name,12,__jailchoice_pay.Font.Style);
					__jailchoice_pay.Height=20;
					// Pay and roll sit 10 pixels to the right of the previous button on the same
					// top line. With the card button at left 10 and width 50, pay starts at 70.
					__jailchoice_pay.Left=(int)((((__jailchoice_card.Left*1)+(__jailchoice_card.Width*1))+10)*1);
					__jailchoice_pay.Top=(int)(((__jailchoice_card.Top*1)*1)*1);
					__jailchoice_pay.Width=(int)(((12*__jailchoice_pay.Text.Length)*1)*1);
					__jailchoice_roll.Font=new Font(__jailchoice_roll.Font.Name,12,__jailchoice_roll.Font.Style);
					__jailchoice_roll.Height=20;
					__jailchoice_roll.Left=(int)((((__jailchoice_pay.Left*1)+(__jailchoice_pay.Width*1))+10)*1);
					__jailchoice_roll.Top=(int)(((__jailchoice_card.Top*1)*1)*1);
					__jailchoice_roll.Width=(int)(((12*__jailchoice_roll.Text.Length)*1)*1);
				}
				// An empty var__player1_playnum selects row 0. A null cell counts as 0 in the next
				// test, and so does an empty one.
				String cardCount=var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),18];
				jailCards=cardCount;
				// With fewer than one card the card button is disabled, pay and roll are switched
				// on if they were off, and focus goes to pay.
				if  (((cardCount==null)? 0 : double.Parse(((jailCards=="")? "0" : jailCards),cul))<1) {
					__jailchoice_card.Enabled=bool.Parse("false".ToLower(cul));
					if  (__jailchoice_pay.Enabled.ToString(cul).ToLower(cul)=="false") {
						__jailchoice_pay.Enabled=bool.Parse("true".ToLower(cul));
					}
					if  (__jailchoice_roll.Enabled.ToString(cul).ToLower(cul)=="false") {
						__jailchoice_roll.Enabled=bool.Parse("true".ToLower(cul));
					}
					__jailchoice_pay.Focus();
				}
				// A player holding a card gets the card button back, whoever last saw the form.
				if  (__jailchoice_card.Enabled.ToString(cul).ToLower(cul)=="false") {
					String cardCountAgain=var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),18];
					jailCardsAgain=cardCountAgain;
					if  (((cardCountAgain==null)? 0 : double.Parse(((jailCardsAgain=="")? "0" : jailCardsAgain),cul))>0) {
						__jailchoice_card.Enabled=bool.Parse("true".ToLower(cul));
						__jailchoice_card.Visible=bool.Parse("true".ToLower(cul));
					}
				}
				// Both this path and the catch return "", so callers cannot tell a failure from
				// success by the result.
				result="";
			}
			catch(Exception ex) {
				ShowError(ex,"_jailchoice_form1event_gotfocus");
				result="";
			}
			return result;
		}
		/// <summary>
		/// A var__jailchoice_dnclose that is not "true" in any letter case ends the program:
		/// through mainForm when it exists, otherwise through CloseProgram.
		/// </summary>
		private string __jailchoice_form1_close() {
			string result=null;
			try {
				if  ((!(var__jailchoice_dnclose.ToLower(cul)=="true")).ToString(cul).ToLower(cul)=="true") {
					if (mainForm != null) {
						mainForm.Close();
					} else {
						CloseProgram();
					}
					result="";
					return result;
				}
				// Otherwise the board form gets its caption back and is enabled and focused, and
				// the jail form's caption is cleared, reversing what the focus handler set.
				__board_form1.Text="Board";
				__board_form1.Enabled=bool.Parse("true".ToLower(cul));
				__board_form1.Focus();
				__jailchoice_form1.Text="";
				result="";
			}
			catch(Exception ex) {
				ShowError(ex,"_jailchoice_form1_close");
				result="";
			}
			return result;
		}
		/// <summary>
		/// One-shot timer handler that hands control to __pacmate_injail.
		/// </summary>
		private string __jailchoice_timer1_tick() {
			try {
				// The timer is disabled before the call, so it fires once for each time it is
				// enabled.
				__jailchoice_timer1.Enabled=bool.Parse("false".ToLower(cul));
				__pacmate_injail();
				return "";
			}
			catch(Exception ex) {
				ShowError(ex,"_jailchoice_timer1_tick");
				return "";
			}
		}
		/// <summary>
		/// Loads the Chance deck from chance.bgw in b4pdir, then calls __cards_shufflestack1.
		/// </summary>
		private string __cards_addchancecards() {
			String index="";
			String firstLine="";
			String secondLine="";
			double last,counter;
			string result=null;
			try {
				// Row 0 is a placeholder whose number, "0", is pushed first so it lies under every
				// card pushed later.
				var__cards_chance[0,0]="";
				var__cards_chance[0,1]="0";
				__cards_chancestack.Push("0");
				// The reader is kept in htStreams under a fixed key. Loading twice without the
				// removal below would fail on Add, because the key already exists.
				htStreams.Add("_cards_chance1",new CStreamReader(Path.Combine(b4pdir,"chance.bgw"),System.Text.Encoding.UTF8));
				index="1";
				// Rows 1 to 15 are read: 15 cards of two lines each.
				last=15;
				counter=((index=="")? 0 : double.Parse(index,cul));
				while (counter<=last) {
					string[,] cards=var__cards_chance;
					int row=(int)((index=="")? 0 : double.Parse(index,cul));
					int column=0;
					// The first line of each pair goes to column 0, which the pick method shows as
					// the card text. The second goes to column 1.
					String read=((StreamReader)htStreams["_cards_chance1"]).ReadLine();
					firstLine=read;
					// A line missing at end of file is stored as "@eof@" rather than null, so
					// short files leave marker text in the table.
					cards[row,column]=((read==null)? "@eof@" : firstLine);
					string[,] cardsAgain=var__cards_chance;
					int rowAgain=(int)((index=="")? 0 : double.Parse(index,cul));
					int columnAgain=1;
					String readAgain=((StreamReader)htStreams["_cards_chance1"]).ReadLine();
					secondLine=readAgain;
					cardsAgain[rowAgain,columnAgain]=((readAgain==null)? "@eof@" : secondLine);
					double next;
					counter=(next=counter+1);
					index=next.ToString(cul);
				}
				// The stream is closed and its key removed before the shuffle here. The chest
				// loader does these in the opposite order.
				if  (htStreams.Contains("_cards_chance1")) {
					((IStream)htStreams["_cards_chance1"]).Close();
					htStreams.Remove("_cards_chance1");
					System.GC.Collect();
				}
				__cards_shufflestack1();
				result="";
			}
			catch(Exception ex) {
				ShowError(ex,"_cards_addchancecards");
				result="";
			}
			return result;
		}
		/// <summary>
		/// Loads the Community Chest deck from communityChest.bgw the same way as the Chance deck,
		/// but reads rows 1 to 16, and calls __cards_shufflestack2.
		/// </summary>
		private string __cards_addcommunitychestcards() {
			String index="";
			String firstLine="";
			String secondLine="";
			double last,counter;
			string result=null;
			try {
				var__cards_chest[0,0]="";
				var__cards_chest[0,1]="0";
				__cards_cheststack.Push("0");
				htStreams.Add("_cards_chest1",new CStreamReader(Path.Combine(b4pdir,"communityChest.bgw"),System.Text.Encoding.UTF8));
				index="1";
				last=16;
				counter=((index=="")? 0 : double.Parse(index,cul));
				while (counter<=last) {
					string[,] cards=var__cards_chest;
					int row=(int)((index=="")? 0 : double.Parse(index,cul));
					int column=0;
					String read=((StreamReader)htStreams["_cards_chest1"]).ReadLine();
					firstLine=read;
					cards[row,column]=((read==null)? "@eof@" : firstLine);
					string[,] cardsAgain=var__cards_chest;
					int rowAgain=(int)((index=="")? 0 : double.Parse(index,cul));
					int columnAgain=1;
					String readAgain=((StreamReader)htStreams["_cards_chest1"]).ReadLine();
					secondLine=readAgain;
					cardsAgain[rowAgain,columnAgain]=((readAgain==null)? "@eof@" : secondLine);
					double next;
					counter=(next=counter+1);
					index=next.ToString(cul);
				}
				// The shuffle runs while the chest reader is still registered in htStreams; it is
				// closed afterwards.
				__cards_shufflestack2();
				if  (htStreams.Contains("_cards_chest1")) {
					((IStream)htStreams["_cards_chest1"]).Close();
					htStreams.Remove("_cards_chest1");
					System.GC.Collect();
				}
				result="";
			}
			catch(Exception ex) {
				ShowError(ex,"_cards_addcommunitychestcards");
				result="";
			}
			return result;
		}
		/// <summary>
		/// Shows the top Community Chest card, pops it and applies its effect, with numbers "1" to
		/// "16" dispatched below.
		/// </summary>
		private string __cards_pickcommunitycard() {
			string cardText="";
			string balance10="";
			string balance12="";
			string balance16="";
			bool handled=false;
			string cardNumber=null,result=null;
			try {
				// The stack entry is a row number held as text, so a top of "7" shows
				// var__cards_chest[7,0]. An entry that does not parse throws before anything is
				// shown.
				String text=var__cards_chest[(int)(double.Parse(((string)__cards_cheststack.Peek()))),0];
				cardText=text;
				((int)MessageBox.Show(((text==null)? "" : cardText),"Community Chest",MessageBoxButtons.OK,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)).ToString(cul);
				// The message box has only OK, so its result is converted to text and discarded;
				// the card is applied after the player dismisses it.
				handled=false;
				// Popping after display means the row shown and the number dispatched are the same
				// entry.
				cardNumber=(string)(__cards_cheststack.Pop());
				// The loop runs once for any popped value other than "". An empty value makes a
				// second pass as "0", which matches no branch and so does nothing.
				while (true) {
					if  (((string)cardNumber=="1")) {
						__cards_opraopening();
						handled=true;
					}
					else if  (((string)cardNumber=="2")) {
						__player1_increasemoney("100");
						handled=true;
					}
					else if  (((string)cardNumber=="3")) {
						// Sound cards sleep on the UI thread after starting the sound, so the form
						// does not repaint during the pause.
						Other.Sound(Path.Combine(b4pdir,"stock.wav"));
						System.Threading.Thread.Sleep(1200);
						__player1_increasemoney("45");
						handled=true;
					}
					else if  (((string)cardNumber=="4")) {
						Other.Sound(Path.Combine(b4pdir,"whistle.wav"));
						System.Threading.Thread.Sleep(1500);
						__player1_increasemoney("10");
						handled=true;
					}
					else if  (((string)cardNumber=="5")) {
						// Column 16 is the board square. Setting 0 and calling __board_passgo is
						// this deck's advance-to-Go card.
						var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),16]="0";
						__board_passgo();
						handled=true;
					}
					else if  (((string)cardNumber=="6")) {
						__cards_repairassessment();
						Other.Sound(Path.Combine(b4pdir,"jackHammer.wav"));
						System.Threading.Thread.Sleep(2000);
						handled=true;
					}
					else if  (((string)cardNumber=="7")) {
						Other.Sound(Path.Combine(b4pdir,"woohoo.wav"));
						System.Threading.Thread.Sleep(1500);
						__player1_increasemoney("200");
						handled=true;
					}
					else if  (((string)cardNumber=="8")) {
						__player1_increasemoney("25");
						handled=true;
					}
					else if  (((string)cardNumber=="9")) {
						Other.Sound(Path.Combine(b4pdir,"police.wav"));
						// Square 10 with column 17 set to "1" is the same pair the Chance jail
						// card writes; no pass-Go payment is made.
						var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),16]="10";
						var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),17]="1";
						handled=true;
					}
					else if  (((string)cardNumber=="10")) {
						String money10=var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),14];
						balance10=money10;
						// When the balance is below the charge, __cards_outofmoney gets the amount
						// first. For example, 80 against 100 calls it with "100".
						if  (((money10==null)? 0 : double.Parse(((balance10=="")? "0" : balance10),cul))<100) {
							__cards_outofmoney("100");
						}
						// Busy-waits while var__board_stop is "1", pumping messages with
						// Application.DoEvents so other handlers can run and clear the flag before
						// payment.
						while  (LCompareEqual(var__board_stop,"1")) {
							Application.DoEvents();
						}
						__player1_decreasemoney("100");
						Other.Sound(Path.Combine(b4pdir,"baby.wav"));
						// The paid amount is also added to var__board_center, which is parsed with
						// an empty value as 0: 0 becomes 100 here.
						var__board_center=(((var__board_center=="")? 0 : double.Parse(var__board_center,cul))+100).ToString(cul);
						handled=true;
					}
					else if  (((string)cardNumber=="11")) {
						__player1_increasemoney("20");
						handled=true;
					}
					else if  (((string)cardNumber=="12")) {
						String money12=var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),14];
						balance12=money12;
						if  (((money12==null)? 0 : double.Parse(((balance12=="")? "0" : balance12),cul))<150) {
							__cards_outofmoney("150");
						}
						while  (LCompareEqual(var__board_stop,"1")) {
							Application.DoEvents();
						}
						Other.Sound(Path.Combine(b4pdir,"school.wav"));
						System.Threading.Thread.Sleep(1500);
						__player1_decreasemoney("150");
						var__board_center=(((var__board_center=="")? 0 : double.Parse(var__board_center,cul))+150).ToString(cul);
						handled=true;
					}
					else if  (((string)cardNumber=="13")) {
						__player1_increasemoney("100");
						handled=true;
					}
					else if  (((string)cardNumber=="14")) {
						__player1_increasemoney("100");
						handled=true;
					}
					else if  (((string)cardNumber=="15")) {
						__cards_getout();
						handled=true;
					}
					else if  (((string)cardNumber=="16")) {
						String money16=var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),14];
						balance16=money16;
						if  (((money16==null)? 0 : double.Parse(((balance16=="")? "0" : balance16),cul))<50) {
							__cards_outofmoney("50");
						}
						while  (LCompareEqual(var__board_stop,"1")) {
							Application.DoEvents();
						}
						Other.Sound(Path.Combine(b4pdir,"sneezing.wav"));
						System.Threading.Thread.Sleep(1500);
						__player1_decreasemoney("50");
						var__board_center=(((var__board_center=="")? 0 : double.Parse(var__board_center,cul))+50).ToString(cul);
						handled=true;
					}
					// Ends the loop after the first pass unless the popped number was "".
					if (handled || ((string)cardNumber!="")) {
						break;
					}
					// The "0" keeps the second pass from looping again, because "0" is not "".
					cardNumber="0";
				}
				if  ((__cards_cheststack.Peek() as string)=="0") {
					__cards_shufflestack2();
				}
				result="";
			}
			catch(Exception ex) {
				ShowError(ex,"_cards_pickcommunitycard");
				result="";
			}
			return result;
		}
		/// <summary>
		/// Shows the top Chance card, pops it and applies its effect for numbers "1" to "15", using
		/// the same display, pop and loop pattern as the chest picker.
		/// </summary>
		private string __cards_pickchancecard() {
			string cardText="";
			string share="";
			string playerIndex="";
			string otherName="";
			string currentName="";
			string otherMoney="";
			string balance5="";
			string location="";
			string balance14="";
			bool handled=false;
			string cardNumber=null;
			double lastPlayer,counter;
			string result=null;
			try {
				// Reads the text from column 0 of the row whose number is on top of the chance
				// stack.
				String text=var__cards_chance[(int)(double.Parse(((string)__cards_chancestack.Peek()))),0];
				cardText=text;
				((int)MessageBox.Show(((text==null)? "" : cardText),"Chance",MessageBoxButtons.OK,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)).ToString(cul);
				handled=false;
				cardNumber=(string)(__cards_chancestack.Pop());
				while (true) {
					if  (((string)cardNumber=="1")) {
						// Moves the player back three squares through
						// __player1_decreaselocationcycle, then settles the square with
						// __board_propertycheck.
						__player1_decreaselocationcycle("3");
						__board_propertycheck();
						handled=true;
					}
					else if  (((string)cardNumber=="2")) {
						__cards_generalrepairs();
						System.Threading.Thread.Sleep(2000);
						handled=true;
					}
					else if  (((string)cardNumber=="3")) {
						__cards_getout();
						handled=true;
					}
					else if  (((string)cardNumber=="4")) {
						__cards_findrail();
						Other.Sound(Path.Combine(b4pdir,"train.wav"));
						System.Threading.Thread.Sleep(2000);
						handled=true;
					}
					else if  (((string)cardNumber=="5")) {
						// The player owes 50 for each other player: with 4 players the share is
						// (4-1)*50 = 150.
						share=(((((var__player1_numberofplayers=="")? 0 : double.Parse(var__player1_numberofplayers,cul))-1)*50)).ToString(cul);
						playerIndex="0";
						lastPlayer=(((var__player1_numberofplayers=="")? 0 : double.Parse(var__player1_numberofplayers,cul))-1);
						counter=((playerIndex=="")? 0 : double.Parse(playerIndex,cul));
						while (counter<=lastPlayer) {
							String otherPlayer;
							// A null name in the table is treated as "".
							if  ((otherName=var__player1_player[(int)((playerIndex=="")? 0 : double.Parse(playerIndex,cul)),0])!=null) {
								otherPlayer=otherName;
							}
							else {
								otherPlayer="";
							}
							String current=var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),0];
							currentName=current;
							// Players are matched by name in column 0, so every row whose name
							// equals the current player's, including the player's own, receives
							// nothing.
							if  (!CompareEqual(otherPlayer,((current==null)? "" : currentName))) {
								String otherBalance=var__player1_player[(int)((playerIndex=="")? 0 : double.Parse(playerIndex,cul)),14];
								otherMoney=otherBalance;
								var__player1_player[(int)((playerIndex=="")? 0 : double.Parse(playerIndex,cul)),14]=((((otherBalance==null)? 0 : double.Parse(((otherMoney=="")? "0" : otherMoney),cul))+50)).ToString(cul);
							}
							double next;
							counter=(next=counter+1);
							playerIndex=next.ToString(cul);
						}
						double owed=((share=="")? 0 : double.Parse(share,cul));
						String money5=var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),14];
						balance5=money5;
						// The out-of-money check uses the share computed from the player count,
						// not the number of rows actually credited.
						if  (owed>((money5==null)? 0 : double.Parse(((balance5=="")? "0" : balance5),cul))) {
							__cards_outofmoney(share);
						}
						// Same wait on var__board_stop as the other charges before the share is
						// taken.
						while  (LCompareEqual(var__board_stop,"1")) {
							Application.DoEvents();
						}
						__player1_decreasemoney(share);
						handled=true;
					}
					else if  (((string)cardNumber=="6")) {
						Other.Sound(Path.Combine(b4pdir,"taxi.wav"));
						System.Threading.Thread.Sleep(2000);
						location=__player1_getlocation();
						// Moving to square 11 from beyond it pays Go first; from 11 or below the
						// player just moves there.
						if  (((location=="")? 0 : double.Parse(location,cul))>11) {
							__board_passgo();
						}
						// The square is written directly, then __board_propertycheck handles
						// whatever lies on it.
						var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),16]="11";
						__board_propertycheck();
						handled=true;
					}
					else if  (((string)cardNumber=="7")) {
						var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),16]="0";
						__board_passgo();
						handled=true;
					}
					else if  (((string)cardNumber=="8")) {
						Other.Sound(Path.Combine(b4pdir,"taxi.wav"));
						System.Threading.Thread.Sleep(1500);
						// Square 24 is set without any pass-Go check, so a player past 24 is not
						// paid.
						var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),16]="24";
						__board_propertycheck();
						handled=true;
					}
					else if  (((string)cardNumber=="9")) {
						var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),16]="10";
						var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),17]="1";
						handled=true;
					}
					else if  (((string)cardNumber=="10")) {
						Other.Sound(Path.Combine(b4pdir,"taxi.wav"));
						System.Threading.Thread.Sleep(1500);
						// Square 39 is always ahead of or equal to the current square, so no
						// pass-Go check is needed.
						var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),16]="39";
						__board_propertycheck();
						handled=true;
					}
					else if  (((string)cardNumber=="11")) {
						Other.Sound(Path.Combine(b4pdir,"train.wav"));
						System.Threading.Thread.Sleep(2000);
						// Unlike card 6, an empty location is not treated as 0 here; double.Parse
						// throws and the catch reports it.
						if  (double.Parse(__player1_getlocation(),cul)>5) {
							__board_passgo();
						}
						var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),16]="5";
						__board_propertycheck();
						handled=true;
					}
					else if  (((string)cardNumber=="12")) {
						__cards_gotoutility();
						handled=true;
					}
					else if  (((string)cardNumber=="13")) {
						__player1_increasemoney("150");
						handled=true;
					}
					else if  (((string)cardNumber=="14")) {
						String money14=var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),14];
						balance14=money14;
						if  (((money14==null)? 0 : double.Parse(((balance14=="")? "0" : balance14),cul))<15) {
							__cards_outofmoney("15");
						}
						while  (LCompareEqual(var__board_stop,"1")) {
							Application.DoEvents();
						}
						__player1_decreasemoney("15");
						var__board_center=(((var__board_center=="")? 0 : double.Parse(var__board_center,cul))+15).ToString(cul);
						handled=true;
					}
					else if  (((string)cardNumber=="15")) {
						Other.Sound(Path.Combine(b4pdir,"adding.wav"));
						System.Threading.Thread.Sleep(1500);
						__player1_increasemoney("50");
						handled=true;
					}
					// Same exit rule as the chest picker; the effect runs once per draw.
					if (handled || ((string)cardNumber!="")) {
						break;
					}
					cardNumber="0";
				}
				// The "0" pushed at load marks the bottom of the chance deck; the deck is
				// reshuffled once that entry is on top.
				if  ((__cards_chancestack.Peek() as string)=="0") {
					__cards_shufflestack1();
				}
				result="";
			}
			catch(Exception ex) {
				ShowError(ex,"_cards_pickchancecard");
				result="";
			}
			return result;
		}
		private string __cards_chancestackshuffle() {
			try {
				return "";
			}
			catch(Exception ex) {
				ShowError(ex,"_cards_chancestackshuffle");
				return "";
			}
		}
		/// <summary>
		/// Charges the current player 25 per house and 100 per hotel across squares 0 to 39 of
		/// var__main_properties.
		/// </summary>
		private string __cards_generalrepairs() {
			string owner="";
			string ownerName="";
			string houses="";
			string hotels="";
			string index="";
			string propertyOwner="";
			string hotelLevel="";
			string houseLevel="";
			string houseCount="";
			string total="";
			string balance="";
			string result=null;
			try {
				String current=var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),0];
				ownerName=current;
				owner=((current==null)? "" : ownerName);
				houses="0";
				hotels="0";
				index="0";
				// The index is kept as text and parsed on every test and step, running 0 to 39
				// inclusive.
				for ( ; !(((index=="")? 0 : double.Parse(index,cul))>39); index=(((index=="")? 0 : double.Parse(index,cul))+1).ToString(cul)) {
					String holder=var__main_properties[(int)((index=="")? 0 : double.Parse(index,cul)),1];
					propertyOwner=holder;
					if  (CompareEqual(((holder==null)? "" : propertyOwner),owner)) {
						String buildings=var__main_properties[(int)((index=="")? 0 : double.Parse(index,cul)),11];
						hotelLevel=buildings;
						// Column 11 is the building level for squares whose column-1 owner matches
						// the current player's name; level "5" counts as one hotel.
						if  (LCompareEqual(((buildings==null)? "" : hotelLevel),"5")) {
							hotels=(((hotels=="")? 0 : double.Parse(hotels,cul))+1).ToString(cul);
						}
						String buildingsCheck=var__main_properties[(int)((index=="")? 0 : double.Parse(index,cul)),11];
						houseLevel=buildingsCheck;
						// Levels below 5 add their value to the house count. A level above 5
						// counts as neither.
						if  (((buildingsCheck==null)? 0 : double.Parse(((houseLevel=="")? "0" : houseLevel),cul))<5) {
							double sum=((houses=="")? 0 : double.Parse(houses,cul));
							String buildingsAdd=var__main_properties[(int)((index=="")? 0 : double.Parse(index,cul)),11];
							houseCount=buildingsAdd;
							houses=(sum+((buildingsAdd==null)? 0 : double.Parse(((houseCount=="")? "0" : houseCount),cul))).ToString(cul);
						}
					}
				}
				// Three houses and one hotel give 3*25 + 1*100 = 175.
				total=(((((houses=="")? 0 : double.Parse(houses,cul))*25)+((hotels=="")? 0 : double.Parse(hotels,cul))*100)).ToString(cul);
				// With nothing built, the method returns without a charge or the repairs sound.
				if  (LCompareEqual(total,"0")) {
					result="";
					return result;
				}
				double cost=((total=="")? 0 : double.Parse(total,cul));
				String money=var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),14];
				balance=money;
				if  (cost>((money==null)? 0 : double.Parse(((balance=="")? "0" : balance),cul))) {
					__cards_outofmoney(total);
				}
				// Waits for var__board_stop to leave "1" after a possible out-of-money call,
				// before deducting.
				while  (LCompareEqual(var__board_stop,"1")) {
					Application.DoEvents();
				}
				__player1_decreasemoney(total);
				// The repair total goes into var__board_center just as the fixed charges do.
				var__board_center=(((var__board_center=="")? 0 : double.Parse(var__board_center,cul))+((total=="")? 0 : double.Parse(total,cul))).ToString(cul);
				Other.Sound(Path.Combine(b4pdir,"repairs.wav"));
				result="";
			}
			catch(Exception ex) {
				ShowError(ex,"_cards_generalrepairs");
				result="";
			}
			return result;
		}
		/// <summary>
		/// Advances the current player to the next square among 5, 15, 25 and 35, paying Go if the
		/// walk wraps.
		/// </summary>
		private string __cards_findrail() {
			String passedGo="";
			String location="";
			String current="";
			String rail1="";
			String rail2="";
			String rail3="";
			String rail4="";
			string result=null;
			try {
				passedGo="0";
				String position=var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),16];
				current=position;
				location=((position==null)? "" : current);
				rail1="5";
				rail2="15";
				rail3="25";
				rail4="35";
				while (true) {
					// A player already on one of these squares stays there. A value that is not a
					// whole square number never matches and the walk does not end.
					if  (!(CompareEqual(location,rail1) || CompareEqual(location,rail2) || CompareEqual(location,rail3) || CompareEqual(location,rail4))) {
						location=(((location=="")? 0 : double.Parse(location,cul))+1).ToString(cul);
						// Square 40 wraps to 0 and sets passedGo. From 36 the walk goes 37, 38,
						// 39, 0 and up to 5, with one Go payment.
						if  (LCompareEqual(location,"40")) {
							location="0";
							passedGo="1";
						}
						continue;
					}
					break;
				}
				// var__board_fromcard is set before the move and __board_propertycheck, so the
				// landing check can see the move came from a card.
				var__board_fromcard="true";
				var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),16]=location;
				// The new square is stored before __board_passgo runs, which is the reverse of the
				// utility walk.
				if  (LCompareEqual(passedGo,"1")) {
					__board_passgo();
					passedGo="0";
				}
				__board_propertycheck();
				result="";
			}
			catch(Exception ex) {
				ShowError(ex,"_cards_findrail");
				result="";
			}
			return result;
		}
		/// <summary>
		/// Walks forward to square 12 or 28, wrapping 39 → 0; staying put if already on one.
		/// Wrapping past Go pays the $200 through __board_passgo, as the railroad card does.
		/// </summary>
		private string __cards_gotoutility() {
			String location="";
			String result=null;
			try {
				location=__player1_getlocation();
				while  (true) {
					if  (!(LCompareEqual(location,"12") || LCompareEqual(location,"28"))) {
						if  (LCompareEqual(location,"39")) {
							location="0";
							// __board_passgo is called during the walk, before the new square is
							// written to column 16.
							__board_passgo();
						}
						else {
							location=(((location=="")? 0 : double.Parse(location,cul))+1).ToString(cul);
						}
						continue;
					}
					break;
				}
				var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),16]=location;
				// var__utilities_fromcard is set before __board_propertycheck, so the utility
				// landing can see it came from a card.
				var__utilities_fromcard="true";
				__board_propertycheck();
				result="";
			}
			catch(Exception ex) {
				ShowError(ex,"_cards_gotoutility");
				result="";
			}
			return result;
		}
		/// <summary>
		/// Collects 50 from every player whose name differs from the current player's and pays the
		/// sum to the current player.
		/// </summary>
		private string __cards_opraopening() {
			String total="";
			String playerIndex="";
			String otherName="";
			String currentName="";
			String otherMoney="";
			double lastPlayer,counter;
			string result=null;
			try {
				total="0";
				playerIndex="0";
				// Rows 0 to numberofplayers-1 are visited; with an empty count the bound is -1 and
				// no row is visited.
				lastPlayer=(((var__player1_numberofplayers=="")? 0 : double.Parse(var__player1_numberofplayers,cul))-1);
				counter=((playerIndex=="")? 0 : double.Parse(playerIndex,cul));
				while (counter<=lastPlayer) {
					String otherPlayer;
					if  ((otherName=var__player1_player[(int)((playerIndex=="")? 0 : double.Parse(playerIndex,cul)),0])!=null) {
						otherPlayer=otherName;
					}
					else {
						otherPlayer="";
					}
					String current=var__player1_player[(int)((var__player1_playnum=="")? 0 : double.Parse(var__player1_playnum,cul)),0];
					currentName=current;
					// Name matching means the current player's row, and any row with the same
					// name, is neither charged nor counted.
					if  (!CompareEqual(otherPlayer,((current==null)? "" : currentName))) {
						String otherBalance=var__player1_player[(int)((playerIndex=="")? 0 : double.Parse(playerIndex,cul)),14];
						otherMoney=otherBalance;
						// Each other balance is lowered by 50 with no funds check or out-of-money
						// call, so 30 becomes -20.
						var__player1_player[(int)((playerIndex=="")? 0 : double.Parse(playerIndex,cul)),14]=((((otherBalance==null)? 0 : double.Parse(((otherMoney=="")? "0" : otherMoney),cul))-50)).ToString(cul);
						total=(((total=="")? 0 : double.Parse(total,cul))+50).ToString(cul);
					}
					double next;
					counter=(next=counter+1);
					playerIndex=next.ToString(cul);
				}
				// With three players the total is 100, credited through __player1_increasemoney;
				// with one player it is "0".
				__player1_increasemoney(total);
				result="";
			}
			catch(Exception ex) {
				ShowError(ex,"_cards_opraopening");
				result="";
			}
			return result;
		}
	}
}

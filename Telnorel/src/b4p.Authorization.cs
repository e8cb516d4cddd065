/*
 * Checks and records a per-device authorization for the app. At startup checkforfile does one of
 * two things: it re-validates the code stored in authorization.bgw through checkauthorization, or,
 * in demo mode, it offers to run authorize, whose form takes a serial and then a code through two
 * presses of OK. Every validation runs setuparrays first so the paired numbers and alpha lists
 * exist. Then splitauthorization cuts the code into two-character pieces, decode maps each piece
 * to a character, getcode strips the two application characters, and unscramble checks the serial
 * against what remains. Outcomes travel through shared string flags: authentication becomes "1" on
 * success, and var__main_af is "1" while authorization is pending or has failed, "0" after
 * success.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Bitwise;
using HTTP;
using System.Windows.Forms;
using System.IO;
using Telnorel.EnhancedControls; namespace Telnorel {
public partial class b4p
{
        /// <summary>
        /// Fills the two parallel lists so that entry k of alpha is the two-character piece for
        /// entry k of numbers. Positions 0 to 9 of numbers hold the digit strings and positions 10
        /// to 35 hold the letters a to z. Entries are appended without clearing, so every call
        /// grows both lists by 36. IndexOf lookups still land on the first copy, so the pairing
        /// seen by decode does not change.
        /// </summary>
        string __authorization_setuparrays()
        {
            string funcResult = "";
            string iStr;
            double tDbl, Dbl_t;
            bool changedOne;
            string act;

            try
            {
                // iStr is the loop counter as text and starts at "0"; the constant tests against
                // "" are always false, so both start values are zero.
                iStr = ("0" == "") ? "0" : 0d.ToString();
                Dbl_t = 35;
                tDbl = ("0" == "") ? 0d : Double.Parse("0");
                // Runs for counter values 0 through 35 inclusive, 36 passes in all.
                while (tDbl <= Dbl_t)
                {
                    changedOne = false;
                    act = iStr;
                    // Runs once per counter value: act is never empty and every value from 0 to 35
                    // matches one branch, so the break below is always taken.
                    while (true)
                    {
                        if (act == "1")
                        {
                            // For 0 to 9 the counter text itself is stored, so numbers holds "0"
                            // to "9" at the positions that match their own value.
                            this.__authorization_numbers.Add(iStr);
                            this.__authorization_alpha.Add("a9");
                            changedOne = true;
                        }
                        else if (act == "2")
                        {
                            this.__authorization_numbers.Add(iStr);
                            this.__authorization_alpha.Add("b2");
                            changedOne = true;
                        }
                        else if (act == "3")
                        {
                            this.__authorization_numbers.Add(iStr);
                            this.__authorization_alpha.Add("f7");
                            changedOne = true;
                        }
                        else if (act == "4")
                        {
                            this.__authorization_numbers.Add(iStr);
                            this.__authorization_alpha.Add("i4");
                            changedOne = true;
                        }
                        else if (act == "5")
                        {
                            this.__authorization_numbers.Add(iStr);
                            this.__authorization_alpha.Add("j3");
                            changedOne = true;
                        }
                        else if (act == "6")
                        {
                            this.__authorization_numbers.Add(iStr);
                            this.__authorization_alpha.Add("k6");
                            changedOne = true;
                        }
                        else if (act == "7")
                        {
                            this.__authorization_numbers.Add(iStr);
                            this.__authorization_alpha.Add("l1");
                            changedOne = true;
                        }
                        else if (act == "8")
                        {
                            this.__authorization_numbers.Add(iStr);
                            this.__authorization_alpha.Add("n5");
                            changedOne = true;
                        }
                        else if (act == "9")
                        {
                            this.__authorization_numbers.Add(iStr);
                            this.__authorization_alpha.Add("s5");
                            changedOne = true;
                        }
                        else if (act == "0")
                        {
                            this.__authorization_numbers.Add(iStr);
                            this.__authorization_alpha.Add("f8");
                            changedOne = true;
                        }
                        else if (act == "10")
                        {
                            // From 10 on the stored value is a letter rather than the counter
                            // text, giving a to z at positions 10 to 35.
                            this.__authorization_numbers.Add("a");
                            this.__authorization_alpha.Add("g2");
                            changedOne = true;
                        }
                        else if (act == "11")
                        {
                            this.__authorization_numbers.Add("b");
                            this.__authorization_alpha.Add("m0");
                            changedOne = true;
                        }
                        else if (act == "12")
                        {
                            this.__authorization_numbers.Add("c");
                            this.__authorization_alpha.Add("p1");
                            changedOne = true;
                        }
                        else if (act == "13")
                        {
                            this.__authorization_numbers.Add("d");
                            this.__authorization_alpha.Add("y2");
                            changedOne = true;
                        }
                        else if (act == "14")
                        {
                            this.__authorization_numbers.Add("e");
                            this.__authorization_alpha.Add("o9");
                            changedOne = true;
                        }
                        else if (act == "15")
                        {
                            this.__authorization_numbers.Add("f");
                            this.__authorization_alpha.Add("a1");
                            changedOne = true;
                        }
                        else if (act == "16")
                        {
                            this.__authorization_numbers.Add("g");
                            this.__authorization_alpha.Add("w3");
                            changedOne = true;
                        }
                        else if (act == "17")
                        {
                            this.__authorization_numbers.Add("h");
                            this.__authorization_alpha.Add("x4");
                            changedOne = true;
                        }
                        else if (act == "18")
                        {
                            this.__authorization_numbers.Add("i");
                            this.__authorization_alpha.Add("t7");
                            changedOne = true;
                        }
                        else if (act == "19")
                        {
                            this.__authorization_numbers.Add("j");
                            this.__authorization_alpha.Add("e9");
                            changedOne = true;
                        }
                        else if (act == "20")
                        {
                            this.__authorization_numbers.Add("k");
                            this.__authorization_alpha.Add("r8");
                            changedOne = true;
                        }
                        else if (act == "21")
                        {
                            this.__authorization_numbers.Add("l");
                            this.__authorization_alpha.Add("v4");
                            changedOne = true;
                        }
                        else if (act == "22")
                        {
                            this.__authorization_numbers.Add("m");
                            this.__authorization_alpha.Add("z2");
                            changedOne = true;
                        }
                        else if (act == "23")
                        {
                            this.__authorization_numbers.Add("n");
                            this.__authorization_alpha.Add("h9");
                            changedOne = true;
                        }
                        else if (act == "24")
                        {
                            this.__authorization_numbers.Add("o");
                            this.__authorization_alpha.Add("u1");
                            changedOne = true;
                        }
                        else if (act == "25")
                        {
                            this.__authorization_numbers.Add("p");
                            this.__authorization_alpha.Add("a2");
                            changedOne = true;
                        }
                        else if (act == "26")
                        {
                            this.__authorization_numbers.Add("q");
                            this.__authorization_alpha.Add("w7");
                            changedOne = true;
                        }
                        else if (act == "27")
                        {
                            this.__authorization_numbers.Add("r");
                            this.__authorization_alpha.Add("b9");
                            changedOne = true;
                        }
                        else if (act == "28")
                        {
                            this.__authorization_numbers.Add("s");
                            this.__authorization_alpha.Add("s1");
                            changedOne = true;
                        }
                        else if (act == "29")
                        {
                            this.__authorization_numbers.Add("t");
                            this.__authorization_alpha.Add("i0");
                            changedOne = true;
                        }
                        else if (act == "30")
                        {
                            this.__authorization_numbers.Add("u");
                            this.__authorization_alpha.Add("u1");
                            changedOne = true;
                        }
                        else if (act == "31")
                        {
                            this.__authorization_numbers.Add("v");
                            this.__authorization_alpha.Add("d2");
                            changedOne = true;
                        }
                        else if (act == "32")
                        {
                            this.__authorization_numbers.Add("w");
                            this.__authorization_alpha.Add("f1");
                            changedOne = true;
                        }
                        else if (act == "33")
                        {
                            this.__authorization_numbers.Add("x");
                            this.__authorization_alpha.Add("y0");
                            changedOne = true;
                        }
                        else if (act == "34")
                        {
                            this.__authorization_numbers.Add("y");
                            this.__authorization_alpha.Add("x5");
                            changedOne = true;
                        }
                        else if (act == "35")
                        {
                            this.__authorization_numbers.Add("z");
                            this.__authorization_alpha.Add("p3");
                            changedOne = true;
                        }
                        if (changedOne || act != "")
                        {
                            break;
                        }
                        act = "0";
                    }
                    // The whole-number double formats as plain digits, so the next pass compares
                    // act with "1", "2" and so on.
                    iStr = (tDbl = tDbl + 1).ToString(cul);
                }
                funcResult = "";
            }
            catch (Exception e) {
                // Errors are reported through ShowError and the method still returns an empty
                // string, so callers cannot tell success from failure by the result.
                ShowError(e, "_authorization_setuparrays");
                funcResult = "";}
            finally
            {
            }

            return funcResult;
        }

        /// <summary>
        /// Cuts the authorization number into the two-character pieces that alpha holds and
        /// decodes them. A number that does not cut into known pieces leaves authentication as it
        /// was.
        /// </summary>
        string __authorization_splitauthorization()
        {
            string i = "";
            double Dbl_t, tDbl;

            try
            {
                // Starts from an empty list so pieces from an earlier call never carry over.
                __authorization_auth.Clear();
                // Pieces are two characters long, so an odd length cannot be cut evenly. For
                // example, the "@eof@" text stored for an empty file has five characters and stops
                // here, leaving authentication unchanged.
                if (var__authorization_authnumber.Length % 2 != 0)
                {
                    return "";
                }
                i = "0";
                // Offsets run 0, 2, 4 up to Length - 2, so a six-character number yields pieces at
                // 0, 2 and 4. An empty number gives an upper bound of -2, the loop does not run,
                // and the count check below returns.
                Dbl_t = var__authorization_authnumber.Length - 2;
                tDbl = 0;
                while (tDbl <= Dbl_t)
                {
                    // A piece that is not in alpha makes the whole number invalid, so the partial
                    // list is cleared and decode is never reached.
                    if (__authorization_alpha.IndexOf(var__authorization_authnumber.Substring((int)((i == "") ? 0d : Double.Parse(i, cul)), 2)) == -1)
                    {
                        __authorization_auth.Clear();
                        return "";
                    }
                    __authorization_auth.Add(var__authorization_authnumber.Substring((int)((i == "") ? 0d : Double.Parse(i, cul)), 2));
                    i = (tDbl = tDbl + 2).ToString(cul);
                }
                if (__authorization_auth.Count == 0)
                {
                    return "";
                }
                // Every piece is known to be in alpha at this point, which decode relies on when
                // it looks up positions.
                __authorization_decode();
                return "";
            }
            catch (Exception e) {
                ShowError(e, "_authorization_splitauthorization");
                return "";}
        }

        /// <summary>
        /// Replaces each two-character piece in auth, in place, with the numbers entry at the
        /// position the piece has in alpha, then hands the decoded list to unscramble. It assumes
        /// splitauthorization already checked every piece; a missing piece would give position -1
        /// and throw on the numbers lookup.
        /// </summary>
        string __authorization_decode()
        {
            string funcResult = "";
            string i = "";
            string aux;
            double Dbl_t, tDbl;

            try
            {
                i = "0";
                Dbl_t = (__authorization_auth.Count - 1);
                tDbl = ("0" == "") ? 0 : Double.Parse("0");
                while (tDbl <= Dbl_t)
                {
                    // aux is the piece's position in alpha as text; because setuparrays keeps the
                    // lists in step, the same position in numbers holds its decoded character.
                    aux = __authorization_alpha.IndexOf(__authorization_auth[(int)((i == "") ? 0d : Double.Parse(i, cul))].ToString()).ToString(cul);
                    __authorization_auth[(int)((i == "") ? 0d : Double.Parse(i, cul))] = __authorization_numbers[(int)((aux == "") ? 0d : Double.Parse(aux, cul))].ToString();
                    i = (tDbl = tDbl + 1).ToString(cul);
                }
                // Runs only after the whole list is decoded, since getcode and unscramble search
                // auth for single characters.
                __authorization_unscramble();
                funcResult = "";
            }
            catch (Exception e) {
                ShowError(e, "_authorization_decode");
                funcResult = "";}
            finally
            {
            }

            return funcResult;
        }

        /// <summary>
        /// Checks the decoded code against the device serial. getcode runs first and takes the two
        /// application characters out of auth. Each character of serialnum must then be found among
        /// the remaining entries and consumes one of them, so a repeated serial character needs as
        /// many matching entries. Entries left over after the loop are not checked.
        /// </summary>
        string __authorization_unscramble()
        {
            string funcResult = "";
            string i = "";
            string j;
            double Dbl_t, tDbl;

            try
            {
                __authorization_getcode();
                i = "0";
                Dbl_t = var__authorization_serialnum.Length - 1;
                tDbl = ("0" == "") ? 0 : Double.Parse("0");
                while (tDbl <= Dbl_t)
                {
                    j = (var__authorization_serialnum[(int)((i == "") ? 0d : Double.Parse(i, cul))]).ToString(cul);
                    // Characters are compared as one-character strings. For a serial "a1a", the
                    // list must hold "a" twice and "1" once, and each match is removed in the else
                    // branch before the next character is tried.
                    if (__authorization_auth.IndexOf(((object)(j))).ToString(cul) == (-1).ToString(cul))
                    {
                        // On the first unmatched character, the stored file is deleted,
                        // var__main_af is set to "1", the form is closed and startup resumes.
                        // authentication keeps whatever value it had before.
                        MessageBox.Show("This Authorization number is the incorrect number for this device.", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
                        File.Delete(Path.Combine(b4pdir, "authorization.bgw"));

                        var__main_af = "1";
                        __authorization_form1.close();
                        __main_continueappstart();
                        return funcResult;
                    }
                    else
                    {
                        __authorization_auth.Remove(j);
                    }

                    i = (tDbl = tDbl + 1).ToString(cul);
                }
                // Reached only when every serial character matched; this is the only assignment of
                // "1" to authentication in these methods.
                var__main_af = "0";
                var__authorization_authentication = "1";
                funcResult = "";
            }
            catch (Exception e) {
                ShowError(e, "_authorization_unscramble");
                funcResult = "";}
            finally
            {
            }

            return funcResult;
        }

        /// <summary>
        /// Startup entry for authorization. Without authorization.bgw the app is in demo mode and
        /// the user may start authorize. With the file present, the stored code is checked and
        /// startup resumes whatever the outcome.
        /// </summary>
        string __authorization_checkforfile()
        {
            string funcResult = "";

            try
            {
                // The negated File.Exists result is turned into text and compared with "true", so
                // this branch runs when the file is missing.
                if (((!File.Exists(Path.Combine(b4pdir, "authorization.bgw"))).ToString(cul)).ToLower(cul).ToLower(cul) == "true")
                {
                    // The dialog result is kept as its integer text; DialogResult.Yes has the
                    // value 6, so "6" means the user chose Yes.
                    funcResult = ((int)MessageBox.Show("You are playing the Demonstration version of Blind Raldenex Monopoly. Would you like to authorize now?",
                        "Authorization", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                    if (LCompareEqual(funcResult, "6"))
                    {
                        // setuparrays must fill the lookup lists before ok_click can split and
                        // decode the typed code.
                        __authorization_setuparrays();
                        __authorization_authorize();
                    }
                    else
                    {
                        // Declining keeps demo mode and goes straight on with startup.
                        __main_continueappstart();
                    }
                }
                else
                {
                    __authorization_checkauthorization();
                    __authorization_form1.close();
                    __main_continueappstart();
                }
                funcResult = "";
            }
            catch (Exception e) {
                ShowError(e, "_authorization_checkforfile");
                funcResult = "";}
            finally
            {
            }

            return funcResult;
        }

        /// <summary>
        /// Re-validates the saved code: the serial comes from the registry and the code from the
        /// first line of authorization.bgw, then the split, decode and unscramble chain runs. If
        /// authentication is not "1" afterwards, the file is deleted and the user is told the game
        /// continues in demo mode.
        /// </summary>
        string __authorization_checkauthorization()
        {
            string funcResult = "";
            string auxs; 

            try
            {
                var__authorization_serialnum = __authorization_readserialfromregistry();
                // Marks the serial as already stored, so writetoregistry skips its write while
                // this value stands.
                var__authorization_serialfromreg = "true";
                // The reader is kept in htStreams under the same key writeauthorizationtofile
                // uses, so it is closed and removed right after the single ReadLine; adding a key
                // that is still present would throw.
                htStreams.Add ("_authorization_authorize1", new CStreamReader(Path.Combine(b4pdir, "authorization.bgw"), Encoding.UTF8));
                {
                    string x = ((System.IO.StreamReader)(this.htStreams["_authorization_authorize1"])).ReadLine() ;
                    auxs = x;
                    // A file with no lines reads as null and becomes "@eof@", whose odd length
                    // makes splitauthorization reject it.
                    var__authorization_authnumber = x == null ? "@eof@" : auxs;
                }
                if(htStreams.Contains ("_authorization_authorize1"))
                {
                    ((IStream)this.htStreams["_authorization_authorize1"]).Close();
                    this.htStreams.Remove ("_authorization_authorize1");
                    System.GC.Collect();
                }

                // Called again here because the lists must be filled before splitting; repeated
                // calls only append copies.
                __authorization_setuparrays();
                __authorization_splitauthorization();
                if (LCompareEqual(var__authorization_authentication, "1"))
                {
                    return "";
                }
                else
                {
                    MessageBox.Show("Your authorization for this application is corrupted. Please reauthorize your application" +
                    ". The game will continue in demo mode.", "", MessageBoxButtons.OK, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1).ToString(cul);
                    File.Delete(Path.Combine(b4pdir, "authorization.bgw"));
                    var__main_af = "1";
                    __authorization_form1.close();
                    return "";
                }
            }
            catch (Exception e) {
                ShowError(e, "_authorization_checkauthorization");
                funcResult = "";}
            finally
            {
            }
            return funcResult;
        }

        /// <summary>
        /// Shows the authorization form. On the first run (counter "0") it creates a Hardware
        /// object, writes its clipboard data to about.txt, and reads back the fifth line. It puts
        /// that line's fourth space-separated field into the text box and then presses OK through
        /// code, so that text becomes the serial and the form asks for the code. Later runs only
        /// show the prompt.
        /// </summary>
        string __authorization_authorize()
        {
            string funcResult = "";
            double Dbl_t, tDbl;
            string aux,auxs,lastLine = "";

            try
            {
                __authorization_form1.Enabled = Boolean.Parse(("true").ToLower(cul));
                __authorization_form1.show();
                __authorization_form1.Focus();
                if (LCompareEqual(var__authorization_counter, "0"))
                {
                    // The old Hardware object is taken out of the name map htShemotAzamim before a
                    // new one replaces it in htControls, so the map keeps no name for the
                    // discarded object.
                    if (htControls["__authorization_hw"] != null)
                        CEnhancedObject.htShemotAzamim.Remove ((this.htControls["__authorization_hw"]));
                    this.__authorization_hw = (new Hardware());
                    this.htControls["__authorization_hw"] = this.__authorization_hw;
                    CEnhancedObject.htShemotAzamim[this.__authorization_hw] = "__authorization_hw";

                    // The file is overwritten, since append is false, and closed before it is read
                    // back, so the reader sees the complete data.
                    htStreams.Add ("_authorization_about1", new CStreamWriter(Path.Combine(b4pdir, "about.txt"), false, Encoding.UTF8));
                    ((System.IO.StreamWriter)(this.htStreams["_authorization_about1"])).WriteLine(__authorization_hw.GetClipboardData());
                    if(htStreams.Contains ("_authorization_about1"))
                    {
                        ((IStream)this.htStreams["_authorization_about1"]).Close();
                        this.htStreams.Remove ("_authorization_about1");
                        System.GC.Collect();
                    }

                    htStreams.Add ("_authorization_about", new CStreamReader(Path.Combine(b4pdir, "about.txt"), Encoding.UTF8));

                    aux = "0";
                    // Dbl_t is 4, so ReadLine runs five times and lastLine ends as the fifth line,
                    // or "@eof@" if the data has fewer lines.
                    Dbl_t = -1 + 5;
                    tDbl = ("0" == "") ? 0 : Double.Parse("0");
                    while (tDbl <= Dbl_t)
                    {
                        {
                            string x = ((System.IO.StreamReader)(this.htStreams["_authorization_about"])).ReadLine() ;
                            auxs = x;
                            lastLine = (x == null) ? "@eof@" : auxs;
                        }
                        aux = (tDbl = tDbl + 1).ToString(cul);
                    }

                    // Split works on single spaces, so consecutive spaces produce empty fields
                    // that shift the index. "@eof@" or a line with fewer than four fields makes
                    // index 3 throw; the catch reports it and skips the rest of this method,
                    // including the deletion of about.txt.
                    var__authorization_fileentry = lastLine.Split(" ".ToCharArray());
                    {
                        string x = var__authorization_fileentry[3] ;
                        auxs = x;
                        __authorization_numtext.Text = (x == null) ? "" : auxs;
                    }
                    if(htStreams.Contains ("_authorization_about"))
                    {
                        ((IStream)this.htStreams["_authorization_about"]).Close();
                        this.htStreams.Remove ("_authorization_about");
                        System.GC.Collect();
                    }

                    // With the counter still "0", ok_click stores this text as the serial and
                    // moves the form on to asking for the code.
                    __authorization_ok_click();
                }
                else
                {
                    __authorization_numtext.Text = ("Please enter your authorization number here. Press OK when you are done, or close this Window to cancel.");
                }
                // File.Delete does not throw when the file is absent, so this also runs on later
                // passes that never created about.txt.
                File.Delete (Path.Combine(b4pdir, "about.txt"));
                __authorization_numtext.Focus();
                // Set to "1" while authorization is pending; a later successful unscramble sets it
                // to "0".
                var__main_af = "1";
                funcResult = "";
            }
            catch (Exception e) {
                ShowError(e, "_authorization_authorize");
                funcResult = "";}
            finally
            {
            }

            return funcResult;
        }

        /// <summary>
        /// Sizes and places the text box and OK button the first time the form gains focus; issized
        /// then holds "1", so later focus events leave the layout alone.
        /// </summary>
        string __authorization_form1_gotfocus()
        {
            try
            {
                if (LCompareEqual(var__authorization_issized, "0"))
                {
                    __authorization_numtext.Height = 45;
                    __authorization_numtext.Left = 45;
                    __authorization_numtext.Top = 25;
                    __authorization_numtext.Width = 150;
                    __authorization_ok.Height = 30;
                    __authorization_ok.Width = 50;
                    __authorization_ok.Top = 80;
                    __authorization_ok.Left = 50;
                    var__authorization_issized = "1";
                }
                return "";
            }
            catch (Exception e) {
                ShowError(e, "_authorization_form1_gotfocus");
                return "";}
            finally
            {
            }
        }

        /// <summary>
        /// Saves an accepted code as the single line of authorization.bgw, which checkauthorization
        /// reads on the next start.
        /// </summary>
        string __authorization_writeauthorizationtofile(string var__authorization_a)
        {
            try
            {
                var__authorization_authnumber = var__authorization_a;
                __authorization_setuparrays();

                // When b4pdir is an absolute path, Path.Combine returns its rooted second
                // argument. The file is then written at b4pdir\authorization.bgw, the path the
                // reader and the File.Delete calls use.
                htStreams.Add ("_authorization_authorize1", new CStreamWriter(Path.Combine(b4pdir, b4pdir + "\\authorization.bgw"), false, Encoding.UTF8));
                ((System.IO.StreamWriter)(this.htStreams["_authorization_authorize1"])).WriteLine(var__authorization_authnumber);
                if(htStreams.Contains ("_authorization_authorize1"))
                {
                    ((IStream)this.htStreams["_authorization_authorize1"]).Close();
                    this.htStreams.Remove ("_authorization_authorize1");
                    System.GC.Collect();
                }
                return "";
            }
            catch (Exception e) {
                ShowError(e, "_authorization_writeauthorizationtofile");
                return "";}
            finally
            {
            }
        }
        /// <summary>
        /// Checks that the first two characters of var__main_appcode are among the decoded entries
        /// and, if so, removes them so unscramble compares the serial only against what remains. A
        /// missing character shows a message, deletes authorization.bgw and sets var__main_af to
        /// "1". An appcode shorter than two characters throws and is reported by ShowError.
        /// </summary>
        string __authorization_getcode()
        {
            string funcResult = "";
            string aux1, aux2;

            try
            {
                aux1 = (var__main_appcode[0]).ToString(cul);
                aux2 = (var__main_appcode[1]).ToString(cul);
                // funcResult carries each position as text before it is moved into aux1 and aux2;
                // -1 means the character was not found.
                funcResult = __authorization_auth.IndexOf(((object)(aux1))).ToString(cul);
                aux1 = funcResult;
                funcResult = __authorization_auth.IndexOf(((object)(aux2))).ToString(cul);
                aux2 = funcResult;
                if (LCompareEqual(aux1, (-1).ToString(cul)) || LCompareEqual(aux2, (-1).ToString(cul)))
                {
                    MessageBox.Show("This authorization code is not for this application.", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
                    File.Delete(Path.Combine(b4pdir, "authorization.bgw"));
                    var__main_af = "1";
                }
                else
                {
                    __authorization_auth.RemoveAt((int)((aux1 == "") ? 0d : Double.Parse(aux1, cul)));
                    __authorization_auth.RemoveAt((int)((aux2 == "") ? 0d : Double.Parse(aux2, cul)));
                }
                funcResult = "";
            }
            catch (Exception e) {
                ShowError(e, "_authorization_getcode");
                funcResult = "";}
            finally
            {
            }

            return funcResult;
        }

        /// <summary>
        /// Drives the form's two steps through var__authorization_counter. The first press stores
        /// the text box as the serial and asks for the code. The second press validates the typed
        /// code against that serial and, on success, saves it and resumes startup.
        /// </summary>
        string __authorization_ok_click()
        {
            string funcResult = "";

            try
            {
                // The code step is tested before the serial step because the serial step raises
                // the counter to "1"; in the other order a single press would run both.
                if (LCompareEqual(var__authorization_counter, "1"))
                {
                    var__authorization_authnumber = __authorization_numtext.Text;
                    // The serial goes to the registry before the code is checked, so it is stored
                    // whatever the outcome; writetoregistry skips this when serialfromreg is
                    // "true".
                    __authorization_writetoregistry(var__authorization_serialnum);
                    __authorization_splitauthorization();
                    if (LCompareEqual(var__authorization_authentication, "1"))
                    {
                        // Only a code that set authentication to "1" reaches the file.
                        __authorization_writeauthorizationtofile(__authorization_numtext.Text);
                        __main_continueappstart();
                    }
                    else
                    {
                        MessageBox.Show("You seem to be having problems. Please make sure you are entering the correct code. If the problem continues please contact Blind Raldenex for support", "Problem", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).ToString(cul);
                        __authorization_numtext.Text = ("Please enter a  valid authorization code");
                    }
                }

                if (LCompareEqual(var__authorization_counter, "0"))
                {
                    var__authorization_serialnum = __authorization_numtext.Text;
                    __authorization_numtext.Text = ("");
                    // Counter text "0" parses to 0, and adding 1 gives "1", so the next press
                    // takes the code branch.
                    var__authorization_counter = (((var__authorization_counter == "") ? 0d : Double.Parse(var__authorization_counter, cul)) + 1).ToString(cul);
                    __authorization_numtext.Text = ("Please enter your  authorization code");
                    __authorization_numtext.Focus();
                }

                funcResult = "";
            }
            catch (Exception e) {
                ShowError(e, "_authorization_ok_click");
                funcResult = "";}
            finally
            {
            }

            return funcResult;
        }

        /// <summary>
        /// Asks the registration server whether the code may be registered. It returns "true" only
        /// when the reply equals "yes" under LCompareEqual, and "false" otherwise. Any failure
        /// after the request starts is turned into "false" through the error flag rather than a
        /// dialog.
        /// </summary>
        string __authorization_servercanregister(string var__authorization_authcode)
        {
            string funcResult = "";
            int errorTrap = 0;

            try
            {
                // Re-entry after a caught failure: the saved funcResult is restored from localVars
                // and flag value 1 is cleared before returning "false", so the retry never repeats
                // the request.
                if (err_authorization_servercanregister > 0)
                {
                    funcResult = (string) localVars[0];
                    if (err_authorization_servercanregister == 1)
                    {
                        err_authorization_servercanregister = 0;
                        return "false";
                    }
                }

                // From here on a thrown exception takes the retry path in the catch instead of
                // going to ShowError.
                errorTrap = 1;
                string key = "__authorization_request";
                // Any earlier request object is removed from htShemotAzamim before the new one
                // takes its htControls slot; the response object below is handled the same way.
                if (htControls[key] != null)
                    CEnhancedObject.htShemotAzamim.Remove (htControls[key]);
                // The code is appended to the query string as given, with no encoding in this
                // method.
                htControls[key] = new WebRequest("http://www.registration.example/cgi-bin/register1.exu?serial=" + var__authorization_authcode + "&registering=yes");
                CEnhancedObject.htShemotAzamim [(WebRequest)htControls[key]] = key;
                CEnhancedObject.AddEventsForUnknownControls ((WebRequest)htControls[key], key);
                string key1 = "__authorization_response";
                if (htControls[key1] != null)
                    CEnhancedObject.htShemotAzamim.Remove (htControls[key1]);
                htControls[key1] = new WebResponse();
                CEnhancedObject.htShemotAzamim [(WebResponse)htControls[key1]] = key1;
                CEnhancedObject.AddEventsForUnknownControls ((WebResponse)htControls[key1], key1);
                ((WebResponse) htControls ["__authorization_response"]).Value =  ((WebRequest) htControls ["__authorization_request"]).GetResponse ();
                funcResult = ((WebResponse) htControls ["__authorization_response"]).GetString ();
                ((WebResponse) htControls ["__authorization_response"]).Close ();
                if (LCompareEqual(funcResult, "yes"))
                {
                    return "true";
                }

                return "false";
            }
            catch (Exception e) {
                if(errorTrap > 0) {
                    // Records the error and the failing step, then calls this method again, which
                    // returns "false" through the branch at the top.
                    lastError = e; err_authorization_servercanregister = errorTrap;
                    localVars = new object[]{funcResult};
                    return __authorization_servercanregister(var__authorization_authcode);
                }
                ShowError(e, "_authorization_servercanregister");
                return "";}
            finally
            {
            }
        }

        /// <summary>
        /// Stores the serial as the PMSNumber string under the software key, and skips the write
        /// when the serial was itself read from the registry. Returns "true" after writing, and an
        /// empty string when skipped or on error.
        /// </summary>
        string __authorization_writetoregistry(string var__authorization_serial)
        {
            try
            {
                // serialfromreg is set to "true" by checkauthorization; ToLower makes the test
                // ignore case.
                if (((var__authorization_serialfromreg.ToLower(cul))).ToString(cul).ToLower(cul) == "true")
                {
                    return "";
                }

                ((Registry.Registry) htControls ["__authorization_reg"]).CreateSubKey ("software", "BlindRaldeNex\\Monopoly");
                ((Registry.Registry) htControls ["__authorization_reg"]).SetStringValue ("software\\BlindRaldeNex\\Monopoly", "PMSNumber", var__authorization_serial);
                return "true";
            }
            catch (Exception e) {
                ShowError(e, "_authorization_writetoregistry");
                return "";}
            finally
            {
            }
        }

        /// <summary>
        /// Reads PMSNumber from the registry. A failure is recorded in lastError and turned into an
        /// empty string by calling again with the error flag set, so callers never see a dialog
        /// from this read.
        /// </summary>
        string __authorization_readserialfromregistry()
        {
            int errorTrap = 0;

            try
            {
                if (err_authorization_readserialfromregistry > 0)
                {
                    if (err_authorization_readserialfromregistry == 1)
                    {
                        err_authorization_readserialfromregistry = 0;
                        return "";
                    }
                }

                errorTrap = 1;
                return ((Registry.Registry) htControls ["__authorization_reg"]).GetString("software\\BlindRaldeNex\\Monopoly", "PMSNumber");
            }
            catch (Exception e) {
                if(errorTrap > 0) {
                    lastError = e; err_authorization_readserialfromregistry = errorTrap;
                    object[] tmpargs = new object[]{};
                    localVars = tmpargs; tmpargs = null;
                    return __authorization_readserialfromregistry();
                }
                ShowError(e, "_authorization_readserialfromregistry");
                return "";}
            finally
            {
            }
        }

        /// <summary>
        /// Builds a string of "%"-prefixed hex pieces, one per character, by passing each character
        /// to DecToHex. The loop starts at index 1, so the first character is left out. A
        /// three-character input gives two pieces, for positions 1 and 2, and an input of one
        /// character or none gives an empty string.
        /// </summary>
        string __authorization_sitetranslate(string var__authorization_a)
        {
            string funcResult = "";
            string i = "";
            double tDbl, Dbl_t;

            try
            {
                funcResult = "";
                i = "1";
                Dbl_t = (var__authorization_a.Length - 1);
                tDbl = ("1" == "") ? 0 : Double.Parse("1");
                while (tDbl <= Dbl_t)
                {
                    funcResult = funcResult + "%" + ((Bitwise.Bitwise) htControls ["__authorization_bit"]).DecToHex(((var__authorization_a[(int)((i == "") ? 0d : Double.Parse(i, cul))]).ToString(cul))[0]);
                    i = (tDbl = tDbl + 1).ToString(cul);
                }

                return funcResult;
            }
            catch (Exception e) {
                ShowError(e, "_authorization_sitetranslate");
                return "";}
            finally
            {
            }
        }




}
}

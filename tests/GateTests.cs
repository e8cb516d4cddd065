/*
 * Checks how the program lets a player in and how it ends. It covers the demo's roll limit, a
 * stored or typed authorization code that does not fit, and the win declared when only one player
 * is left. Each test builds and disposes its own Table or Game instead of sharing a fixture,
 * because every one of them either ends the game or depends on start-up state.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class GateTests {
    [Fact]
    public void TheTwentySixthDemoRollClosesTheProgram() {
        using (Table table = new TwoPlayers()) {
            // With 25 rolls already counted, the roll below is the twenty-sixth. It must show the
            // demo message and end the program.
            table.Game.Set("var__board_rolls", "25");
            table.Roll(1, 2);
            Assert.StartsWith("Your demonstration of the Sample Games version", table.Game.LastSeen);
            Assert.True(table.Game.Ended);
        }
    }

    [Fact]
    public void AStoredAuthorizationThatDoesNotFitIsReportedAndDeleted() {
        // The file is written next to the test assembly before the Game starts. The Game is given
        // a condition on the shown text, here a report containing "corrupted".
        string file = Path.Combine(Path.GetDirectoryName(typeof(GateTests).Assembly.Location), "authorization.bgw");
        File.WriteAllText(file, "zzq1\n");
        try {
            using (Game game = new Game(g => g.Seen.Exists(t => t.Contains("corrupted")))) {
                game.WaitFor(() => !File.Exists(file), "the file is deleted");
                Assert.Equal("0", game.Get<string>("var__authorization_authentication"));
            }
        } finally {
            // The file is deleted again in case the program left it in place.
            File.Delete(file);
        }
    }

    [Fact]
    public void TheAuthorizeFormTakesTheSerialFromTheAboutTextAndRefusesAMadeUpCode() {
        Thread clipboard = new Thread(() => Clipboard.SetText("Device\r\nModel\r\nSystem\r\nVersion\r\nSerial number is 4711\r\n"));
        // Clipboard calls need a single-threaded apartment, so the text is set on its own STA
        // thread, which is joined before the game starts.
        clipboard.SetApartmentState(ApartmentState.STA);
        clipboard.Start();
        clipboard.Join();
        // The serial comes from the "Serial number is" line of the clipboard text, which is why
        // "4711" is expected below.
        using (Game game = new Game(g => g.Get<string>("var__authorization_counter") == "1", DialogResult.Yes)) {
            Assert.Equal("4711", game.Get<string>("var__authorization_serialnum"));
            Assert.True(game.Get<Form>("__authorization_form1").Visible);
            game.Call(p => game.Get<TextBox>("__authorization_numtext").Text = "zz99");
            game.Sub("__authorization_ok_click");
            Assert.StartsWith("You seem to be having problems.", game.LastSeen);
            Assert.Equal("0", game.Get<string>("var__authorization_authentication"));
            Assert.Equal("Please enter a  valid authorization code", game.Get<TextBox>("__authorization_numtext").Text);
            // A refused code must not write authorization.bgw.
            Assert.False(File.Exists(Path.Combine(game.Program.b4pdir, "authorization.bgw")));
        }
    }

    [Fact]
    public void WhenTheLastPersonIsBankruptTheComputerWins() {
        using (Table table = new Table(true, "Ann")) {
            Assert.Equal("PC", table.Players[1, 0]);
            Assert.Equal("2", table.Game.Get<string>("var__player1_playing"));
            // Ann, in row 0, is left with no money and made bankrupt. That leaves only the
            // computer, which must be declared the winner.
            table.Turn(0, "3", "0");
            table.Game.Sub("__player1_bankrupt2");
            Assert.Contains("Congratulations PC you have won the game.", table.Game.Seen);
            Assert.True(table.Game.Ended);
        }
    }

    [Fact]
    public void ShortOfRentPlayersMortgageOrGoBankruptUntilOneIsLeft() {
        using (Table table = new Table(true, "Ann", "Bob", "Cy")) {
            Assert.Equal("PC", table.Players[3, 0]);
            Assert.Equal("4", table.Game.Get<string>("var__player1_playing"));
            table.Own(3, "Ann");
            table.Own(39, "Bob");
            // Boardwalk gets 2 houses and a rent of 600 in column 2, far beyond what Ann can
            // raise.
            table.Game.Call(p => { table.Squares[39, 11] = "2"; table.Squares[39, 2] = "600"; return 0; });

            // Ann mortgages what she has, is still short when she closes the Properties form, and is out.
            table.Turn(0, "36", "10");
            // From square 36 a roll of 3 lands on square 39. Mortgaging Baltic Avenue adds 30 to
            // her 10, which is still short of 600.
            table.PostRoll(1, 2);
            table.MortgageAndClose("Baltic Avenue");
            table.Game.WaitFor(() => table.Game.Get<string>("var__player1_playnum") != "0", "the turn passes");
            Assert.False(table.Game.Get<Form>("__propertyform_form1").Visible);
            // Column 20 marks a player as out. Her square is left with no owner and unmortgaged,
            // while Bob's houses stay.
            Assert.Equal("1", table.Players[0, 20]);
            Assert.Equal("", table.Squares[3, 1]);
            Assert.Equal("no", table.Squares[3, 9]);
            Assert.Equal("2", table.Squares[39, 11]);
            Assert.Equal("3", table.Game.Get<string>("var__player1_playing"));

            // The computer, owning nothing, goes bankrupt and play goes on.
            table.Turn(3, "36", "10");
            table.Game.Set("var__board_pm", "1");
            // The computer lands on the same 600 rent with only 10 and nothing to mortgage.
            table.PostRoll(1, 2);
            table.Game.WaitFor(() => table.Players[3, 20] == "1" && table.Game.Get<string>("var__player1_playnum") != "3", "the computer is out and the turn passes");
            Assert.Equal("0", table.Game.Get<string>("var__board_stop"));
            Assert.False(table.Game.Get<Form>("__propertyform_form1").Visible);
            Assert.Equal("2", table.Game.Get<string>("var__player1_playing"));

            // Cy, owning nothing, goes bankrupt and Bob has won.
            table.Turn(2, "36", "10");
            table.Game.Set("var__board_pm", "0");
            table.PostRoll(1, 2);
            Assert.True(table.Game.Ended);
            Assert.Contains("Congratulations Bob you have won the game.", table.Game.Seen);
        }
    }
}

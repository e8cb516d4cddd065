using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class GateTests {
    [Fact]
    public void TheTwentySixthDemoRollClosesTheProgram() {
        using (Table table = new TwoPlayers()) {
            table.Game.Set("var__board_rolls", "25");
            table.Roll(1, 2);
            Assert.StartsWith("Your demonstration of the Sample Games version", table.Game.LastSeen);
            Assert.True(table.Game.Ended);
        }
    }

    [Fact]
    public void AStoredAuthorizationThatDoesNotFitIsReportedAndDeleted() {
        string file = Path.Combine(Path.GetDirectoryName(typeof(GateTests).Assembly.Location), "authorization.bgw");
        File.WriteAllText(file, "zzq1\n");
        try {
            using (Game game = new Game(g => g.Seen.Exists(t => t.Contains("corrupted")))) {
                for (int i = 0; i < 100 && File.Exists(file); i++) System.Threading.Thread.Sleep(100);
                Assert.False(File.Exists(file));
                Assert.Equal("0", game.Get<string>("var__authorization_authentication"));
            }
        } finally {
            File.Delete(file);
        }
    }

    [Fact]
    public void TheAuthorizeFormTakesTheSerialFromTheAboutTextAndRefusesAMadeUpCode() {
        Thread clipboard = new Thread(() => Clipboard.SetText("Device\r\nModel\r\nSystem\r\nVersion\r\nSerial number is 4711\r\n"));
        clipboard.SetApartmentState(ApartmentState.STA);
        clipboard.Start();
        clipboard.Join();
        using (Game game = new Game(g => g.Get<string>("var__authorization_counter") == "1", DialogResult.Yes)) {
            Assert.Equal("4711", game.Get<string>("var__authorization_serialnum"));
            Assert.True(game.Get<Form>("__authorization_form1").Visible);
            game.Call(p => game.Get<TextBox>("__authorization_numtext").Text = "zz99");
            game.Sub("__authorization_ok_click");
            Assert.StartsWith("You seem to be having problems.", game.LastSeen);
            Assert.Equal("0", game.Get<string>("var__authorization_authentication"));
            Assert.Equal("Please enter a  valid authorization code", game.Get<TextBox>("__authorization_numtext").Text);
            Assert.False(File.Exists(Path.Combine(game.Program.b4pdir, "authorization.bgw")));
        }
    }

    [Fact]
    public void WhenTheLastPersonIsBankruptTheComputerWins() {
        using (Table table = new Table(true, "Ann")) {
            Assert.Equal("PC", table.Players[1, 0]);
            Assert.Equal("2", table.Game.Get<string>("var__player1_playing"));
            table.Turn(0, "3", "0");
            table.Game.Sub("__player1_bankrupt2");
            Assert.Contains("Congratulations PC you have won the game.", table.Game.Seen);
            Assert.True(table.Game.Ended);
        }
    }
}

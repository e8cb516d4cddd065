/*
 * Starts a fresh demo game and checks what start-up loads: the board, both card tables and their
 * stacks, the welcome text and the player setup. It then expects closing through the io menu to
 * end the program and remove displayed.txt.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

public class StartTests {
    [Fact]
    public void DemoStartLoadsBoardAndDecksAndOpensPlayerSetup() {
        using (Game game = new Game()) {
            Assert.StartsWith("You are playing the Demonstration version", game.Text(0));
            Assert.Equal("Monopoly", game.Program.mainForm.Text);
            Assert.Equal("false", Telnorel.b4p.cPPC);
            Assert.True(File.Exists(Path.Combine(game.Program.b4pdir, "properties.bgw")));
            // The row is the square number and column 0 is the square's name.
            string[,] squares = game.Get<string[,]>("var__main_properties");
            Assert.Equal("Boardwalk", squares[39, 0]);
            Assert.Equal("400", squares[39, 10]);
            Assert.Equal("monopoly", squares[2, 1]);
            Assert.Equal("rail", squares[5, 15]);
            string[,] chance = game.Get<string[,]>("var__cards_chance");
            string[,] chest = game.Get<string[,]>("var__cards_chest");
            // Column 1 of each card row holds that card's own number, as rows 15 and 16 show.
            Assert.Equal("15", chance[15, 1]);
            Assert.Equal("16", chest[16, 1]);
            Assert.Equal(16, game.Get<System.Collections.Stack>("__cards_chancestack").Count);
            Assert.Equal(17, game.Get<System.Collections.Stack>("__cards_cheststack").Count);
            Assert.Contains(game.Seen, t => t.StartsWith("Welcome to"));
            Assert.Equal(7, game.Get<ComboBox>("__main_combobox1").Items.Count);
            // Clicking Close in the io menu is expected to end the game at once.
            game.Call(p => { game.Get<MenuItem>("__io_close").PerformClick(); return 0; });
            Assert.True(game.Ended);
            Assert.False(File.Exists(Path.Combine(game.Program.b4pdir, "displayed.txt")));
        }
    }
}

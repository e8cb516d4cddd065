/*
 * Runs the computer player, seated in row 1 as "PC", through its turn, buying, building,
 * mortgaging, unmortgaging and property-selection subs. All tests share one AgainstComputer table.
 * Each test therefore sets the squares, money and variables it relies on and clears ownership,
 * mortgage flags and changed variables at its end. Skipping that cleanup would change what later
 * tests start from.
 */
using System;
using Xunit;

public class ComputerTests : IClassFixture<AgainstComputer> {
    readonly Table table;

    public ComputerTests(AgainstComputer table) {
        this.table = table;
    }

    /// <summary>
    /// Fails if any text shown so far begins with "An error occurred". This way a reported program
    /// error fails a test even when its state checks pass.
    /// </summary>
    void NoErrorBox() {
        Assert.DoesNotContain(table.Game.Seen, t => t.StartsWith("An error occurred"));
    }

    [Fact]
    public void TheComputerRollsMovesBuysAndHandsTheTurnBackWithNoKeyPressed() {
        table.Own(3, "");
        table.Own(39, "PC");
        // Column 9 of a square row is its mortgage flag, "yes" or "no".
        table.Game.Call(p => table.Squares[39, 9] = "yes");
        table.Turn(1, "0");
        table.Game.Set("var__board_pm", "1");
        table.Game.Set("var__pacmate_turns", "0");
        // The expected landing on square 3 fits a roll of 1 and 2 from square 0.
        table.Game.Set("rnd", new FixedDice(1, 2));
        table.Game.Sub("__pacmate_pmplay");
        table.Game.WaitFor(() => table.Game.Get<string>("var__player1_playnum") == "0", "the turn comes back to Ann");
        Assert.Equal("3", table.Players[1, 16]);
        Assert.Equal("PC", table.Squares[3, 1]);
        Assert.Equal("no", table.Squares[39, 9]);
        // 1240 matches 1500 less Baltic Avenue's 60 and Boardwalk's unmortgage cost of 200.
        Assert.Equal("1240", table.Players[1, 14]);
        Assert.Equal("0", table.Game.Get<string>("var__board_pm"));
        Assert.Contains("PC has landed on Baltic Avenue and has decided to buy it", table.Game.Seen);
        NoErrorBox();
        table.Own(3, "");
        table.Own(39, "");
    }

    [Fact]
    public void AnOverBudgetBuildingRetryOnFourHousesBuysNothingWithoutAnError() {
        // Boardwalk already has 4 houses, so the next building is a hotel at 200, the price
        // TurnTests charges. The 100 held cannot pay for it, so column 11 and the money must stay
        // unchanged.
        table.Turn(1, "39", "100");
        table.Own(39, "PC");
        table.Game.Call(p => table.Squares[39, 11] = "4");
        table.Game.Set("rnd", new Random());
        table.Game.Sub("__pacmate_buybuildings", "39");
        Assert.Equal("4", table.Squares[39, 11]);
        Assert.Equal("100", table.Players[1, 14]);
        NoErrorBox();
        table.Game.Call(p => table.Squares[39, 11] = "0");
        table.Own(39, "");
    }

    [Fact]
    public void UnmortgagingWithFewerThanThreeOpponentSquaresStillWorks() {
        table.Turn(1, "30");
        table.Own(39, "PC");
        table.Game.Call(p => table.Squares[39, 9] = "yes");
        table.Game.Sub("__pacmate_unmortgage");
        Assert.Equal("no", table.Squares[39, 9]);
        Assert.Equal("1300", table.Players[1, 14]);
        NoErrorBox();
        table.Own(39, "");
    }

    [Fact]
    public void TheComputerUnmortgagesTheDearestSquareItCanAffordAtItsMortgageCost() {
        // Boardwalk's 200 is more than the 150 held, so only Baltic Avenue is unmortgaged, at its
        // mortgage value of 30, leaving 120.
        table.Turn(1, "30", "150");
        table.Own(3, "PC");
        table.Own(39, "PC");
        table.Game.Call(p => { table.Squares[3, 9] = "yes"; table.Squares[39, 9] = "yes"; return 0; });
        table.Game.Sub("__pacmate_unmortgage");
        Assert.Equal("yes", table.Squares[39, 9]);
        Assert.Equal("no", table.Squares[3, 9]);
        Assert.Equal("120", table.Players[1, 14]);
        NoErrorBox();
        table.Game.Call(p => table.Squares[39, 9] = "no");
        table.Own(3, "");
        table.Own(39, "");
    }

    [Fact]
    public void MortgagesThatJustCoverTheDebtKeepTheComputerInTheGame() {
        table.Turn(1, "0", "0");
        table.Own(3, "PC");
        table.Game.Call(p => table.Players[1, 19] = "1");
        // Baltic Avenue's mortgage value of 30 exactly covers the debt of 30. Money ends at 30, so
        // the debt itself is not taken here.
        table.Game.Sub("__pacmate_mortgage", "30");
        Assert.Equal("yes", table.Squares[3, 9]);
        Assert.Equal("30", table.Players[1, 14]);
        Assert.Equal("PC", table.Players[1, 0]);
        table.Game.Call(p => table.Squares[3, 9] = "no");
        table.Own(3, "");
    }

    [Fact]
    public void TheComputersPropertyTimerSelectsEachListedSquareInTurnAndStops() {
        table.Game.Set("var__pacmate_houses", "0");
        System.Windows.Forms.ListBox list = table.Game.Get<System.Windows.Forms.ListBox>("__propertyform_listbox1");
        table.Game.Call(p => { list.Items.Clear(); list.Items.Add("Baltic Avenue"); list.Items.Add("Boardwalk"); return 0; });
        // The sub starts the pmselect timer. The test waits for the timer to turn itself off and
        // expects the last entry, index 1, to be selected.
        table.Game.Sub("__propertyform_pmselectproperty");
        table.Game.WaitFor(() => !table.Game.Call(p => table.Game.Get<System.Windows.Forms.Timer>("__propertyform_pmselect").Enabled), "the timer stops");
        Assert.Equal(1, table.Game.Call(p => list.SelectedIndex));
        NoErrorBox();
        table.Game.Call(p => { list.Items.Clear(); return 0; });
        table.Game.Set("var__pacmate_houses", "1");
    }

    [Fact]
    public void ACardTheComputerCannotPayIsPaidByMortgagingAndDoesNotHoldTheBoard() {
        table.Turn(1, "17", "50");
        table.Own(3, "PC");
        table.Own(39, "PC");
        table.Game.Call(p => table.Players[1, 19] = "1");
        table.Game.Set("var__board_pm", "1");
        table.Game.Set("var__board_center", "0");
        // Card 10, pushed on top of the chest stack, is drawn next. In TurnTests it costs 100 and
        // adds 100 to the pot.
        table.Game.Call(p => { table.Game.Get<System.Collections.Stack>("__cards_cheststack").Push("10"); return 0; });
        table.Game.Post("__cards_pickcommunitycard");
        table.Game.WaitFor(() => table.Game.Get<string>("var__board_center") == "100", "the card is paid");
        // 180 matches 50 plus the mortgages of Baltic Avenue (30) and Boardwalk (200), less the
        // 100 the card costs.
        Assert.Equal("180", table.Players[1, 14]);
        Assert.Equal("yes", table.Squares[39, 9]);
        Assert.Equal("0", table.Game.Get<string>("var__board_stop"));
        NoErrorBox();
        table.Game.Call(p => { table.Squares[3, 9] = "no"; table.Squares[39, 9] = "no"; return 0; });
        table.Own(3, "");
        table.Own(39, "");
    }
}

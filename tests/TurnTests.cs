/*
 * Plays single human actions on one shared two-player table, with Ann in row 0 and Bob in row 1.
 * It covers moving, doubles and jail, street, railroad and utility rent, cards, taxes, buying,
 * building, mortgaging, and the Properties and Buy/Sell forms. Each test first calls Turn with a
 * row, a square and sometimes money; without money the expected sums start from 1500. In player
 * rows, column 14 is money, 16 the square, 17 the jail flag and 20 the out flag. In square rows,
 * column 1 is the owner, 2 the current rent, 9 the mortgage flag and 11 the building count.
 * Because the table is shared, each test undoes what it changed.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class TurnTests : IClassFixture<TwoPlayers> {
    readonly Table table;

    public TurnTests(TwoPlayers table) {
        this.table = table;
    }

    [Fact]
    public void SetUpGivesEachNamedPlayerTokenAndMoneyAndOpensTheBoard() {
        Assert.Contains("Do you want PAC mate to play?", table.Game.Seen);
        Assert.Equal("Ann", table.Players[0, 0]);
        Assert.Equal("cat", table.Players[0, 1]);
        Assert.Equal("Bob", table.Players[1, 0]);
        // Both players start with 1500, and the third row stays empty.
        Assert.Equal("1500 1500", table.SetUpMoney);
        Assert.Null(table.Players[2, 0]);
        Assert.Equal("2", table.Game.Get<string>("var__player1_playing"));
        Assert.True(table.Game.Get<Form>("__board_form1").Visible);
    }

    [Fact]
    public void RollMovesPassesGoAndHandsTheTurnOn() {
        table.Turn(0, "36");
        // From square 36 a roll of 5 wraps past 39 to square 1. Passing Go adds 200 to 1500,
        // giving 1700.
        table.Roll(2, 3);
        Assert.Equal("1", table.Players[0, 16]);
        Assert.Equal("1700", table.Players[0, 14]);
        Assert.Equal("1", table.Game.Get<string>("var__player1_playnum"));
        Assert.Equal("Bob", table.Game.Get<TextBox>("__board_player").Text);
    }

    [Fact]
    public void ThirdDoubleSendsThePlayerToJail() {
        table.Turn(0, "1");
        // Column 10 counts the doubles already rolled, so the 3 and 3 below are the third.
        table.Game.Call(p => table.Players[0, 10] = "2");
        table.Roll(3, 3);
        // Square 10 is jail.
        Assert.Equal("10", table.Players[0, 16]);
        Assert.Equal("1", table.Players[0, 17]);
        Assert.Contains("You rolled doubles three times", table.Game.Seen);
        Assert.Equal("1", table.Game.Get<string>("var__player1_playnum"));
    }

    [Fact]
    public void DoublesLandingInJailEndTheTurnAtOnce() {
        table.Turn(0, "26");
        // 26 plus 4 reaches square 30, which sends Ann to jail. Although she rolled doubles, she
        // gets no further roll and the turn passes to Bob.
        table.Roll(2, 2);
        Assert.Equal("1", table.Players[0, 17]);
        Assert.Equal("1", table.Game.Get<string>("var__player1_playnum"));
        Assert.Equal("Bob", table.Game.Get<TextBox>("__board_player").Text);
    }

    [Fact]
    public void MortgagingToBuyBuysTheSquareAndHandsTheTurnOn() {
        table.Own(37, "Ann");
        table.Turn(0, "36", "250");
        // Two Yes answers are given ahead of the roll for the dialogs this path raises.
        table.Game.Answer(DialogResult.Yes, DialogResult.Yes);
        table.Roll(1, 2);
        // From 36 a roll of 3 lands on Boardwalk, which costs 400. Mortgaging Park Place adds 175
        // to 250, and 425 less 400 leaves the expected 25.
        table.MortgageAndClose("Park Place");
        table.Game.WaitFor(() => table.Squares[39, 1] == "Ann", "Boardwalk is bought");
        Assert.Equal("25", table.Players[0, 14]);
        table.Game.WaitFor(() => table.Game.Get<string>("var__player1_playnum") == "1", "the turn passes");
        table.Game.Call(p => table.Squares[37, 9] = "no");
        table.Own(37, "");
        table.Own(39, "");
    }

    [Fact]
    public void StreetRentWithHousesGoesToTheOwner() {
        table.Own(1, "Bob");
        // Square 1 gets two houses, and column 4's rent is copied into column 2, the rent a
        // landing charges.
        table.Game.Call(p => { table.Squares[1, 11] = "2"; table.Squares[1, 2] = table.Squares[1, 4]; return 0; });
        table.Turn(1, "1", "1000");
        table.Turn(0, "38", "1000");
        table.Roll(1, 2);
        // 38 plus 3 wraps to square 1. That gives 1000, plus 200 for Go, less 30 rent, which is
        // 1170, and Bob gets the 30.
        Assert.Equal("1170", table.Players[0, 14]);
        Assert.Equal("1030", table.Players[1, 14]);
        table.Own(1, "");
    }

    [Fact]
    public void RailroadRentFollowsTheOwnersCount() {
        table.Own(5, "Bob");
        table.Own(15, "Bob");
        table.Turn(1, "1", "1000");
        table.Turn(0, "2", "1000");
        table.Roll(1, 2);
        // Landing on square 5 while Bob owns two railroads costs 50, double the 25 charged for one
        // railroad in a later test.
        Assert.Equal("950", table.Players[0, 14]);
        Assert.Equal("1050", table.Players[1, 14]);
        table.Own(5, "");
        table.Own(15, "");
    }

    [Fact]
    public void BuyingTakesThePriceAndListsTheSquare() {
        table.Own(3, "");
        table.Turn(0, "0");
        table.Game.Answer(DialogResult.Yes);
        table.Roll(1, 2);
        Assert.Equal("Ann", table.Squares[3, 1]);
        // Baltic Avenue costs 60, so 1500 becomes 1440.
        Assert.Equal("1440", table.Players[0, 14]);
        table.Own(3, "");
    }

    [Fact]
    public void ChanceAndCommunityChestCardsMoveMoneyAndFeesGoToThePot() {
        table.Turn(0, "7");
        table.Game.Set("var__board_center", "0");
        // Cards are drawn from the top of each stack, so these pushes decide the next two draws.
        // Chance 13 pays 150, and Community Chest 10 costs 100, which goes into the pot.
        table.Game.Call(p => { table.Game.Get<System.Collections.Stack>("__cards_chancestack").Push("13"); table.Game.Get<System.Collections.Stack>("__cards_cheststack").Push("10"); return 0; });
        table.Game.Sub("__cards_pickchancecard");
        Assert.Equal("1650", table.Players[0, 14]);
        table.Game.Sub("__cards_pickcommunitycard");
        Assert.Equal("1550", table.Players[0, 14]);
        Assert.Equal("100", table.Game.Get<string>("var__board_center"));
        Assert.Contains("Your building loan matures. Collect $150.", table.Game.Seen);
    }

    [Fact]
    public void TheChanceDeckIsReshuffledAtItsBottomMarkAndTheUtilityCardPaysForPassingGo() {
        table.Turn(0, "7");
        System.Collections.Stack deck = table.Game.Get<System.Collections.Stack>("__cards_chancestack");
        // The deck is left as "0" under "13". Once 13 is drawn only "0" remains, and the test
        // expects all 16 cards back with a different card on top.
        table.Game.Call(p => { deck.Clear(); deck.Push("0"); deck.Push("13"); return 0; });
        table.Game.Sub("__cards_pickchancecard");
        Assert.Equal(16, table.Game.Call(p => deck.Count));
        Assert.NotEqual("0", table.Game.Call(p => (string)deck.Peek()));
        table.Own(12, "");
        table.Turn(0, "36");
        // Card 12 moves Ann from 36 to square 12, the unowned utility, and passing Go gives 1700.
        // The card also sets var__utilities_fromcard, which the test resets.
        table.Game.Call(p => { deck.Push("12"); return 0; });
        table.Game.Sub("__cards_pickchancecard");
        Assert.Equal("12", table.Players[0, 16]);
        Assert.Equal("1700", table.Players[0, 14]);
        table.Game.Set("var__utilities_fromcard", "false");
    }

    [Fact]
    public void PlayerRoutinesNameTheCompassCountTurnsAndWrapTheHeading() {
        table.Turn(0, "0");
        // The program keeps using this same array, so the snapshot is later copied back into it
        // with Array.Copy rather than assigned.
        string[,] saved = (string[,])table.Players.Clone();
        table.Game.Call(p => { table.Players[0, 15] = "4"; table.Players[0, 12] = "350"; return 0; });
        table.Game.Set("var__player1_cdegrees", "20");
        // The heading's name goes into column 11, here "north".
        table.Game.Sub("__player1_increasecompass");
        Assert.Equal("north", table.Players[0, 11]);
        table.Game.Sub("__player1_increaseturnsamount", "2");
        Assert.Equal("2", table.Players[0, 10]);
        // Column 12 holds the heading in degrees, and each step moves it by cdegrees with a wrap
        // at 360. So 350 plus 20 is 10, and 10 less 20 twice is 330.
        table.Game.Sub("__player1_degreesincrease");
        Assert.Equal("10", table.Players[0, 12]);
        table.Game.Sub("__player1_degreesdecrease");
        table.Game.Sub("__player1_degreesdecrease");
        Assert.Equal("330", table.Players[0, 12]);
        table.Game.Call(p => { System.Array.Copy(saved, table.Players, saved.Length); return 0; });
    }

    [Fact]
    public void RebuildingThePlayerTableLeavesAPlayerWhoIsOutOfTheGameOut() {
        string[,] saved = (string[,])table.Players.Clone();
        table.Game.Call(p => { table.Players[0, 20] = "0"; table.Players[1, 20] = "0"; return 0; });
        // The first rebuild runs with both players in. The second runs after Bob's name is emptied
        // and his out flag is set, and it must keep Ann in and Bob out.
        table.Game.Sub("__player1_rebuildstructure");
        table.Game.Call(p => { table.Players[1, 0] = ""; table.Players[1, 20] = "1"; return 0; });
        table.Game.Sub("__player1_rebuildstructure");
        Assert.Equal("Ann", table.Players[0, 0]);
        Assert.Equal("0", table.Players[0, 20]);
        Assert.Equal("", table.Players[1, 0]);
        Assert.Equal("1", table.Players[1, 20]);
        table.Game.Call(p => { System.Array.Copy(saved, table.Players, saved.Length); return 0; });
    }

    [Fact]
    public void TaxesAndFreeParking() {
        table.Turn(0, "4");
        table.Game.Set("var__board_center", "0");
        // Ten percent of 1500 is 150, leaving 1350. The next Turn restores 1500, so the flat 200
        // leaves 1300.
        table.Game.Sub("__incometax_tenpercent_click");
        Assert.Equal("1350", table.Players[0, 14]);
        table.Turn(0, "4");
        table.Game.Sub("__incometax_twohundred_click");
        Assert.Equal("1300", table.Players[0, 14]);
        table.Turn(0, "38");
        // The luxury tax of 75 comes off 1500 and goes into the empty pot, var__board_center.
        table.Game.Sub("__board_payluxurytax");
        Assert.Equal("1425", table.Players[0, 14]);
        Assert.Equal("75", table.Game.Get<string>("var__board_center"));
        table.Turn(1, "20");
        // Bob, on Free Parking, takes the 75 pot, so 1500 becomes 1575.
        table.Game.Sub("__board_getfreeparking");
        Assert.Equal("1575", table.Players[1, 14]);
    }

    [Fact]
    public void JailIsLeftByPayingByCardOrByDoublesAndACardHolderGetsTheCardButton() {
        table.Turn(0, "10");
        // Column 18 counts a player's get-out cards, here none.
        table.Game.Call(p => { table.Players[0, 17] = "1"; table.Players[0, 18] = "0"; return 0; });
        table.Game.Sub("__jailchoice_form1event_gotfocus");
        // Paying the fine takes 50 and clears the jail flag.
        table.Game.Sub("__jailchoice_pay_click");
        Assert.Equal("1450", table.Players[0, 14]);
        Assert.Equal("0", table.Players[0, 17]);
        table.Turn(1, "10");
        table.Game.Call(p => { table.Players[1, 17] = "1"; table.Players[1, 18] = "1"; return 0; });
        table.Game.Sub("__jailchoice_form1event_gotfocus");
        // Bob holds one card, so the card button is enabled, and using it spends the card.
        Assert.True(table.Game.Get<Button>("__jailchoice_card").Enabled);
        table.Game.Sub("__jailchoice_card_click");
        Assert.Equal("0", table.Players[1, 18]);
        Assert.Equal("0", table.Players[1, 17]);
        table.Turn(0, "10");
        table.Game.Call(p => table.Players[0, 17] = "1");
        // Rolling 4 and 4 is doubles, which frees Ann without paying.
        table.Game.Set("rnd", new FixedDice(4, 4));
        table.Game.Sub("__jailchoice_roll_click");
        Assert.Equal("0", table.Players[0, 17]);
    }

    [Fact]
    public void HousesAreOfferedOnStreetsButNotOnRailroads() {
        table.Game.Call(p => { table.Game.Get<ComboBox>("__buyform_combobox1").Items.Clear(); return 0; });
        // Square 5 is a railroad and gets no entry, while square 39 gets only "Houses".
        table.Game.Sub("__propertyform_addhouses", "5");
        Assert.Empty(table.Game.Get<ComboBox>("__buyform_combobox1").Items);
        table.Game.Sub("__propertyform_addhouses", "39");
        Assert.Equal(new object[] { "Houses" }, table.Game.Call(p => table.Game.Get<ComboBox>("__buyform_combobox1").Items.Cast<object>().ToArray()));
        table.Game.Call(p => { table.Game.Get<ComboBox>("__buyform_combobox1").Items.Clear(); return 0; });
    }

    [Fact]
    public void UtilityRentIsFourOrTenTimesTheDiceAndThenTheTurnPasses() {
        table.Own(12, "Bob");
        table.Turn(1, "1", "1000");
        table.Turn(0, "9", "1000");
        // From 9 a roll of 3 lands on utility 12 and opens the utilities form, where the rent roll
        // happens.
        table.Roll(1, 2);
        Assert.True(table.Game.Get<Form>("__utilities_utilities").Visible);
        table.Game.Set("rnd", new FixedDice(3, 4));
        table.Game.Sub("__utilities_roll_click");
        // With one utility owned the rent is 4 times the dice: 3 plus 4 is 7, times 4 is 28.
        Assert.Equal("972", table.Players[0, 14]);
        Assert.Equal("1028", table.Players[1, 14]);
        table.Game.Sub("__utilities_close_click");
        Assert.Equal("1", table.Game.Get<string>("var__player1_playnum"));
        table.Own(28, "Bob");
        table.Turn(0, "12", "1000");
        table.Game.Set("rnd", new FixedDice(3, 4));
        table.Game.Sub("__utilities_roll_click");
        // With both utilities owned it becomes 10 times the dice, so 70 off 1000 leaves 930.
        Assert.Equal("930", table.Players[0, 14]);
        table.Game.Sub("__utilities_close_click");
        table.Own(12, "");
        table.Own(28, "");
    }

    [Fact]
    public void AShortUtilityRentWaitsForMortgagingAndIsPaidOnce() {
        table.Own(12, "Bob");
        table.Own(1, "Ann");
        table.Turn(1, "1", "1000");
        table.Turn(0, "9", "10");
        table.Game.Call(p => table.Players[0, 19] = "1");
        table.Roll(1, 2);
        table.Game.Set("rnd", new FixedDice(3, 4));
        // The roll is posted because the payment waits for the mortgaging below. The rent of 28
        // exceeds Ann's 10, and Mediterranean Avenue's 30 brings her to 40. Paying once leaves 12
        // and gives Bob exactly 28.
        table.Game.Post("__utilities_roll_click");
        table.MortgageAndClose("Mediterranean Avenue");
        table.Game.WaitFor(() => table.Game.Get<string>("var__board_stop") == "0", "the wait ends");
        Assert.Equal("12", table.Players[0, 14]);
        Assert.Equal("1028", table.Players[1, 14]);
        table.Game.Sub("__utilities_close_click");
        table.Game.Call(p => table.Squares[1, 9] = "no");
        table.Own(12, "");
        table.Own(1, "");
    }

    [Fact]
    public void AShortRailroadRentIsChargedAfterMortgaging() {
        table.Own(5, "Bob");
        table.Own(1, "Ann");
        table.Turn(1, "1", "1000");
        table.Turn(0, "2", "10");
        table.PostRoll(1, 2);
        table.MortgageAndClose("Mediterranean Avenue");
        table.Game.WaitFor(() => table.Game.Get<string>("var__player1_playnum") == "1", "the turn passes");
        // One railroad owned means a rent of 25. So 10, plus the 30 mortgage, less 25 leaves 15.
        Assert.Equal("15", table.Players[0, 14]);
        Assert.Equal("1025", table.Players[1, 14]);
        table.Game.Call(p => table.Squares[1, 9] = "no");
        table.Own(5, "");
        table.Own(1, "");
    }

    [Fact]
    public void BoardwalkCountsAsSomethingLeftToMortgage() {
        table.Own(39, "Ann");
        table.Turn(0, "0", "0");
        // Ann has no money and an unmortgaged Boardwalk, the last square on the board. The sub
        // returns "" and reports that something is left to mortgage rather than making Ann
        // bankrupt.
        Assert.Equal("", table.Game.Sub("__propertyform_notenoughmoney"));
        Assert.Equal("You still do not have enough money and you still have some properties to mortgage.", table.Game.LastSeen);
        Assert.Equal("Ann", table.Players[0, 0]);
        table.Own(39, "");
    }

    [Fact]
    public void PayingTheJailFineWaitsForMortgagingAndTakesItAfter() {
        table.Own(1, "Ann");
        table.Own(3, "Ann");
        table.Turn(0, "10", "10");
        table.Game.Call(p => table.Players[0, 17] = "1");
        table.Game.Answer(DialogResult.Yes);
        table.Game.Post("__jailchoice_pay_click");
        // Paying the 50 fine with only 10 opens the Properties form before anything is taken.
        table.Game.WaitFor(() => table.Game.Get<Form>("__propertyform_form1").Visible, "the Properties form opens");
        Assert.Equal("1", table.Players[0, 17]);
        Assert.Equal("10", table.Players[0, 14]);
        table.MortgageAndClose("Mediterranean Avenue", "Baltic Avenue");
        table.Game.WaitFor(() => table.Players[0, 17] == "0", "the player is freed");
        // Two mortgages of 30 bring 10 up to 70, and the fine of 50 leaves 20.
        Assert.Equal("20", table.Players[0, 14]);
        table.Game.Call(p => { table.Squares[1, 9] = "no"; table.Squares[3, 9] = "no"; return 0; });
        table.Own(1, "");
        table.Own(3, "");
    }

    [Fact]
    public void StatisticsDeedMortgageAndUnmortgageOnAOneSquareList() {
        table.Own(39, "Ann");
        table.Turn(0, "0", "800");
        table.Game.Sub("__board_properties_click");
        Assert.True(table.Game.Get<Button>("__propertyform_mortgage").Visible);
        table.Select("Boardwalk");
        table.Game.Call(p => { table.Game.Get<Button>("__propertyform_statistics").PerformClick(); return 0; });
        Assert.StartsWith("Boardwalk has a current rent value of $50", table.Game.LastSeen);
        table.Game.Sub("__propertyform_deed_click");
        Assert.StartsWith("Boardwalk has an original rent of $50 with 1 house $200", table.Game.LastSeen);
        table.Game.Answer(DialogResult.Yes);
        table.Game.Sub("__propertyform_mortgage_click");
        // Mortgaging adds Boardwalk's 200, and unmortgaging takes the same 200 back.
        Assert.Equal("1000", table.Players[0, 14]);
        Assert.True(table.Game.Get<Button>("__propertyform_unmortgage").Visible);
        table.Game.Answer(DialogResult.Yes);
        table.Game.Sub("__propertyform_unmortgage_click");
        Assert.Equal("no", table.Squares[39, 9]);
        Assert.Equal("800", table.Players[0, 14]);
        table.Game.Sub("__propertyform_close_click");
        table.Own(39, "");
    }

    [Fact]
    public void AMortgagedFirstSquareShowsUnmortgageWhenTheLayoutLeftBothButtonsOff() {
        table.Own(39, "Ann");
        table.Game.Call(p => table.Squares[39, 9] = "yes");
        table.Turn(0, "0");
        table.Game.Call(p => {
            // Both buttons are disabled before the form opens. Opening it must then enable
            // Unmortgage for the mortgaged first square and hide Mortgage.
            table.Game.Get<Button>("__propertyform_mortgage").Enabled = false;
            table.Game.Get<Button>("__propertyform_unmortgage").Enabled = false;
            return 0;
        });
        table.Game.Sub("__board_properties_click");
        Assert.True(table.Game.Call(p => table.Game.Get<Button>("__propertyform_unmortgage").Enabled));
        Assert.False(table.Game.Call(p => table.Game.Get<Button>("__propertyform_mortgage").Visible));
        table.Game.Sub("__propertyform_close_click");
        table.Game.Call(p => table.Squares[39, 9] = "no");
        table.Own(39, "");
    }

    [Fact]
    public void HousesAndAHotelAreBoughtAndSoldBackAndTheSquareIsSold() {
        // Ann owns Park Place and Boardwalk, squares 37 and 39.
        table.Own(37, "Ann");
        table.Own(39, "Ann");
        table.Turn(0, "0", "1500");
        table.Game.Sub("__board_properties_click");
        table.Select("Boardwalk");
        table.Game.Sub("__propertyform_buyandsell_click");
        ComboBox kind = table.Game.Get<ComboBox>("__buyform_combobox1");
        Assert.Equal(new object[] { "Property", "Houses" }, table.Game.Call(p => kind.Items.Cast<object>().ToArray()));
        // Buy stays hidden until a kind is chosen.
        Assert.False(table.Game.Call(p => table.Game.Get<Button>("__buyform_buy").Visible));
        table.Game.Call(p => kind.SelectedIndex = 1);
        table.Game.WaitFor(() => table.Game.Call(p => table.Game.Get<Button>("__buyform_buy").Visible && table.Game.Get<NumericUpDown>("__buyform_num1").Visible), "Houses shows Buy and the number box");
        table.Game.Call(p => table.Game.Get<NumericUpDown>("__buyform_num1").Value = 4);
        table.Game.Answer(DialogResult.Yes);
        table.Game.Sub("__buyform_buy_click");
        Assert.Equal("4", table.Squares[39, 11]);
        Assert.Equal("1700", table.Squares[39, 2]);
        // Four houses at 200 each cost 800, leaving 700, and the rent becomes 1700.
        Assert.Equal("700", table.Players[0, 14]);

        BuySell("Hotel", "__buyform_buy_click");
        Assert.Equal("5", table.Squares[39, 11]);
        Assert.Equal("2000", table.Squares[39, 2]);
        // The hotel costs 200 more, leaving 500. With 5 buildings, no more may be bought.
        Assert.Equal("500", table.Players[0, 14]);
        Assert.Equal("false", table.Game.Sub("__buyform_checknumberofhouses"));

        BuySell("Hotel", "__buyform_sell_click");
        Assert.Equal("4", table.Squares[39, 11]);
        Assert.Equal("1700", table.Squares[39, 2]);
        // Selling the hotel returns half its price, 100, giving 600.
        Assert.Equal("600", table.Players[0, 14]);

        // BuySell leaves the number box alone, so this sells two houses.
        table.Game.Call(p => table.Game.Get<NumericUpDown>("__buyform_num1").Value = 2);
        BuySell("Houses", "__buyform_sell_click");
        Assert.Equal("2", table.Squares[39, 11]);
        Assert.Equal("600", table.Squares[39, 2]);
        // Two houses sell for 100 each, giving 800, and the rent drops to 600.
        Assert.Equal("800", table.Players[0, 14]);

        BuySell("Property", "__buyform_sell_click");
        Assert.Equal("", table.Squares[39, 1]);
        Assert.Equal("0", table.Squares[39, 11]);
        // The street sells for its full 400, the price StartTests reads from column 10, giving
        // 1200. It also leaves the Properties list.
        Assert.Equal("1200", table.Players[0, 14]);
        Assert.DoesNotContain("Boardwalk", table.Game.Get<ListBox>("__propertyform_listbox1").Items.Cast<object>());
        table.Game.Sub("__propertyform_close_click");
        // Boardwalk already has no owner, so only Park Place is cleared.
        table.Own(37, "");
    }

    /// <summary>Opens Buy/Sell on the selected square, picks the kind and presses the button, answering Yes.</summary>
    void BuySell(string kind, string button) {
        table.Select("Boardwalk");
        table.Game.Sub("__propertyform_buyandsell_click");
        table.Game.Call(p => { ComboBox box = table.Game.Get<ComboBox>("__buyform_combobox1"); box.SelectedIndex = box.Items.IndexOf(kind); return 0; });
        table.Game.Answer(DialogResult.Yes);
        table.Game.Sub(button);
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

/// <summary>Dice that fall as the test says (then as low as allowed).</summary>
public class FixedDice : Random {
    readonly Queue<int> values = new Queue<int>();

    public FixedDice(params int[] dice) {
        foreach (int d in dice) values.Enqueue(d);
    }

    public override int Next(int minValue, int maxValue) {
        return values.Count > 0 ? values.Dequeue() : minValue;
    }
}

/// <summary>A demo game whose players were named on the program's own set-up form.</summary>
public class Table : IDisposable {
    public readonly Game Game = new Game();

    public Table(bool computerPlays, params string[] names) {
        foreach (string name in names) Type(name);
        Game.Answer(computerPlays ? DialogResult.Yes : DialogResult.No);
        Game.Sub("__main_button1_click");
        SetUpMoney = Players[0, 14] + " " + Players[1, 14];
    }

    /// <summary>The two players' money as the set-up left it.</summary>
    public readonly string SetUpMoney;

    public void Type(string name) {
        Game.Call(p => Game.Get<TextBox>("__main_textbox1").Text = name);
        Game.Sub("__main_button1_click");
    }

    public string[,] Players { get { return Game.Get<string[,]>("var__player1_player"); } }

    public string[,] Squares { get { return Game.Get<string[,]>("var__main_properties"); } }

    /// <summary>Puts the game at the start of player n's turn on the given square.</summary>
    public void Turn(int n, string square, string money = "1500") {
        Game.Call(p => {
            Game.Set("var__player1_playnum", n.ToString());
            Players[n, 16] = square;
            Players[n, 14] = money;
            Players[n, 17] = "0";
            Players[n, 10] = "0";
            Game.Set("var__board_rd", "false");
            Game.Set("var__board_stop", "0");
            Game.Get<Form>("__board_form1").Enabled = true;
            return 0;
        });
    }

    public void Own(int square, string owner) {
        Game.Call(p => Squares[square, 1] = owner);
    }

    public void Roll(params int[] dice) {
        Game.Set("rnd", new FixedDice(dice));
        Game.Sub("__board_roll_click");
    }

    /// <summary>Rolls without waiting, for a roll that stops on a form.</summary>
    public void PostRoll(params int[] dice) {
        Game.Set("rnd", new FixedDice(dice));
        Game.Post("__board_roll_click");
    }

    /// <summary>On the Properties form that a shortfall opened, mortgages the named squares and closes it.</summary>
    public void MortgageAndClose(params string[] squares) {
        Game.WaitFor(() => Game.Get<Form>("__propertyform_form1").Visible, "the Properties form opens");
        foreach (string square in squares) {
            Select(square);
            Game.Answer(DialogResult.Yes);
            Game.Sub("__propertyform_mortgage_click");
        }
        Game.Sub("__propertyform_close_click");
    }

    /// <summary>Selects the named square in the Properties form's list.</summary>
    public void Select(string square) {
        int index = Game.Call(p => Game.Get<ListBox>("__propertyform_listbox1").Items.IndexOf(square));
        Assert.True(index >= 0, square + " is in the Properties list");
        Game.Call(p => Game.Get<ListBox>("__propertyform_listbox1").SelectedIndex = index);
    }

    public void Dispose() {
        Game.Dispose();
    }
}

/// <summary>Ann and Bob, the computer not playing.</summary>
public class TwoPlayers : Table {
    public TwoPlayers() : base(false, "Ann", "Bob") {
    }
}

/// <summary>Ann against the computer ("PC", row 1).</summary>
public class AgainstComputer : Table {
    public AgainstComputer() : base(true, "Ann") {
    }
}

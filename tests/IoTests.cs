/*
 * Drives the text window's line input, one-key input and timed print through the program's b4p
 * object. Callbacks go into p.htSubs under "__main_" plus the bare name passed to the io sub. Keys
 * are delivered straight to the current text box, so no focus or real keyboard is needed. The
 * fixture is shared, so any setting a test changes is put back.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Telnorel;
using Xunit;

/// <summary>The text window (io module), driven through the program's own object.</summary>
public class IoTests : IClassFixture<StartedGame> {
    readonly Game game;
    string answer;

    public IoTests(StartedGame game) {
        this.game = game;
    }

    /// <summary>Registers a main-module sub that the io module calls back by name.</summary>
    void Callback(string name) {
        answer = null;
        // Each callback stores its text in answer. The field is cleared first so that a value left
        // by an earlier test cannot pass.
        game.Call(p => p.htSubs["__main_" + name] = new b4p.del1(text => { answer = text; return ""; }));
    }

    /// <summary>The window's current text box of the two that alternate.</summary>
    static TextBox Shown(b4p p) {
        TextBox first = (TextBox)p.htControls["__io_first"];
        return first.Enabled ? first : (TextBox)p.htControls["__io_second"];
    }

    /// <summary>Types keys into whichever of the window's two text boxes is current.</summary>
    TextBox Typed(params char[] keys) {
        return game.Call(p => {
            TextBox box = Shown(p);
            // WndProc is protected, so it is reached by reflection. Message 0x0102 is WM_CHAR,
            // which makes the box handle each character as if it were typed.
            MethodInfo wndProc = typeof(TextBox).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char key in keys) {
                wndProc.Invoke(box, new object[] { Message.Create(box.Handle, 0x0102, (IntPtr)key, IntPtr.Zero) });
            }
            return box;
        });
    }

    [Fact]
    public void LineInputFiltersKeysGuardsThePromptAndHandsTheLineToItsSub() {
        Callback("answer");
        game.Set("var__io_numbers", "false");
        game.Sub("__io_printwithnotime", "What is your name?");
        game.Sub("__io_inputline", "answer");
        // The leading space and the digit are dropped, leaving "An" after the prompt.
        TextBox box = Typed(' ', 'A', '1', 'n');
        Assert.EndsWith("What is your name?\r\nAn", box.Text);
        // This puts the caret just after the line break. A backspace there must not eat into the
        // prompt line.
        game.Call(p => box.SelectionStart = box.Text.Length - 2);
        Typed('\b');
        Assert.EndsWith("\r\nAn", box.Text);
        game.Call(p => box.SelectionStart = box.Text.Length);
        Typed('\r');
        Assert.Equal("An", answer);
        // The entered line is also written to displayed.txt.
        Assert.Contains("An", File.ReadAllLines(Path.Combine(game.Program.b4pdir, "displayed.txt")));
        game.Set("var__io_numbers", "true");
    }

    [Fact]
    public void CharacterInputHandsOneKeyToItsSub() {
        Callback("key");
        game.Sub("__io_printwithnotime", "Press a key");
        game.Sub("__io_inputcharacter", "key");
        Typed('y');
        Assert.Equal("y", answer);
    }

    [Fact]
    public void TimedPrintOnTheDeviceCallsItsSubBackAfterItsInterval() {
        bool called = false;
        game.Call(p => p.htSubs["__main_later"] = new b4p.del0(() => { called = true; return ""; }));
        // cPPC is static, so it is restored in the finally block whatever the outcome.
        b4p.cPPC = "true";
        try {
            game.Sub("__io_printandtime", "One moment", "0.2", "later");
            Assert.Equal("One moment", game.Call(p => Shown(p).Text));
            game.WaitFor(() => called, "the sub is called back");
        } finally {
            b4p.cPPC = "false";
        }
    }
}

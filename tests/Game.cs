using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telnorel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program through its own constructor on a UI thread, answers its message boxes
/// (queued answers first, then OK or No) and runs the program's private subs on that thread.
/// </summary>
public class Game : IDisposable {
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    static readonly Type BoxType = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
    readonly Queue<DialogResult> answers = new Queue<DialogResult>();
    readonly HashSet<Form> answered = new HashSet<Form>();
    readonly Func<Game, bool> readyWhen;
    readonly ManualResetEvent ready = new ManualResetEvent(false);
    readonly Thread ui;
    public readonly List<string> Seen = new List<string>();
    public b4p Program;

    /// <summary>Starts the game and waits until the player set-up form is shown.</summary>
    public Game(params DialogResult[] startAnswers) : this(g => g.Get<Form>("__main_form1").Visible, startAnswers) {
    }

    public Game(Func<Game, bool> readyWhen, params DialogResult[] startAnswers) {
        this.readyWhen = readyWhen;
        Answer(startAnswers);
        ui = new Thread(delegate () {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 25 };
            timer.Tick += delegate { Poll(); };
            timer.Start();
            new b4p(new string[0]);
            timer.Dispose();
            ready.Set();
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.IsBackground = true;
        ui.Start();
        Assert.True(ready.WaitOne(120000), "the program did not get ready");
    }

    public bool Ended { get { return ui.Join(20000); } }

    public void Answer(params DialogResult[] results) {
        lock (answers) foreach (DialogResult r in results) answers.Enqueue(r);
    }

    void Poll() {
        if (Program == null) Program = (b4p)Thread.GetData(Thread.GetNamedDataSlot("b4p"));
        foreach (Form form in new ArrayList(Application.OpenForms)) {
            if (form.GetType() != BoxType || !form.Visible || answered.Contains(form)) continue;
            answered.Add(form);
            lock (Seen) Seen.Add((string)BoxType.GetField("msgbox_text", Any).GetValue(form));
            MessageBoxButtons buttons = (MessageBoxButtons)BoxType.GetField("msgbox_buttons", Any).GetValue(form);
            DialogResult answer = buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.No;
            lock (answers) if (answers.Count > 0) answer = answers.Dequeue();
            form.DialogResult = answer;
        }
        if (Program != null && Program.tdRunning != null && readyWhen(this)) ready.Set();
    }

    /// <summary>Runs f on the program's UI thread and returns its result.</summary>
    public T Call<T>(Func<b4p, T> f) {
        if (Thread.CurrentThread == ui) return f(Program);
        T result = default(T);
        Exception error = null;
        Program.mainForm.Invoke((MethodInvoker)delegate {
            try { result = f(Program); } catch (Exception e) { error = e; }
        });
        if (error != null) throw error;
        return result;
    }

    /// <summary>Calls the program's sub by its method name, e.g. Sub("__board_roll_click").</summary>
    public string Sub(string name, params string[] args) {
        return Call(p => (string)typeof(b4p).GetMethod(name, Any).Invoke(p, args));
    }

    /// <summary>Starts the sub on the UI thread without waiting, for a sub that waits for a form.</summary>
    public void Post(string name, params string[] args) {
        Program.mainForm.BeginInvoke((MethodInvoker)delegate { typeof(b4p).GetMethod(name, Any).Invoke(Program, args); });
    }

    public void WaitFor(Func<bool> condition, string what) {
        for (int i = 0; i < 200 && !condition(); i++) Thread.Sleep(100);
        Assert.True(condition(), what);
    }

    public T Get<T>(string field) {
        return Call(p => (T)typeof(b4p).GetField(field, Any).GetValue(p));
    }

    public void Set(string field, object value) {
        Call(p => { typeof(b4p).GetField(field, Any).SetValue(p, value); return 0; });
    }

    public string Text(int index) {
        lock (Seen) return Seen[index];
    }

    public string LastSeen { get { lock (Seen) return Seen.Count == 0 ? "" : Seen[Seen.Count - 1]; } }

    public void Dispose() {
        if (ui.IsAlive && Program != null && Program.mainForm != null) {
            try { Call(p => { p.mainForm.Close(); return 0; }); } catch (Exception) { }
        }
        ui.Join(20000);
    }
}

/// <summary>A demo game at its player set-up form, for a class of tests to share.</summary>
public class StartedGame : Game {
    public StartedGame() : base(new DialogResult[0]) {
    }
}

// The program's controls. Each one knows its registered name and calls the sub registered as
// name + "_" + event (or the sub that AddRunTimeEvent names) when that event happens.
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Telnorel.EnhancedControls {
    public interface IEnhancedControl {
        void AddRunTimeEvent(string eventName, string subName);
    }

    /// <summary>Finds and calls the sub that handles one control's event.</summary>
    internal class EventSubs {
        private readonly b4p program;
        private readonly Hashtable subs = new Hashtable();

        public EventSubs(b4p program) {
            this.program = program;
        }

        public void Set(string eventName, string subName) {
            subs[eventName.ToLower(b4p.cul)] = subName.ToLower(b4p.cul);
        }

        /// <summary>Calls the event's sub with the given arguments; false when no sub handles it.</summary>
        public bool Raise(string name, string eventName, params object[] args) {
            return Call(program, name, (string)subs[eventName] ?? name + "_" + eventName, args);
        }

        /// <summary>Calls the registered sub as the sender named; false when there is none or the
        /// program is closing.</summary>
        public static bool Call(b4p program, string sender, string subName, params object[] args) {
            Delegate sub = program.htSubs[subName.ToLower(b4p.cul)] as Delegate;
            if (sub == null || program.quitFlag) return false;
            program.sender = sender;
            sub.DynamicInvoke(args);
            return true;
        }
    }

    public class CEnhancedObject {
        private readonly b4p program;
        public Hashtable htShemotAzamim = new Hashtable();

        public CEnhancedObject(b4p program) {
            this.program = program;
        }

        /// <summary>The control registered under the name in that module: ("io", "form1") is "__io_form1".</summary>
        public object GetControlStringOrRef(string module, string name) {
            return program.htControls["_" + Other.FixRuntimeControlName(name, module)];
        }

        /// <summary>The shared GotFocus handler: calls the sub "registered name_gotfocus".</summary>
        public void MetapelEruim(object sender, EventArgs e) {
            string name = (string)htShemotAzamim[sender];
            if (name != null) EventSubs.Call(program, name, name + "_gotfocus");
        }

        /// <summary>Helper objects (buffers, registry, requests) raise no events that a sub handles.</summary>
        public void AddEventsForUnknownControls(object obj, string name) {
        }

        /// <summary>Makes the object's event (found by name) call the given sub.</summary>
        public void AddRunTimeEvent(object obj, string name, string eventName, string subName) {
            EventInfo ev = obj.GetType().GetEvent(eventName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            ev.AddEventHandler(obj, new EventHandler(delegate(object s, EventArgs e) {
                EventSubs.Call(program, name, subName);
            }));
        }
    }

    public class CEnhancedForm : Form, IEnhancedControl {
        private readonly b4p program;
        private readonly EventSubs events;
        private bool closing;
        public string name;
        public Graphics graphics;

        public CEnhancedForm(b4p program) {
            this.program = program;
            events = new EventSubs(program);
            BackgroundImage = new Bitmap(Width, Height);
            graphics = Graphics.FromImage(BackgroundImage);
        }

        public void AddEvents() {
            Activated += delegate { events.Raise(name, "gotfocus"); };
        }

        public void AddRunTimeEvent(string eventName, string subName) {
            events.Set(eventName, subName);
        }

        /// <summary>
        /// Shows the form and makes it the current one; the first form shown is the main window.
        /// The form counts as having got the focus before show() returns.
        /// </summary>
        public void show() {
            Show();
            program.shownForm = this;
            if (program.mainForm == null) program.mainForm = this;
            OnActivated(EventArgs.Empty);
        }

        /// <summary>
        /// Runs the form's _close sub and hides it; closing the main window ends the program.
        /// Form.Close is kept for the main window: on a form never shown it disposes the form, and
        /// on a disabled one it does nothing.
        /// </summary>
        public void close() {
            if (this == program.mainForm) {
                Close();
            } else if (!closing) {
                RunClose();
                if (!IsDisposed) Hide();
            }
        }

        private void RunClose() {
            closing = true;
            try {
                events.Raise(name, "close");
            } finally {
                closing = false;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e) {
            base.OnFormClosing(e);
            if (program.quitFlag) return;
            if (closing) {
                e.Cancel = true;
                return;
            }
            RunClose();
            if (this != program.mainForm && !program.quitFlag) {
                // Every other form is shown again later, so it is hidden rather than disposed.
                e.Cancel = true;
                Hide();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e) {
            base.OnFormClosed(e);
            if (this == program.mainForm) {
                program.CloseProgram();
                Application.ExitThread();
            }
        }
    }

    public class CEnhancedTimer : Timer, IEnhancedControl, IEnabled {
        private readonly EventSubs events;
        public string name;

        public CEnhancedTimer(b4p program) {
            events = new EventSubs(program);
        }

        public void AddEvents() {
            Tick += delegate { events.Raise(name, "tick"); };
        }

        public void AddRunTimeEvent(string eventName, string subName) {
            events.Set(eventName, subName);
        }
    }

    public class CEnhancedTextBox : TextBox, IEnhancedControl {
        private readonly EventSubs events;
        public string name;
        /// <summary>Set by a keypress sub to keep the key out of the box.</summary>
        public bool handled;

        public CEnhancedTextBox(b4p program) {
            events = new EventSubs(program);
        }

        public bool multiline {
            get { return Multiline; }
            set { Multiline = value; }
        }

        public void AddEvents() {
            GotFocus += delegate { events.Raise(name, "gotfocus"); };
        }

        public void AddRunTimeEvent(string eventName, string subName) {
            events.Set(eventName, subName);
        }

        protected override void OnKeyPress(KeyPressEventArgs e) {
            handled = false;
            if (events.Raise(name, "keypress", e.KeyChar.ToString())) e.Handled = handled;
            base.OnKeyPress(e);
        }
    }

    public class CEnhancedButton : Button, IEnhancedControl {
        private readonly EventSubs events;
        public string name;

        public CEnhancedButton(b4p program) {
            events = new EventSubs(program);
        }

        public void AddEvents() {
            Click += delegate { events.Raise(name, "click"); };
        }

        public void AddRunTimeEvent(string eventName, string subName) {
            events.Set(eventName, subName);
        }
    }

    public class CEnhancedMenu : MenuItem, IEnhancedControl {
        private readonly b4p program;
        private readonly EventSubs events;
        public string name;

        public CEnhancedMenu(b4p program) {
            this.program = program;
            events = new EventSubs(program);
        }

        /// <summary>Puts the item on the menu bar of the form registered under formName.</summary>
        public void AddToObject(string formName) {
            Form form = (Form)program.htControls[formName];
            if (form.Menu == null) form.Menu = new MainMenu();
            form.Menu.MenuItems.Add(this);
        }

        public void AddEvents() {
            Click += delegate { events.Raise(name, "click"); };
        }

        public void AddRunTimeEvent(string eventName, string subName) {
            events.Set(eventName, subName);
        }
    }

    public class CEnhancedCombo : ComboBox, IEnhancedControl {
        private readonly EventSubs events;
        public string name;

        public CEnhancedCombo(b4p program) {
            events = new EventSubs(program);
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public void AddEvents() {
            SelectedIndexChanged += delegate { events.Raise(name, "selectionchanged", SelectedIndex.ToString(b4p.cul), Text); };
        }

        public void AddRunTimeEvent(string eventName, string subName) {
            events.Set(eventName, subName);
        }
    }

    public class CEnhancedListBox : ListBox, IEnhancedControl {
        private readonly EventSubs events;
        public string name;

        public CEnhancedListBox(b4p program) {
            events = new EventSubs(program);
        }

        public void AddEvents() {
            // Only a selected item is a selection: clearing the list raises no event for the sub.
            SelectedIndexChanged += delegate {
                if (SelectedIndex >= 0) events.Raise(name, "selectionchanged", SelectedIndex.ToString(b4p.cul), Items[SelectedIndex].ToString());
            };
        }

        public void AddRunTimeEvent(string eventName, string subName) {
            events.Set(eventName, subName);
        }
    }

    public class CEnhancedNumUpDown : NumericUpDown, IEnhancedControl {
        private readonly EventSubs events;
        public string name;

        public CEnhancedNumUpDown(b4p program) {
            events = new EventSubs(program);
        }

        /// <summary>No sub handles a number box's events.</summary>
        public void AddEvents() {
        }

        public void AddRunTimeEvent(string eventName, string subName) {
            events.Set(eventName, subName);
        }
    }

    public class CEnhancedLabel : Label {
        public string name;
        /// <summary>Which of the two alternating labels is the current one.</summary>
        public bool MyEnabled;

        public CEnhancedLabel(b4p program) {
        }
    }
}

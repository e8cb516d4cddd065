// Stand-in for the outside ControlEvents library: raises GotFocus for a wrapped control,
// and for a form when it is activated.
using System;
using System.Windows.Forms;

namespace ControlEvents {
    public class ControlEvents {
        public event EventHandler GotFocus;

        public ControlEvents(Control control) {
            if (control is Form) {
                ((Form)control).Activated += Raise;
            } else {
                control.GotFocus += Raise;
            }
        }

        private void Raise(object sender, EventArgs e) {
            if (GotFocus != null) GotFocus(this, e);
        }
    }
}

// Stand-in for the outside Hardware library: the clipboard's text (a device's about text is
// copied there before the program reads it).
using System.Windows.Forms;

namespace System {
    public class Hardware {
        public string GetClipboardData() {
            return Clipboard.GetText();
        }
    }
}

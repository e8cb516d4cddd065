// Stand-in for the outside StringsEx library: a text buffer, handed on to System.Text.StringBuilder.
using System;

namespace StringsEx {
    /// <summary>
    /// Passes appends, removals, length and text to a System.Text.StringBuilder; Dispose drops it.
    /// </summary>
    public class StringBuilder : IDisposable {
        private System.Text.StringBuilder text;

        public StringBuilder(int capacity) {
            text = new System.Text.StringBuilder(capacity);
        }

        public int Length {
            get { return text.Length; }
        }

        public void Append(string s) {
            text.Append(s);
        }

        public void Remove(int start, int count) {
            text.Remove(start, count);
        }

        public override string ToString() {
            return text.ToString();
        }

        public void Dispose() {
            text = null;
        }
    }
}

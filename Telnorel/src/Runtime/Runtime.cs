// Runtime support for the compiled program: the delegate types of the subs, the number format,
// the name-to-object table, the numeric comparer and the stream classes that htStreams holds.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;

namespace Telnorel {
    public partial class b4p {
        public delegate string del0();
        public delegate string del1(string a);
        public delegate string del2(string a, string b);
        public delegate string del3(string a, string b, string c);

        // Numbers are written and read with "." as the decimal point.
        public static CultureInfo cul = CultureInfo.InvariantCulture;
        public double scaleY = fixY;
    }

    /// <summary>Every control, timer, list and helper object, by its registered name.</summary>
    public class CHtControls : Hashtable {
    }

    /// <summary>Orders strings that hold numbers by their value, so "10" comes after "9".</summary>
    public class CCompareNumbers : IComparer {
        public int Compare(object x, object y) {
            return double.Parse(x.ToString(), b4p.cul).CompareTo(double.Parse(y.ToString(), b4p.cul));
        }
    }

    public interface IStream {
        void Close();
    }

    public interface IEnabled {
        bool Enabled { get; set; }
    }

    public class CStreamReader : StreamReader, IStream {
        public CStreamReader(string path, Encoding encoding) : base(path, encoding) {
        }
    }

    public class CStreamWriter : StreamWriter, IStream {
        public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding) {
        }
    }
}

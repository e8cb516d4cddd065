// Helpers the compiled subs call through b4p.Other: sounds, substrings, sort order and the
// mapping of a module's control or sub name to its registered key.
using System.Collections;
using System.Media;

namespace Telnorel {
    public class Other {
        private b4p program;

        public Other(b4p program) {
            this.program = program;
        }

        /// <summary>Plays a .wav file without waiting for it to end.</summary>
        public void Sound(string file) {
            new SoundPlayer(file).Play();
        }

        public string SubString(string s, int start, int count) {
            return s.Substring(start, count);
        }

        /// <summary>The sort order for ArrayList.Sort: 2 sorts numbers by value, any other mode
        /// compares the text.</summary>
        public IComparer GetComparar(int mode) {
            if (mode == 2) return new CCompareNumbers();
            return Comparer.DefaultInvariant;
        }

        /// <summary>
        /// "go" in module "io" gives "_io_go"; the caller adds one more "_" to get the key "__io_go".
        /// A name that carries its own module, such as "main.nextsub", keeps that module.
        /// </summary>
        public static string FixRuntimeControlName(string name, string module) {
            int dot = name.IndexOf('.');
            if (dot >= 0) {
                module = name.Substring(0, dot);
                name = name.Substring(dot + 1);
            }
            return ("_" + module + "_" + name).ToLower(b4p.cul);
        }
    }
}

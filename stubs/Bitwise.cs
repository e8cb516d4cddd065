// Stand-in for the outside Bitwise library: the number conversion the program calls.
namespace Bitwise {
    public class Bitwise {
        public string DecToHex(int value) {
            return value.ToString("X2");
        }
    }
}

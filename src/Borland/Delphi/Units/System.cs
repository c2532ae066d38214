/*
 * Holds the encoding for Ansi text, set once to Encoding.Default by the static constructor.
 */
using System.Text;

namespace Borland.Delphi.Units {

public class System {
    public static Encoding AnsiEncoding;

    static System() {
        AnsiEncoding = Encoding.Default;
    }
}

}

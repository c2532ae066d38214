/*
 * Mutable state of a text file: its mode number, file name, and current reader or writer.
 */
using System.IO;

namespace Borland.Delphi {

public class Text {
    public ushort Mode;
    public string Filename;
    public TextReader Reader;
    public TextWriter Writer;
}

}

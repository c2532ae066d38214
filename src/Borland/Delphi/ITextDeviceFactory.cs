/*
 * Contract for opening a Text in a numeric mode and closing it, each returning an int.
 */
namespace Borland.Delphi {

public interface ITextDeviceFactory {
    int Open(Text t, ushort Mode);
    int Close(Text t);
}

}

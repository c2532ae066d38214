/*
 * Attribute carrying one unsigned number, Kind, set by its constructor.
 */
using System;

namespace Borland.Delphi {

public class TMethodAttribute : Attribute {
    public uint Kind;

    public TMethodAttribute(uint Kind) {
        this.Kind = Kind;
    }
}

}

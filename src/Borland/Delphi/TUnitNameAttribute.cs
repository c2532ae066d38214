/*
 * Attribute carrying a unit name string, such as Borland.Delphi.System on ERuntimeError.
 */
using System;

namespace Borland.Delphi {

public class TUnitNameAttribute : Attribute {
    public string UnitName;

    public TUnitNameAttribute(string UnitName) {
        this.UnitName = UnitName;
    }
}

}

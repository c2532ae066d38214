/*
 * Attribute that carries one Type, given at construction, in its public AliasType field.
 */
using System;

namespace Borland.Delphi {

public class TAliasTypeAttribute : Attribute {
    public Type AliasType;

    public TAliasTypeAttribute(Type AliasType) {
        this.AliasType = AliasType;
    }
}

}

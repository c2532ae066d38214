/*
 * Base for class references: the type handle of the described class plus its parent's reference.
 */
using System;

namespace Borland.Delphi {

public class a {
    public RuntimeTypeHandle FInstanceTypeHandle;
    public a FClassParent;
}

}

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace Borland.Delphi {

[TUnitName("Borland.Delphi.System")]
public class ERuntimeError : Exception {
    static ERuntimeError() {
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }

    public ERuntimeError() {
    }

    public ERuntimeError(string message) : 
            base(message) {
    }

    public ERuntimeError(string message, Exception innerException) : 
            base(message, innerException) {
    }

    [CLSCompliant(false), ComVisible(false)]
    public class aw : a {
        public static ERuntimeError.aw di;

        public aw() {
            FInstanceTypeHandle = typeof(ERuntimeError).TypeHandle;
        }

        static aw() {
            di = new ERuntimeError.aw();
            RuntimeHelpers.RunClassConstructor(typeof(ERuntimeError).TypeHandle);
        }

        public virtual object __n44d8890f883820620ec58307() {
            object e = new ERuntimeError();
            return e;
        }

        public virtual object __n44d8890f883820620ec58307(string message) {
            object e = new ERuntimeError(message);
            return e;
        }

        public virtual object __n44d8890f883820620ec58307(string message, Exception innerException) {
            object e = new ERuntimeError(message, innerException);
            return e;
        }
    }

}
}

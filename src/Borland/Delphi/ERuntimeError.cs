/*
 * Defines a runtime error exception and its nested class reference aw. The single instance di
 * records ERuntimeError's type handle. Its virtual overloads build the exception with no
 * arguments, with a message, or with a message and an inner exception. Code that holds only an aw
 * can create the error this way, including through a derived reference that overrides the
 * overloads.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace Borland.Delphi {

[TUnitName("Borland.Delphi.System")]
public class ERuntimeError : Exception {
    static ERuntimeError() {
        // Runs the static constructor of Borland.Delphi.Units.System, which sets AnsiEncoding,
        // before any ERuntimeError is used.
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
            // ClassName, ClassInfo and InheritsFrom in TObjectHelper read this handle;
            // FClassParent stays null for this reference.
            FInstanceTypeHandle = typeof(ERuntimeError).TypeHandle;
        }

        static aw() {
            di = new ERuntimeError.aw();
            RuntimeHelpers.RunClassConstructor(typeof(ERuntimeError).TypeHandle);
        }

        public virtual object __n44d8890f883820620ec58307() {
            return new ERuntimeError();
        }

        public virtual object __n44d8890f883820620ec58307(string message) {
            return new ERuntimeError(message);
        }

        public virtual object __n44d8890f883820620ec58307(string message, Exception innerException) {
            return new ERuntimeError(message, innerException);
        }
    }

}
}

/*
 * Defines an exception type with the three usual constructors and a nested metaclass whose shared
 * Instance can create new exceptions of this type. The exception's static constructor forces the
 * Borland.Delphi.Units.System class constructor to run. The metaclass's static constructor creates
 * Instance first and then triggers the exception's class constructor, so touching either type sets
 * up that whole chain.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace Borland.Delphi {

[TUnitName("Borland.Delphi.System")]
public class EClassDelegatorError : Exception {
    static EClassDelegatorError() {
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }

    public EClassDelegatorError() {
    }

    public EClassDelegatorError(string message) : 
            base(message) {
    }

    public EClassDelegatorError(string message, Exception innerException) : 
            base(message, innerException) {
    }

    [CLSCompliant(false), ComVisible(false)]
    public class MetaEClassDelegatorError : a {
        /// <summary>
        /// Set once by the static constructor below; creating a metaclass with the public
        /// constructor does not replace it.
        /// </summary>
        public static EClassDelegatorError.MetaEClassDelegatorError Instance;

        public MetaEClassDelegatorError() {
            // Ties this metaclass to the exception type, so each metaclass instance describes
            // EClassDelegatorError rather than any other type.
            FInstanceTypeHandle = typeof(EClassDelegatorError).TypeHandle;
        }

        static MetaEClassDelegatorError() {
            Instance = new EClassDelegatorError.MetaEClassDelegatorError();
            RuntimeHelpers.RunClassConstructor(typeof(EClassDelegatorError).TypeHandle);
        }

        /// <summary>
        /// Each overload passes its arguments unchanged to the matching exception constructor and
        /// returns the new exception typed as object.
        /// </summary>
        public virtual object __n44d8890f883820620ec58307() {
            return new EClassDelegatorError();
        }

        public virtual object __n44d8890f883820620ec58307(string message) {
            return new EClassDelegatorError(message);
        }

        public virtual object __n44d8890f883820620ec58307(string message, Exception innerException) {
            return new EClassDelegatorError(message, innerException);
        }
    }

}
}

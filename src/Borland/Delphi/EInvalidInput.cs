/*
 * Declares an invalid-input exception that derives from ERuntimeError, together with a metaclass
 * that creates it. Its structure matches EDiskFull's. Both static constructors trigger the System
 * unit's class constructor, directly or through the exception type. The metaclass overrides the
 * three creation overloads, so callers that hold only a base metaclass reference still get an
 * EInvalidInput.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace Borland.Delphi {

[TUnitName("Borland.Delphi.System")]
public class EInvalidInput : ERuntimeError {
    static EInvalidInput() {
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }

    public EInvalidInput() {
    }

    public EInvalidInput(string message) : 
            base(message) {
    }

    public EInvalidInput(string message, Exception innerException) : 
            base(message, innerException) {
    }

    [CLSCompliant(false), ComVisible(false)]
    public class MetaEInvalidInput : ERuntimeError.aw {
        public static EInvalidInput.MetaEInvalidInput Instance;

        public MetaEInvalidInput() {
            FInstanceTypeHandle = typeof(EInvalidInput).TypeHandle;
            // Without this parent entry, nothing on this metaclass records that it sits under
            // ERuntimeError.aw.di.
            FClassParent = ERuntimeError.aw.di;
        }

        static MetaEInvalidInput() {
            Instance = new EInvalidInput.MetaEInvalidInput();
            // Instance is assigned before the exception's class constructor runs, so it is already
            // set while that constructor runs.
            RuntimeHelpers.RunClassConstructor(typeof(EInvalidInput).TypeHandle);
        }

        /// <summary>
        /// Each overload forwards its arguments as given, including a null message or a null inner
        /// exception.
        /// </summary>
        public override object __n44d8890f883820620ec58307() {
            return new EInvalidInput();
        }

        public override object __n44d8890f883820620ec58307(string message) {
            return new EInvalidInput(message);
        }

        public override object __n44d8890f883820620ec58307(string message, Exception innerException) {
            return new EInvalidInput(message, innerException);
        }
    }

}

}

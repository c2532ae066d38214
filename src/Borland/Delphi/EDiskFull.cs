/*
 * Declares a disk-full exception that derives from ERuntimeError and a nested metaclass that
 * derives from ERuntimeError's metaclass. The metaclass records this type and its parent, and its
 * overrides create EDiskFull objects. Static constructors run the System unit's class constructor
 * and build the shared Instance before the exception type is initialized.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace Borland.Delphi {

[TUnitName("Borland.Delphi.System")]
public class EDiskFull : ERuntimeError {
    static EDiskFull() {
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }

    public EDiskFull() {
    }

    public EDiskFull(string message) : 
            base(message) {
    }

    public EDiskFull(string message, Exception innerException) : 
            base(message, innerException) {
    }

    [CLSCompliant(false), ComVisible(false)]
    public class MetaEDiskFull : ERuntimeError.aw {
        public static EDiskFull.MetaEDiskFull Instance;

        public MetaEDiskFull() {
            FInstanceTypeHandle = typeof(EDiskFull).TypeHandle;
            // The parent entry is copied from ERuntimeError.aw.di, which places this metaclass
            // under ERuntimeError's.
            FClassParent = ERuntimeError.aw.di;
        }

        static MetaEDiskFull() {
            Instance = new EDiskFull.MetaEDiskFull();
            RuntimeHelpers.RunClassConstructor(typeof(EDiskFull).TypeHandle);
        }

        /// <summary>
        /// Because these are overrides, a call made through an ERuntimeError.aw reference that
        /// holds this metaclass creates an EDiskFull, not the parent exception.
        /// </summary>
        public override object __n44d8890f883820620ec58307() {
            return new EDiskFull();
        }

        public override object __n44d8890f883820620ec58307(string message) {
            return new EDiskFull(message);
        }

        public override object __n44d8890f883820620ec58307(string message, Exception innerException) {
            return new EDiskFull(message, innerException);
        }
    }

}

}

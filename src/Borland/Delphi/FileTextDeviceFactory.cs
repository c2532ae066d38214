/*
 * Opens and closes the reader or writer of a Text record on a disk file and tracks the record's
 * mode as a ushort code. Open swaps in a StreamReader or a StreamWriter on t.Filename, depending
 * on the requested code, and Close releases both streams and stores 55216. The remaining members
 * forward to TObjectHelper, and the nested metaclass gives a shared Instance that can create new
 * factories.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Delphi {
internal class FileTextDeviceFactory : ITextDeviceFactory {
    public int Open(Text t, ushort Mode) {
        // Because the subtraction is done as unsigned, any current mode below 55217 wraps to a
        // large value, so the body runs only when t.Mode is 55217, 55218 or 55219. For any other
        // current mode, Open returns 0 without touching the streams.
        if (t.Mode - 55217U <= 2U) {
            if (Mode == 55217U) {
                // The reader uses Units.System.AnsiEncoding, and the true argument lets a
                // byte-order mark in the file override that encoding.
                t.Reader = new System.IO.StreamReader(t.Filename, Units.System.AnsiEncoding, true);
                t.Writer = null;
            }
            else if ((Mode & 55218U) == 55218U) {
                // The second argument is StreamWriter's append flag, so 55219 adds to the end of
                // an existing file and 55218 overwrites it. An unopenable path makes the
                // constructor throw before t.Mode changes.
                t.Writer = new System.IO.StreamWriter(t.Filename, Mode == 55219U);
                t.Reader = null;
            }
            t.Mode = Mode;
        }
        // Returns 0 on every path; failures surface only as exceptions from the stream
        // constructors.
        return 0;
    }

    public int Close(Text t) {
        // The casts require the stored objects to be a StreamReader and a StreamWriter; any other
        // type throws InvalidCastException here.
        if (t.Reader != null) ((System.IO.StreamReader)t.Reader).BaseStream.Close();
        if (t.Writer != null) ((System.IO.StreamWriter)t.Writer).BaseStream.Close();
        t.Reader = null;
        t.Writer = null;
        // 55216 lies outside 55217–55219, so a later Open on this record takes no action until
        // something else sets t.Mode back into that range.
        t.Mode = 55216;
        return 0;
    }

    public FileTextDeviceFactory() {
    }

    public void Free() {
        TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(a))]
    public a ClassType() {
        return TObjectHelper.ClassType(this);
    }

    /// <summary>
    /// These static class-level members take the metaclass as Self and pass it straight to the
    /// TObjectHelper routine of the same name.
    /// </summary>
    [TMethodAttribute(4u)]
    public static string ClassName(FileTextDeviceFactory.MetaFileTextDeviceFactory Self) {
        return TObjectHelper.ClassName(Self);
    }

    [TMethodAttribute(4u)]
    public static bool ClassNameIs(FileTextDeviceFactory.MetaFileTextDeviceFactory Self, [In] string Name) {
        return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethodAttribute(4u)]
    [return: TAliasType(typeof(a))]
    public static a ClassParent(FileTextDeviceFactory.MetaFileTextDeviceFactory Self) {
        return TObjectHelper.ClassParent(Self);
    }

    [TMethodAttribute(4u)]
    public static System.Type ClassInfo(FileTextDeviceFactory.MetaFileTextDeviceFactory Self) {
        return TObjectHelper.ClassInfo(Self);
    }

    [TMethodAttribute(4u)]
    public static bool InheritsFrom(FileTextDeviceFactory.MetaFileTextDeviceFactory Self, a AClass) {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(FileTextDeviceFactory.MetaFileTextDeviceFactory Self, [In] string AName) {
        return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethodAttribute(4u)]
    public static string MethodName(FileTextDeviceFactory.MetaFileTextDeviceFactory Self, System.Reflection.MemberInfo ACode) {
        return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName) {
        return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message) {
        TObjectHelper.Dispatch(this, ref Message);
    }

    static FileTextDeviceFactory() {
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
    }

    [ComVisible(false), CLSCompliant(false)]
    protected internal class MetaFileTextDeviceFactory : a {

        public static FileTextDeviceFactory.MetaFileTextDeviceFactory Instance;

        public MetaFileTextDeviceFactory() {
            FInstanceTypeHandle = typeof(FileTextDeviceFactory).TypeHandle;
        }

        /// <summary>
        /// Instance is created before FileTextDeviceFactory's class constructor is triggered, and
        /// that constructor in turn runs the System unit's.
        /// </summary>
        static MetaFileTextDeviceFactory() {
            Instance = new FileTextDeviceFactory.MetaFileTextDeviceFactory();
            RuntimeHelpers.RunClassConstructor(typeof(FileTextDeviceFactory).TypeHandle);
        }

        public virtual object __n44d8890f883820620ec58307() {
            return new FileTextDeviceFactory();
        }
    }

}

}

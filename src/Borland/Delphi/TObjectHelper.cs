/*
 * Static helpers that give objects class-reference behaviour through reflection. ClassType finds
 * the reference object for an instance's runtime type. The other helpers take such an a and answer
 * name, parent, inheritance, method and field queries from its stored type handle or parent link.
 * Free disposes the object only if it implements IDisposable.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Borland.Delphi {

public static class TObjectHelper {
    const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    public static void Free(object Self) {
        IDisposable d = Self as IDisposable;
        if (d != null) d.Dispose();
    }

    public static a ClassType(object Self) {
        // Searches the nested types of the object's runtime type. The first subclass of a that has
        // a public static field of its own type wins, and null is returned if none has one.
        foreach (Type t in Self.GetType().GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic)) {
            if (!t.IsSubclassOf(typeof(a))) continue;
            // The static constructor is run first, so the singleton field is already assigned when
            // it is read.
            RuntimeHelpers.RunClassConstructor(t.TypeHandle);
            foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
                if (f.FieldType == t) return (a)f.GetValue(null);
        }
        return null;
    }

    public static string ClassName(a Self) {
        return ClassInfo(Self).Name;
    }

    public static bool ClassNameIs(a Self, string Name) {
        return string.Equals(ClassName(Self), Name, StringComparison.OrdinalIgnoreCase);
    }

    public static a ClassParent(a Self) {
        return Self.FClassParent;
    }

    public static Type ClassInfo(a Self) {
        return Type.GetTypeFromHandle(Self.FInstanceTypeHandle);
    }

    public static bool InheritsFrom(a Self, a AClass) {
        // True when Self's type equals or derives from AClass's type, so a reference always
        // inherits from itself.
        return ClassInfo(AClass).IsAssignableFrom(ClassInfo(Self));
    }

    public static MemberInfo MethodAddress(a Self, string AName) {
        // The lookup ignores case and covers public, non-public, instance and static methods. With
        // overloads only the first match is returned, and null if there is none.
        MemberInfo[] m = ClassInfo(Self).GetMember(AName, MemberTypes.Method, All | BindingFlags.IgnoreCase);
        return m.Length > 0 ? m[0] : null;
    }

    public static string MethodName(a Self, MemberInfo ACode) {
        return ACode.Name;
    }

    public static object FieldAddress(object Self, string AName) {
        // Returns the FieldInfo itself rather than the field's value, matched ignoring case, or
        // null if there is no such field.
        return Self.GetType().GetField(AName, All | BindingFlags.IgnoreCase);
    }

    public static void Dispatch(object Self, ref object Message) {
        // No class here declares a message handler, so the message is left as it is.
    }
}

}

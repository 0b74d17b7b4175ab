/*
 * Declares a series of internal attribute classes that all share the name
 * CppInlineNamespaceAttribute, each in its own vc.cppcli.attributes namespace. Each accepts only a
 * string at assembly level and keeps nothing from it. Three internal structs in
 * melranex.locker.bindings follow; they mark unmanaged native types and fix their byte sizes.
 * Linkshare.FromCppOpt takes a pointer to the Linkshare struct here and tests its first eight
 * bytes against zero. The public LinkshareProtection enum at the end is the value a
 * LinkshareProtectionTransaction delivers.
 */
namespace vc.cppcli.attributes.d {
    /// <summary>
    /// AttributeTargets.Assembly allows this attribute only in [assembly: ...] form, and
    /// AllowMultiple = true lets one assembly carry several of them with different names.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        /// <summary>
        /// The name argument is accepted and dropped, so an instance from GetCustomAttributes
        /// carries no data. The string survives only in metadata, readable through
        /// CustomAttributeData.ConstructorArguments.
        /// </summary>
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.g {
    /// <summary>
    /// Each copy is a distinct type, so a reflection lookup must name the exact namespace. Asking
    /// for the d variant never finds attributes applied with this one.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.h {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        /// <summary>
        /// Attribute arguments must be compile-time constants, so the name has to be a string
        /// literal or a const string.
        /// </summary>
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.i {
    /// <summary>
    /// The class is not sealed. A derived attribute class would inherit these usage rules unless it
    /// declared its own AttributeUsage.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.j {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        /// <summary>
        /// Passing null compiles and is stored in metadata as a null string; the empty constructor
        /// treats it like any other value.
        /// </summary>
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.m {
    /// <summary>
    /// Placing this attribute on a class, method or anything other than an assembly is a compile
    /// error.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.n {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.q {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        /// <summary>
        /// Callers may drop the Attribute suffix and write CppInlineNamespace(...), so renaming the
        /// class changes that short form as well.
        /// </summary>
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.u {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.w {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        /// <summary>
        /// Importing two of these namespaces with using directives makes the simple name ambiguous,
        /// so applications should qualify it fully.
        /// </summary>
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.y {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.z {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.aa {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.ab {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        /// <summary>
        /// There is no parameterless constructor, so the attribute cannot be applied without a name
        /// argument.
        /// </summary>
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.ac {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.ad {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.ae {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.af {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        /// <summary>
        /// The class declares no properties or public fields, so named arguments such as Foo = 1 in
        /// the attribute list do not compile.
        /// </summary>
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.ag {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.ah {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.ai {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.aj {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.ak {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        /// <summary>
        /// Inherited in AttributeUsage defaults to true, but it has no effect here because
        /// assemblies have no base to inherit from.
        /// </summary>
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.al {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.am {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.an {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.ao {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.ap {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.aq {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.ar {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.at {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.au {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        /// <summary>
        /// The constructor body is empty, so creating the attribute through reflection cannot fail
        /// because of the argument's value.
        /// </summary>
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.av {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.aw {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.ax {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.ay {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.az {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.ba {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.bb {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.bc {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.bd {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        /// <summary>
        /// Deleting any of these classes would break every assembly-level attribute line that
        /// applies it by its full name.
        /// </summary>
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.be {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.bf {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.bi {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.bj {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.bk {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.bl {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.bm {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.bn {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.bo {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.bp {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        /// <summary>
        /// Adding a property to keep the name would change only this variant; each namespace holds
        /// a separate copy.
        /// </summary>
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.bq {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.br {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.bs {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.bt {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.bu {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.bv {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.bx {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.bz {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.cb {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.cc {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        /// <summary>
        /// Repeating the same name twice in this namespace's attribute is allowed by AllowMultiple
        /// and yields two separate metadata entries.
        /// </summary>
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.cd {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.ce {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.cf {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.cg {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.ch {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace vc.cppcli.attributes.ci {
    [System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : System.Attribute {
        /// <summary>
        /// Like the variants before it, this one records nothing at run time, and only the metadata
        /// keeps its string.
        /// </summary>
        public CppInlineNamespaceAttribute(string name) {
        }
    }
}

namespace melranex.locker.bindings {
    /// <summary>
    /// Sequential layout with Size=176 reserves 176 bytes although only an eight-byte field is
    /// named. The remaining 168 bytes have no field, so managed code reaches them only through
    /// pointers.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=176)]
    [System.Runtime.CompilerServices.UnsafeValueType()]
    [System.Runtime.CompilerServices.NativeCppClass()]
    internal struct DeletedNode {
    /// <summary>
    /// This is the only named member and covers bytes 0 to 7, the word that a cast such as
    /// *(long*)p reads.
    /// </summary>
    private long _storage;
    }
}

namespace melranex.locker.bindings {
    /// <summary>
    /// Size=8 equals the single long, so the whole struct is the word Linkshare.FromCppOpt compares
    /// with zero: 0 gives null, and any other value goes to LinkshareTypeMarshaller.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
    [System.Runtime.CompilerServices.NativeCppClass()]
    internal struct Linkshare {
    private long _storage;
    }
}

namespace melranex.locker.bindings {
    /// <summary>
    /// Size=40 means the named long spans the first 8 bytes and 32 more follow unnamed. This
    /// internal struct is separate from the public ralveria.LinkshareCreationResult class.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=40)]
    [System.Runtime.CompilerServices.NativeCppClass()]
    internal struct LinkshareCreationResult {
    private long _storage;
    }
}

namespace ralveria {
    /// <summary>
    /// With no explicit values, Secret is 0 and SecretAndPassword is 1, so
    /// default(LinkshareProtection) is Secret and reordering the members changes their numbers. Any
    /// other int can still be cast to this type, so switches over it need a default branch.
    /// </summary>
    public enum LinkshareProtection {
        Secret, 
        SecretAndPassword, 
    }
}

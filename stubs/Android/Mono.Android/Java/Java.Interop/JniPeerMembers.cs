// Stand-in for Java.Interop's JniPeerMembers, JniObjectReference and JniArgumentValue: a member
// id ("name.(sig)ret" or "name.descriptor") is decoded, the arguments are turned back into
// objects and the Java class registered in JavaClasses answers; fields live in the Java object.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
    public enum JniObjectReferenceType
    {
        Invalid,
        Local,
        Global,
        WeakGlobal,
    }

    public struct JniObjectReference
    {
        public IntPtr Handle { get; }
        public JniObjectReferenceType Type { get; }
        public bool IsValid => Handle != IntPtr.Zero;

        public JniObjectReference(IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
        {
            Handle = handle;
            Type = type;
        }
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] bool z;
        [FieldOffset(0)] sbyte b;
        [FieldOffset(0)] char c;
        [FieldOffset(0)] short s;
        [FieldOffset(0)] int i;
        [FieldOffset(0)] long j;
        [FieldOffset(0)] float f;
        [FieldOffset(0)] double d;
        [FieldOffset(0)] IntPtr l;

        public JniArgumentValue(bool value) : this() { z = value; }
        public JniArgumentValue(sbyte value) : this() { b = value; }
        public JniArgumentValue(char value) : this() { c = value; }
        public JniArgumentValue(short value) : this() { s = value; }
        public JniArgumentValue(int value) : this() { i = value; }
        public JniArgumentValue(long value) : this() { j = value; }
        public JniArgumentValue(float value) : this() { f = value; }
        public JniArgumentValue(double value) : this() { d = value; }
        public JniArgumentValue(IntPtr value) : this() { l = value; }
        public JniArgumentValue(JniObjectReference value) : this() { l = value.Handle; }
        public JniArgumentValue(IJavaObject value) : this() { l = value?.Handle ?? IntPtr.Zero; }

        internal object Decode(char kind)
        {
            switch (kind)
            {
                case 'Z': return z;
                case 'B': return (int)b;
                case 'C': return c;
                case 'S': return (int)s;
                case 'I': return i;
                case 'J': return j;
                case 'F': return f;
                case 'D': return d;
                default: return JniHandles.ToJava(l);
            }
        }
    }

    [AttributeUsage(AttributeTargets.Constructor)]
    public sealed class JniConstructorAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute()
        {
        }

        public ExportAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }

    public sealed class JniType
    {
        internal JniType(string name)
        {
            Name = name;
            // Any name gets a class reference here without a lookup. Java.Interop's JniType finds
            // the class through JNI and throws when no such class exists.
            PeerReference = new JniObjectReference(JniHandles.Add(new JavaClassRef { Name = name }, true), JniObjectReferenceType.Global);
        }

        public string Name { get; }
        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers
    {
        JniType type;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType => type ??= new JniType(JniPeerTypeName);
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }

        /// <summary>"name.(sig)ret" → name, "(sig)ret"; the parameter kinds (first letter of each type) and the return kind.</summary>
        internal static (string Name, string Signature, List<char> Params, char Return) Decode(string encodedMember)
        {
            int dot = encodedMember.IndexOf(".(", StringComparison.Ordinal);
            string name = dot < 0 ? encodedMember : encodedMember.Substring(0, dot);
            string sig = dot < 0 ? "()V" : encodedMember.Substring(dot + 1);
            var kinds = new List<char>();
            int i = 1;
            while (sig[i] != ')')
            {
                kinds.Add(sig[i]);
                i = SkipType(sig, i);
            }
            return (name, sig, kinds, sig[i + 1]);
        }

        static int SkipType(string sig, int i)
        {
            while (sig[i] == '[')
                i++;
            return sig[i] == 'L' ? sig.IndexOf(';', i) + 1 : i + 1;
        }

        internal unsafe object Call(string encodedMember, IJavaObject self, JniArgumentValue* parameters, bool isStatic)
        {
            var m = Decode(encodedMember);
            var args = new object[m.Params.Count];
            for (int i = 0; i < args.Length; i++)
                args[i] = parameters[i].Decode(m.Params[i]);
            var instance = self == null ? null : (JavaInstance)JniHandles.Get(self.Handle);
            var chain = JavaClasses.Chain(instance?.ClassName ?? JniPeerTypeName, instance?.PeerType ?? ManagedPeerType);
            if (isStatic)
                chain = new List<string> { JniPeerTypeName };
            return JavaClasses.Call(chain, JniHandles.Self(self), m.Name, m.Signature, args);
        }

        internal static JavaInstance Instance(IJavaObject self)
        {
            if (self == null || self.Handle == IntPtr.Zero)
                throw new ArgumentNullException(nameof(self), "Java object without a handle");
            return (JavaInstance)JniHandles.Get(self.Handle);
        }

        public sealed class JniInstanceMethods
        {
            readonly JniPeerMembers members;

            internal JniInstanceMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            /// <summary>
            /// constructorSignature and parameters are ignored, and this step only allocates the
            /// object. The Java constructor runs later, in FinishCreateInstance, through the
            /// registered class. Java.Interop's version instead calls the constructor here, with
            /// these arguments, when declaringType is the bound type.
            /// </summary>
            public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                var name = JavaClasses.Chain(null, declaringType)[0];
                var o = new JavaInstance { PeerType = declaringType, ClassName = name };
                return new JniObjectReference(JniHandles.Add(o, false), JniObjectReferenceType.Local);
            }

            public unsafe void FinishCreateInstance(string constructorSignature, IJavaObject self, JniArgumentValue* parameters)
            {
                members.Call("<init>." + constructorSignature, self, parameters, false);
            }

            public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters) => new JniObjectReference(JniHandles.FromJava(members.Call(encodedMember, self, parameters, false)), JniObjectReferenceType.Local);
            public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters) => members.Call(encodedMember, self, parameters, false);
            public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters) => Convert.ToBoolean(members.Call(encodedMember, self, parameters, false));
            public unsafe int InvokeVirtualInt32Method(string encodedMember, IJavaObject self, JniArgumentValue* parameters) => Convert.ToInt32(members.Call(encodedMember, self, parameters, false));
            public unsafe long InvokeVirtualInt64Method(string encodedMember, IJavaObject self, JniArgumentValue* parameters) => Convert.ToInt64(members.Call(encodedMember, self, parameters, false));
            public unsafe JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters) => InvokeVirtualObjectMethod(encodedMember, self, parameters);
            public unsafe void InvokeAbstractVoidMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters) => InvokeVirtualVoidMethod(encodedMember, self, parameters);
            public unsafe bool InvokeAbstractBooleanMethod(string encodedMember, IJavaObject self, JniArgumentValue* parameters) => InvokeVirtualBooleanMethod(encodedMember, self, parameters);
            public unsafe int InvokeAbstractInt32Method(string encodedMember, IJavaObject self, JniArgumentValue* parameters) => InvokeVirtualInt32Method(encodedMember, self, parameters);
        }

        public sealed class JniStaticMethods
        {
            readonly JniPeerMembers members;

            internal JniStaticMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => new JniObjectReference(JniHandles.FromJava(members.Call(encodedMember, null, parameters, true)), JniObjectReferenceType.Local);
            public unsafe void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => members.Call(encodedMember, null, parameters, true);
            public unsafe bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => Convert.ToBoolean(members.Call(encodedMember, null, parameters, true));
            public unsafe int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => Convert.ToInt32(members.Call(encodedMember, null, parameters, true));
            public unsafe long InvokeInt64Method(string encodedMember, JniArgumentValue* parameters) => Convert.ToInt64(members.Call(encodedMember, null, parameters, true));
        }

        public sealed class JniInstanceFields
        {
            internal JniInstanceFields(JniPeerMembers members)
            {
            }

            /// <summary>
            /// Any field name is accepted, and an unset one reads as null (0 or false for
            /// primitives). JNI throws NoSuchFieldError for a field the class doesn't declare.
            /// </summary>
            object Get(string encodedMember, IJavaObject self) => Instance(self).Fields.TryGetValue(encodedMember, out var v) ? v : null;

            public JniObjectReference GetObjectValue(string encodedMember, IJavaObject self) => new JniObjectReference(JniHandles.FromJava(Get(encodedMember, self)), JniObjectReferenceType.Local);
            public int GetInt32Value(string encodedMember, IJavaObject self) => Convert.ToInt32(Get(encodedMember, self));
            public long GetInt64Value(string encodedMember, IJavaObject self) => Convert.ToInt64(Get(encodedMember, self));
            public bool GetBooleanValue(string encodedMember, IJavaObject self) => Convert.ToBoolean(Get(encodedMember, self));
            public void SetValue(string encodedMember, IJavaObject self, int value) => Instance(self).Fields[encodedMember] = value;
            public void SetValue(string encodedMember, IJavaObject self, long value) => Instance(self).Fields[encodedMember] = value;
            public void SetValue(string encodedMember, IJavaObject self, bool value) => Instance(self).Fields[encodedMember] = value;
            public void SetValue(string encodedMember, IJavaObject self, JniObjectReference value) => Instance(self).Fields[encodedMember] = JniHandles.ToJava(value.Handle);
        }

        public sealed class JniStaticFields
        {
            readonly JniPeerMembers members;

            internal JniStaticFields(JniPeerMembers members)
            {
                this.members = members;
            }

            /// <summary>
            /// A static field that was never set with SetStaticField throws NoSuchFieldError here.
            /// In JNI, a declared static field that was never assigned reads as its default value
            /// (0, false or null).
            /// </summary>
            object Get(string encodedMember) => JavaClasses.GetStaticField(members.JniPeerTypeName, encodedMember);

            public JniObjectReference GetObjectValue(string encodedMember) => new JniObjectReference(JniHandles.FromJava(Get(encodedMember)), JniObjectReferenceType.Local);
            public int GetInt32Value(string encodedMember) => Convert.ToInt32(Get(encodedMember));
            public long GetInt64Value(string encodedMember) => Convert.ToInt64(Get(encodedMember));
            public bool GetBooleanValue(string encodedMember) => Convert.ToBoolean(Get(encodedMember));
            public void SetValue(string encodedMember, int value) => JavaClasses.SetStaticField(members.JniPeerTypeName, encodedMember, value);
            public void SetValue(string encodedMember, long value) => JavaClasses.SetStaticField(members.JniPeerTypeName, encodedMember, value);
            public void SetValue(string encodedMember, bool value) => JavaClasses.SetStaticField(members.JniPeerTypeName, encodedMember, value);
            public void SetValue(string encodedMember, JniObjectReference value) => JavaClasses.SetStaticField(members.JniPeerTypeName, encodedMember, JniHandles.ToJava(value.Handle));
        }
    }
}

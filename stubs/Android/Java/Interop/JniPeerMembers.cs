// Stands in for Java.Interop's JniPeerMembers (with its instance/static method and field tables), JniType,
// JniObjectReference, JniArgumentValue and IJavaPeerable: how the generated bindings reach the members of
// their Java class. There is no Java VM here, so every member lookup fails as a missing Java class fails
// (Java.Lang.NoClassDefFoundError naming the class).
using System;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
	public interface IJavaPeerable : IDisposable
	{
		JniPeerMembers JniPeerMembers { get; }
	}

	public struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue
	{
		[FieldOffset (0)] readonly long j;
		[FieldOffset (0)] readonly float f;
		[FieldOffset (0)] readonly double d;

		public JniArgumentValue (bool value) : this () { j = value ? 1 : 0; }
		public JniArgumentValue (int value) : this () { j = value; }
		public JniArgumentValue (long value) : this () { j = value; }
		public JniArgumentValue (float value) : this () { f = value; }
		public JniArgumentValue (double value) : this () { d = value; }
		public JniArgumentValue (IntPtr value) : this () { j = (long) value; }
	}

	public sealed class JniType
	{
		JniType () { }

		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields (this);
			StaticFields = new JniStaticFields (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType => throw Missing ();

		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		Exception Missing () => JNIEnv.NoJava (JniPeerTypeName);

		public abstract class Table
		{
			internal Table (JniPeerMembers members) { Members = members; }
			internal JniPeerMembers Members { get; }
			protected Exception Missing () => Members.Missing ();
		}

		public sealed unsafe class JniInstanceMethods : Table
		{
			internal JniInstanceMethods (JniPeerMembers members) : base (members) { }

			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) => throw Missing ();
			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) => throw Missing ();

			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw Missing ();
			public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw Missing ();
			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw Missing ();
			public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw Missing ();
			public long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw Missing ();

			public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw Missing ();
			public void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw Missing ();
			public bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw Missing ();
			public long InvokeAbstractInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw Missing ();
			public float InvokeAbstractSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw Missing ();
		}

		public sealed unsafe class JniStaticMethods : Table
		{
			internal JniStaticMethods (JniPeerMembers members) : base (members) { }

			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => throw Missing ();
			public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => throw Missing ();
			public bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => throw Missing ();
			public int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) => throw Missing ();
			public float InvokeSingleMethod (string encodedMember, JniArgumentValue* parameters) => throw Missing ();
		}

		public sealed class JniInstanceFields : Table
		{
			internal JniInstanceFields (JniPeerMembers members) : base (members) { }

			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) => throw Missing ();
			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) => throw Missing ();
		}

		public sealed class JniStaticFields : Table
		{
			internal JniStaticFields (JniPeerMembers members) : base (members) { }

			public JniObjectReference GetObjectValue (string encodedMember) => throw Missing ();
			public long GetInt64Value (string encodedMember) => throw Missing ();
			public void SetValue (string encodedMember, JniObjectReference value) => throw Missing ();
			public void SetValue (string encodedMember, long value) => throw Missing ();
		}
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string [] typeParameters)
		{
			TypeParameters = typeParameters;
		}

		public string [] TypeParameters { get; }
	}
}

/*
 * Exposes a Java registration-data object to .NET by forwarding each member through JNI to the
 * Java class registered as com/telvilin/sdk/profile/model/client/RegisterClient. The shared static
 * _members looks up every Java method by a "name.signature" key. Each member marshals its argument
 * into a JniArgumentValue, invokes the method on this instance's Java handle, and turns the
 * returned reference back into a .NET string or wrapper. Most setters return a RegisterClient, so
 * calls can be chained; SetUuid returns nothing and ends a chain. No values are kept on the .NET
 * side: Email, Password and Phone are read from the Java object on each access.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Profile.Model.Client {
	/// <summary>
	/// Binds this type to an existing Java class, and DoNotGenerateAcw=true tells the Android build
	/// not to create a Java callable wrapper for it. The JNI class name here must match the class
	/// name passed to _members below.
	/// </summary>
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/model/client/RegisterClient", DoNotGenerateAcw=true)]
	public sealed class RegisterClient : global::Com.Telvilin.Sdk.Profile.Model.Client.BaseClient {
		/// <summary>
		/// The new modifier hides BaseClient's member table. Method lookups made through this field
		/// then resolve against RegisterClient's own Java class, which is where every __id key in
		/// this class is declared.
		/// </summary>
		internal static readonly new global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/model/client/RegisterClient", typeof (RegisterClient));

		/// <summary>
		/// Returning this class's table makes code in the base class use RegisterClient's Java
		/// class when it works with this instance.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives Java.Lang.Object the JNI class handle and managed type of this binding. Both come
		/// from _members, so they stay consistent with the table used for every call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Raw JNI handle of the Java class, for other code that needs the class reference
		/// directly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps a Java reference that already exists, such as a RegisterClient returned from Java.
		/// transfer says whether the wrapper takes over that reference or leaves it with the
		/// caller.
		/// </summary>
		internal RegisterClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java RegisterClient through its no-argument constructor, whose JNI
		/// signature is "()V".
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RegisterClient () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When Handle is already non-zero, a Java object is already attached, so creating
			// another one would leave two Java peers for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Starts creating a Java instance for the "()V" constructor and returns a local
				// reference to it. Because the class is sealed, GetType() is always RegisterClient
				// here.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the local reference to this wrapper, so the method must
				// not delete it afterwards.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs after SetHandle, so the managed peer is already tied to the Java object
				// when construction completes.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Each read crosses JNI and returns a fresh .NET string; nothing is cached.
		/// </summary>
		public unsafe string Email {
			[global::Android.Runtime.Register ("getEmail", "()Ljava/lang/String;", "GetGetEmailHandler")]
			get {
				const string __id = "getEmail.()Ljava/lang/String;";
				
				// InvokeAbstractObjectMethod makes a virtual call, so a Java override of getEmail
				// is the one that runs.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Copies the Java string into a .NET string. With TransferLocalRef the returned
				// local reference is released here, so repeated reads do not fill the JNI local
				// reference table.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Read the same way as Email, through a virtual call to getPassword that returns a new
		/// string on each access.
		/// </summary>
		public unsafe string Password {
			[global::Android.Runtime.Register ("getPassword", "()Ljava/lang/String;", "GetGetPasswordHandler")]
			get {
				const string __id = "getPassword.()Ljava/lang/String;";
				
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Read the same way as Email, through getPhone.
		/// </summary>
		public unsafe string Phone {
			[global::Android.Runtime.Register ("getPhone", "()Ljava/lang/String;", "GetGetPhoneHandler")]
			get {
				const string __id = "getPhone.()Ljava/lang/String;";
				
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Sets the address on the Java object and returns the RegisterClient that the Java method
		/// returns. Its __id, for example, splits at the dot into the name setAddress and a
		/// signature taking one java/lang/String and returning RegisterClient.
		/// </summary>
		[global::Android.Runtime.Register ("setAddress", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient SetAddress (string? address)
		{
			const string __id = "setAddress.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;";
			// Creates a Java string as a local reference that this method owns until the finally
			// block.
			IntPtr native_address = JNIEnv.NewString (address);
			try {
				// stackalloc places the single argument slot on the stack, so it only lives for
				// this call and is never stored.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_address);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Wraps the returned Java reference and takes ownership of it. The ! operator only
				// affects nullable analysis and adds no check at run time.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs even when the Java call throws, so the argument's local reference is always
				// released.
				JNIEnv.DeleteLocalRef (native_address);
			}
		}

		/// <summary>
		/// Takes a wrapper and no string, so no local reference is created and no try/finally is
		/// needed.
		/// </summary>
		[global::Android.Runtime.Register ("setAgreements", "(Lcom/telvilin/sdk/profile/model/client/Agreements;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient SetAgreements (global::Com.Telvilin.Sdk.Profile.Model.Client.Agreements? agreements)
		{
			const string __id = "setAgreements.(Lcom/telvilin/sdk/profile/model/client/Agreements;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument is passed as IntPtr.Zero, which Java receives as null. Otherwise the
			// existing handle of the wrapper is passed, and this method does not release it.
			__args [0] = new JniArgumentValue ((agreements == null) ? IntPtr.Zero : ((global::Java.Lang.Object) agreements).Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Same marshaling as SetAgreements, with an Attributes wrapper, where null becomes a Java
		/// null.
		/// </summary>
		[global::Android.Runtime.Register ("setAttributes", "(Lcom/telvilin/sdk/profile/model/client/Attributes;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient SetAttributes (global::Com.Telvilin.Sdk.Profile.Model.Client.Attributes? attributes)
		{
			const string __id = "setAttributes.(Lcom/telvilin/sdk/profile/model/client/Attributes;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((attributes == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attributes).Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Converts the .NET string to a Java string, calls setCity, releases the Java string in
		/// the finally block, and returns the resulting RegisterClient for chaining.
		/// </summary>
		[global::Android.Runtime.Register ("setCity", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient SetCity (string? city)
		{
			const string __id = "setCity.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;";
			IntPtr native_city = JNIEnv.NewString (city);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_city);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_city);
			}
		}

		/// <summary>
		/// Same string pattern as SetCity, forwarding to setCompany.
		/// </summary>
		[global::Android.Runtime.Register ("setCompany", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient SetCompany (string? company)
		{
			const string __id = "setCompany.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;";
			IntPtr native_company = JNIEnv.NewString (company);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_company);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_company);
			}
		}

		/// <summary>
		/// Same string pattern, forwarding to setCountryCode. The value is passed through unchecked
		/// on this side.
		/// </summary>
		[global::Android.Runtime.Register ("setCountryCode", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient SetCountryCode (string? countryCode)
		{
			const string __id = "setCountryCode.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;";
			IntPtr native_countryCode = JNIEnv.NewString (countryCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_countryCode);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_countryCode);
			}
		}

		/// <summary>
		/// Same string pattern, forwarding to setCustomId.
		/// </summary>
		[global::Android.Runtime.Register ("setCustomId", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient SetCustomId (string? customId)
		{
			const string __id = "setCustomId.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;";
			IntPtr native_customId = JNIEnv.NewString (customId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_customId);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_customId);
			}
		}

		/// <summary>
		/// Same string pattern, forwarding to setEmail. The value can later be read back through
		/// the Email property.
		/// </summary>
		[global::Android.Runtime.Register ("setEmail", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient SetEmail (string? email)
		{
			const string __id = "setEmail.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;";
			IntPtr native_email = JNIEnv.NewString (email);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_email);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_email);
			}
		}

		/// <summary>
		/// Same string pattern, forwarding to setFirstName.
		/// </summary>
		[global::Android.Runtime.Register ("setFirstName", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient SetFirstName (string? firstName)
		{
			const string __id = "setFirstName.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;";
			IntPtr native_firstName = JNIEnv.NewString (firstName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_firstName);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_firstName);
			}
		}

		/// <summary>
		/// Same string pattern, forwarding to setLastName.
		/// </summary>
		[global::Android.Runtime.Register ("setLastName", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient SetLastName (string? lastName)
		{
			const string __id = "setLastName.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;";
			IntPtr native_lastName = JNIEnv.NewString (lastName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_lastName);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_lastName);
			}
		}

		/// <summary>
		/// Same string pattern, forwarding to setPassword. The value can be read back through the
		/// Password property.
		/// </summary>
		[global::Android.Runtime.Register ("setPassword", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient SetPassword (string? password)
		{
			const string __id = "setPassword.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;";
			IntPtr native_password = JNIEnv.NewString (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_password);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_password);
			}
		}

		/// <summary>
		/// The .NET parameter is phoneNumber, but it maps to the Java setPhone, which pairs with
		/// the Phone getter.
		/// </summary>
		[global::Android.Runtime.Register ("setPhone", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient SetPhone (string? phoneNumber)
		{
			const string __id = "setPhone.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;";
			IntPtr native_phoneNumber = JNIEnv.NewString (phoneNumber);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_phoneNumber);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_phoneNumber);
			}
		}

		/// <summary>
		/// Same string pattern, forwarding to setProvince.
		/// </summary>
		[global::Android.Runtime.Register ("setProvince", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient SetProvince (string? province)
		{
			const string __id = "setProvince.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;";
			IntPtr native_province = JNIEnv.NewString (province);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_province);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_province);
			}
		}

		/// <summary>
		/// Passes the handle of a Sex wrapper from the core model package, so the signature names
		/// com/telvilin/sdk/core/model/Sex and not a class in this package.
		/// </summary>
		[global::Android.Runtime.Register ("setSex", "(Lcom/telvilin/sdk/core/model/Sex;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient SetSex (global::Com.Telvilin.Sdk.Core.Model.Sex? sex)
		{
			const string __id = "setSex.(Lcom/telvilin/sdk/core/model/Sex;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// As with the other wrapper arguments, a null sex is sent as a Java null, and the
			// wrapper keeps ownership of its own handle.
			__args [0] = new JniArgumentValue ((sex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sex).Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Accepts any .NET IList of strings and converts it so that it matches the java.util.List
		/// parameter in the Java signature.
		/// </summary>
		[global::Android.Runtime.Register ("setTags", "(Ljava/util/List;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient SetTags (global::System.Collections.Generic.IList<string?>? tags)
		{
			const string __id = "setTags.(Ljava/util/List;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;";
			// Produces a local JNI handle for a java.util.List built from tags. The local
			// reference belongs to this method.
			global::System.IntPtr native_tags = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (tags);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tags);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Releases the list's local reference after the call, including when the call
				// throws.
				JNIEnv.DeleteLocalRef (native_tags);
			}
		}

		/// <summary>
		/// Unlike the other setters, the Java signature ends in V, so this method returns nothing
		/// and cannot be chained. Callers must call it on the instance they already hold.
		/// </summary>
		[global::Android.Runtime.Register ("setUuid", "(Ljava/lang/String;)V", "")]
		public unsafe void SetUuid (string? uuid)
		{
			const string __id = "setUuid.(Ljava/lang/String;)V";
			IntPtr native_uuid = JNIEnv.NewString (uuid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_uuid);
				// Uses the void variant of the virtual call because the Java method returns no
				// value to wrap.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_uuid);
			}
		}

		/// <summary>
		/// Same string pattern as SetCity, forwarding to setZipCode and returning the
		/// RegisterClient for chaining.
		/// </summary>
		[global::Android.Runtime.Register ("setZipCode", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient SetZipCode (string? zipCode)
		{
			const string __id = "setZipCode.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/RegisterClient;";
			IntPtr native_zipCode = JNIEnv.NewString (zipCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_zipCode);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.RegisterClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the local-reference balance: the one reference created in this method is
				// the one deleted here.
				JNIEnv.DeleteLocalRef (native_zipCode);
			}
		}

	}
}

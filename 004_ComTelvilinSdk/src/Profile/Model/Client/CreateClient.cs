/*
 * Wraps the Java class com/telvilin/sdk/profile/model/client/CreateClient so managed code can
 * create one and fill it in through chained setters, each forwarding to the Java method of the
 * same name. Every setter turns its argument into a JNI value and invokes the Java method through
 * the shared _members cache, keyed by a "name.signature" string. It then wraps the returned Java
 * reference as a CreateClient, so the caller can chain the next setter on the result. String and
 * list arguments become temporary Java local references that are released in a finally block,
 * while bound object arguments pass their existing handle. The class keeps no managed state of its
 * own: every value lives in the Java object behind Handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Profile.Model.Client
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/model/client/CreateClient", DoNotGenerateAcw=true)]
	public sealed partial class CreateClient : global::Com.Telvilin.Sdk.Profile.Model.Client.ManageClient {
		/// <summary>
		/// Hides the inherited class_ref so that code in this assembly gets the JNI class handle of
		/// CreateClient itself, looked up through this type's _members, rather than the handle of
		/// ManageClient.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's cache of JNI method IDs, so the runtime resolves members against
		/// the CreateClient Java class when working on this object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and the managed type this binding
		/// stands for; the runtime compares them with the object's actual type when deciding how to
		/// dispatch calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, read from the same _members so the two always
		/// describe the same class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, and transfer says whether the wrapper takes
		/// over the given reference. GetObject&lt;CreateClient&gt; can reach this constructor when
		/// a setter's returned handle has no managed peer yet.
		/// </summary>
		internal CreateClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']/constructor[@name='CreateClient' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CreateClient () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this peer, so no second
			// Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// Holds the JNI reference to the new Java object between the start and finish steps
			// below.
			global::Java.Interop.JniObjectReference o;
			// Starts creating the Java object with the no-argument constructor signature "()V",
			// and GetType() identifies the managed type whose Java class is instantiated.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Binds the new reference as this object's Handle, and TransferLocalRef hands
			// ownership of the local reference to the peer. This happens before
			// FinishCreateInstance, so the finishing step already works on a bound peer.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction of the Java object begun above, using the same "()V"
			// signature; the peer is fully usable only after this returns.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// One static cache per class, keyed by the JNI class name. Every setter passes its
		/// "name.signature" string to it, and a resolved method ID is reused on later calls with
		/// the same key, so the key must match the Java method exactly.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/profile/model/client/CreateClient", typeof (CreateClient));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']/method[@name='setAddress' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setAddress", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient SetAddress (string address)
		{
			// Creates a Java string local reference from the managed string; it is freed in the
			// finally below whether the Java call returns normally or throws.
			IntPtr native_address = JNIEnv.NewString (address);
			try {
				// One stack-allocated slot per Java parameter, which is why the method is unsafe;
				// the signature "(Ljava/lang/String;)…" declares exactly one parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_address);
				// Dispatches virtually on the Java object and returns its result, here the
				// CreateClient the Java setter hands back.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setAddress.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", this, __args);
				// TransferLocalRef gives the returned local reference to the wrapper, so it needs
				// no separate release. The result is typed CreateClient, which allows chains such
				// as new CreateClient().SetFirstName(a).SetCity(b).
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Local references are a limited JNI resource, so the argument string is released
				// here instead of being left to accumulate across many setter calls.
				JNIEnv.DeleteLocalRef (native_address);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']/method[@name='setAgreements' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.profile.model.client.Agreements']]"
		[global::Android.Runtime.Register ("setAgreements", "(Lcom/telvilin/sdk/profile/model/client/Agreements;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient SetAgreements (global::Com.Telvilin.Sdk.Profile.Model.Client.Agreements agreements)
		{
			// Key combining the Java method name and its JNI signature: one Agreements parameter,
			// and a CreateClient as the result.
			const string __id = "setAgreements.(Lcom/telvilin/sdk/profile/model/client/Agreements;)Lcom/telvilin/sdk/profile/model/client/CreateClient;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Object arguments pass the handle of their existing Java peer, so nothing new is
			// allocated and no finally cleanup is needed, unlike the string setters; a null
			// argument becomes IntPtr.Zero, which Java receives as null.
			__args [0] = new JniArgumentValue (agreements == null ? IntPtr.Zero : ((global::Java.Lang.Object) agreements).Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// The returned reference is handed to the wrapper the same way as in SetAddress.
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']/method[@name='setAttributes' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.profile.model.client.Attributes']]"
		[global::Android.Runtime.Register ("setAttributes", "(Lcom/telvilin/sdk/profile/model/client/Attributes;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient SetAttributes (global::Com.Telvilin.Sdk.Profile.Model.Client.Attributes attributes)
		{
			// Same lookup key shape as SetAgreements, this time for an Attributes parameter.
			const string __id = "setAttributes.(Lcom/telvilin/sdk/profile/model/client/Attributes;)Lcom/telvilin/sdk/profile/model/client/CreateClient;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The cast to Java.Lang.Object reaches the Handle of the bound Attributes peer, and a
			// null argument maps to Java null.
			__args [0] = new JniArgumentValue (attributes == null ? IntPtr.Zero : ((global::Java.Lang.Object) attributes).Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']/method[@name='setAvatarUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setAvatarUrl", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient SetAvatarUrl (string avatarUrl)
		{
			// The URL goes to Java as a plain string; no format check happens on the managed side
			// before the call.
			IntPtr native_avatarUrl = JNIEnv.NewString (avatarUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_avatarUrl);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setAvatarUrl.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", this, __args);
				// The caller receives the wrapper of whatever object setAvatarUrl returns, not
				// necessarily this same managed instance.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed in finally, so the string reference is released even when setAvatarUrl
				// throws on the Java side and the exception surfaces in managed code.
				JNIEnv.DeleteLocalRef (native_avatarUrl);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']/method[@name='setBirthDate' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[global::Android.Runtime.Register ("setBirthDate", "(Ljava/util/Date;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient SetBirthDate (global::Java.Util.Date birthDate)
		{
			// The parameter is a Java.Util.Date peer rather than a System.DateTime, so callers
			// must build the Java date themselves; only its handle is passed.
			const string __id = "setBirthDate.(Ljava/util/Date;)Lcom/telvilin/sdk/profile/model/client/CreateClient;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null birthDate passes IntPtr.Zero, which clears nothing on the managed side and
			// arrives in Java as null.
			__args [0] = new JniArgumentValue (birthDate == null ? IntPtr.Zero : ((global::Java.Lang.Object) birthDate).Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']/method[@name='setCity' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setCity", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient SetCity (string city)
		{
			// From here on, each string setter repeats the SetAddress steps: create a local Java
			// string, invoke, wrap the result, then free the string.
			IntPtr native_city = JNIEnv.NewString (city);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_city);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setCity.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the city string created above, after the returned reference has already
				// been wrapped.
				JNIEnv.DeleteLocalRef (native_city);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']/method[@name='setCompany' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setCompany", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient SetCompany (string company)
		{
			// The company text reaches setCompany unchanged; converting it to a Java string is the
			// only processing done here.
			IntPtr native_company = JNIEnv.NewString (company);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_company);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setCompany.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The finally runs after the return value is built, so the wrapped result does not
				// depend on the freed argument string.
				JNIEnv.DeleteLocalRef (native_company);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']/method[@name='setCountryCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setCountryCode", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient SetCountryCode (string countryCode)
		{
			// The country code passes through as given; no length or case rule is enforced on the
			// managed side.
			IntPtr native_countryCode = JNIEnv.NewString (countryCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_countryCode);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setCountryCode.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the local string reference for the country code.
				JNIEnv.DeleteLocalRef (native_countryCode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']/method[@name='setCustomId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setCustomId", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient SetCustomId (string customId)
		{
			// customId is sent as a Java string like the other identifiers, and its local
			// reference is released in the finally below.
			IntPtr native_customId = JNIEnv.NewString (customId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_customId);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setCustomId.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_customId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']/method[@name='setDisplayName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setDisplayName", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient SetDisplayName (string displayName)
		{
			// displayName is converted and passed the same way, with one stack slot matching the
			// single String parameter in the signature.
			IntPtr native_displayName = JNIEnv.NewString (displayName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_displayName);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setDisplayName.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", this, __args);
				// Wraps the returned Java object as a CreateClient so the caller can keep
				// chaining.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_displayName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']/method[@name='setEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setEmail", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient SetEmail (string email)
		{
			// The email text goes to setEmail as a Java string without any managed-side
			// validation.
			IntPtr native_email = JNIEnv.NewString (email);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_email);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setEmail.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the email string once setEmail has returned or thrown.
				JNIEnv.DeleteLocalRef (native_email);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']/method[@name='setFirstName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setFirstName", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient SetFirstName (string firstName)
		{
			// firstName follows the same create, invoke and free sequence as the other string
			// setters.
			IntPtr native_firstName = JNIEnv.NewString (firstName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_firstName);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setFirstName.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_firstName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']/method[@name='setLastName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setLastName", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient SetLastName (string lastName)
		{
			// lastName is handled exactly like firstName, under its own setLastName key.
			IntPtr native_lastName = JNIEnv.NewString (lastName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_lastName);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setLastName.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_lastName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']/method[@name='setPhone' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setPhone", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient SetPhone (string phoneNumber)
		{
			// The managed parameter is named phoneNumber, but the Java method it reaches is
			// setPhone, as the key below shows.
			IntPtr native_phoneNumber = JNIEnv.NewString (phoneNumber);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_phoneNumber);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setPhone.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the phone string's local reference.
				JNIEnv.DeleteLocalRef (native_phoneNumber);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']/method[@name='setProvince' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setProvince", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient SetProvince (string province)
		{
			// province is converted to a Java string and passed as the single argument of
			// setProvince.
			IntPtr native_province = JNIEnv.NewString (province);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_province);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setProvince.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the province string after the call.
				JNIEnv.DeleteLocalRef (native_province);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']/method[@name='setSex' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.core.model.Sex']]"
		[global::Android.Runtime.Register ("setSex", "(Lcom/telvilin/sdk/core/model/Sex;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient SetSex (global::Com.Telvilin.Sdk.Core.Model.Sex sex)
		{
			// Key for setSex, whose parameter type comes from the core model package rather than
			// the client package.
			const string __id = "setSex.(Lcom/telvilin/sdk/core/model/Sex;)Lcom/telvilin/sdk/profile/model/client/CreateClient;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Sex is a bound Java object (com.telvilin.sdk.core.model.Sex), not a .NET enum, so
			// only its handle is passed; null means Java null.
			__args [0] = new JniArgumentValue (sex == null ? IntPtr.Zero : ((global::Java.Lang.Object) sex).Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// Wraps the CreateClient returned by setSex, taking ownership of its local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']/method[@name='setTags' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("setTags", "(Ljava/util/List;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient SetTags (global::System.Collections.Generic.IList<string> tags)
		{
			// ToLocalJniHandle produces a java.util.List local reference for the managed
			// IList<string>. The JNI signature "(Ljava/util/List;)" carries no element type, so
			// the string element type is enforced only by the managed parameter.
			IntPtr native_tags = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (tags);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tags);
				// Passes the converted list handle to setTags through the same virtual dispatch as
				// the other setters.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setTags.(Ljava/util/List;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The list is a local reference just like the strings, so it is released in
				// finally after the call.
				JNIEnv.DeleteLocalRef (native_tags);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']/method[@name='setUuid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setUuid", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient SetUuid (string uuid)
		{
			// uuid is passed as an ordinary Java string; no UUID format is checked on the managed
			// side.
			IntPtr native_uuid = JNIEnv.NewString (uuid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_uuid);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setUuid.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the uuid string's local reference.
				JNIEnv.DeleteLocalRef (native_uuid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='CreateClient']/method[@name='setZipCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setZipCode", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient SetZipCode (string zipCode)
		{
			// zipCode is converted and passed in the same way as the other address fields.
			IntPtr native_zipCode = JNIEnv.NewString (zipCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_zipCode);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setZipCode.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/CreateClient;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.CreateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the zip code string, which completes the setter pattern shared by every
				// string-typed setter in this class.
				JNIEnv.DeleteLocalRef (native_zipCode);
			}
		}

	}
}

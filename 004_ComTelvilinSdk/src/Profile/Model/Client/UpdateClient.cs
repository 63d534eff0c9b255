/*
 * Wraps a Java object whose setters each take one profile field and return an UpdateClient, so
 * calls can be chained. Every setter takes the same path. It turns the managed argument into a JNI
 * value: a new Java string, a Java list, an existing object's handle, or a raw long. It then
 * invokes the Java method through the shared _members table, keyed by the method's name and
 * signature, and wraps the returned reference. References that a setter creates itself are deleted
 * in a finally block whether the call returns or throws. Each call runs against this wrapper's
 * Handle, so the Java object must exist first, either from the public constructor or from an
 * existing reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Profile.Model.Client
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/model/client/UpdateClient", DoNotGenerateAcw=true)]
	public sealed class UpdateClient : global::Com.Telvilin.Sdk.Profile.Model.Client.ManageClient {

		/// <summary>
		/// JNI class reference for the Java type, read from the shared _members table; it is the
		/// same handle that ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this class's own member table instead of the one inherited from
		/// ManageClient, so lookups resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper binds. Both come from _members, so they stay consistent with each other.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type recorded in _members, here typeof(UpdateClient).
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One table per class, keyed by the JNI class name. Method IDs are looked up from the
		/// "name.signature" strings used below when each is first used. A signature that does not
		/// match the Java class therefore fails at that call, not when the type loads.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/model/client/UpdateClient", typeof (UpdateClient));

		/// <summary>
		/// Wraps an existing Java reference. transfer decides whether this wrapper takes over that
		/// reference (TransferLocalRef) or leaves the caller's reference alone (DoNotTransfer).
		/// </summary>
		internal UpdateClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/constructor[@name='UpdateClient' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe UpdateClient () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passed IntPtr.Zero, so Handle is normally still zero here. It is
			// already set only when a Java object was bound to this peer during base construction,
			// and in that case no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Begins creating the Java object for the no-argument constructor signature "()V".
			// GetType() tells the runtime which managed type the peer belongs to; there are no
			// arguments, hence null.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Binds the new reference to this wrapper. TransferLocalRef hands ownership of the
			// local reference to the wrapper, so it is not deleted separately.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction for the same signature. It must come after SetHandle because
			// it works on this now-bound peer.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/method[@name='setAddress' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAddress", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient SetAddress (string address)
		{
			// NewString makes a Java string as a JNI local reference. The finally block deletes it
			// whether the call returns or throws, so repeated setter calls do not pile up local
			// references. Every string setter below follows this pattern.
			var native_address = global::Android.Runtime.JNIEnv.NewString (address);
			// Key into _members: the method name, a dot, then the JNI signature, here one String
			// in and an UpdateClient out. It must match the Java declaration exactly, character
			// for character.
			const string __id = "setAddress.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;";
			try {
				// A one-slot argument buffer on the stack, valid only for the duration of this
				// call; stackalloc is why the method is marked unsafe.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_address);
				// Makes a virtual call on this object's Handle, so an override in a Java subclass
				// would run. The result is a local reference to whatever object the Java method
				// returns.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Wraps the returned reference as an UpdateClient and takes ownership of it, so
				// the next setter can be chained on the result. A null Java result becomes null.
				// Whether it is this same Java object depends on the Java method.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs after the return value has been wrapped, so only the argument string is
				// freed here; the result stays alive.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_address);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/method[@name='setAgreements' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.profile.model.client.Agreements']]"
		[Register ("setAgreements", "(Lcom/telvilin/sdk/profile/model/client/Agreements;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient SetAgreements (global::Com.Telvilin.Sdk.Profile.Model.Client.Agreements agreements)
		{
			// Object-typed setters name the argument class in the signature with an L...; form,
			// here the Agreements type.
			const string __id = "setAgreements.(Lcom/telvilin/sdk/profile/model/client/Agreements;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;";
			var __args = stackalloc JniArgumentValue [1];
			// A null agreements value is passed to Java as a null reference (IntPtr.Zero).
			// Otherwise the object's existing handle is lent as is, so no local reference is
			// created and no try/finally is needed.
			__args [0] = new JniArgumentValue ((agreements == null) ? IntPtr.Zero : ((global::Java.Lang.Object) agreements).Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/method[@name='setAttributes' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.profile.model.client.Attributes']]"
		[Register ("setAttributes", "(Lcom/telvilin/sdk/profile/model/client/Attributes;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient SetAttributes (global::Com.Telvilin.Sdk.Profile.Model.Client.Attributes attributes)
		{
			// Same shape as SetAgreements, with Attributes as the argument type in the signature.
			const string __id = "setAttributes.(Lcom/telvilin/sdk/profile/model/client/Attributes;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;";
			var __args = stackalloc JniArgumentValue [1];
			// Null becomes a Java null. The caller keeps its attributes wrapper and that wrapper's
			// reference, which this method only borrows.
			__args [0] = new JniArgumentValue ((attributes == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attributes).Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/method[@name='setAvatarUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAvatarUrl", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient SetAvatarUrl (string avatarUrl)
		{
			// The avatar URL is sent as a plain Java string; this method does not check its format
			// before the call.
			var native_avatarUrl = global::Android.Runtime.JNIEnv.NewString (avatarUrl);
			const string __id = "setAvatarUrl.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_avatarUrl);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_avatarUrl);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/method[@name='setBirthDate' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[Register ("setBirthDate", "(Ljava/util/Date;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient SetBirthDate (global::Java.Util.Date birthDate)
		{
			// java/util/Date is the Java type behind the Java.Util.Date wrapper parameter.
			const string __id = "setBirthDate.(Ljava/util/Date;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;";
			var __args = stackalloc JniArgumentValue [1];
			// The Date wrapper's handle is passed directly, so this method makes no copy of the
			// date. A null birthDate becomes a Java null.
			__args [0] = new JniArgumentValue ((birthDate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) birthDate).Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/method[@name='setCity' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCity", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient SetCity (string city)
		{
			// Same string pattern as SetAddress: create a local Java string, invoke, wrap the
			// result, then delete the string in finally.
			var native_city = global::Android.Runtime.JNIEnv.NewString (city);
			const string __id = "setCity.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_city);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_city);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/method[@name='setClientId' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setClientId", "(J)Lcom/telvilin/sdk/profile/model/client/UpdateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient SetClientId (long clientId)
		{
			// J is the JNI signature code for a Java long.
			const string __id = "setClientId.(J)Lcom/telvilin/sdk/profile/model/client/UpdateClient;";
			var __args = stackalloc JniArgumentValue [1];
			// The long is passed by value as a jlong, so there is no reference to create or
			// delete, and hence no try/finally.
			__args [0] = new JniArgumentValue (clientId);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/method[@name='setCompany' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCompany", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient SetCompany (string company)
		{
			// The company text is sent unchanged; an empty string is still a real Java string, not
			// a null.
			var native_company = global::Android.Runtime.JNIEnv.NewString (company);
			const string __id = "setCompany.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_company);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_company);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/method[@name='setCountryCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCountryCode", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient SetCountryCode (string countryCode)
		{
			// The country code is passed through as given; this method does no case change or
			// validation first.
			var native_countryCode = global::Android.Runtime.JNIEnv.NewString (countryCode);
			const string __id = "setCountryCode.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_countryCode);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_countryCode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/method[@name='setCustomId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCustomId", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient SetCustomId (string customId)
		{
			// The custom id is an arbitrary string here and is sent as text, unlike SetClientId,
			// which takes a long.
			var native_customId = global::Android.Runtime.JNIEnv.NewString (customId);
			const string __id = "setCustomId.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_customId);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_customId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/method[@name='setDisplayName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDisplayName", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient SetDisplayName (string displayName)
		{
			// Each setter builds its own local reference, so two setters called in a row never
			// share an argument string.
			var native_displayName = global::Android.Runtime.JNIEnv.NewString (displayName);
			const string __id = "setDisplayName.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_displayName);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_displayName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/method[@name='setEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setEmail", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient SetEmail (string email)
		{
			// The email is passed as plain text; no format check happens on the managed side.
			var native_email = global::Android.Runtime.JNIEnv.NewString (email);
			const string __id = "setEmail.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_email);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_email);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/method[@name='setFirstName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setFirstName", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient SetFirstName (string firstName)
		{
			// Argument conversion happens before the try, so if NewString itself fails there is
			// nothing for the finally block to delete.
			var native_firstName = global::Android.Runtime.JNIEnv.NewString (firstName);
			const string __id = "setFirstName.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_firstName);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_firstName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/method[@name='setLastName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setLastName", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient SetLastName (string lastName)
		{
			var native_lastName = global::Android.Runtime.JNIEnv.NewString (lastName);
			const string __id = "setLastName.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_lastName);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lastName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/method[@name='setPhone' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPhone", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient SetPhone (string phoneNumber)
		{
			// The managed parameter is named phoneNumber, but the Java method is setPhone; only
			// the __id key below decides which Java method is called.
			var native_phoneNumber = global::Android.Runtime.JNIEnv.NewString (phoneNumber);
			const string __id = "setPhone.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_phoneNumber);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_phoneNumber);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/method[@name='setProvince' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setProvince", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient SetProvince (string province)
		{
			// Same conversion and cleanup as the other string setters; the province text goes
			// across unchanged.
			var native_province = global::Android.Runtime.JNIEnv.NewString (province);
			const string __id = "setProvince.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_province);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_province);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/method[@name='setSex' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.core.model.Sex']]"
		[Register ("setSex", "(Lcom/telvilin/sdk/core/model/Sex;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient SetSex (global::Com.Telvilin.Sdk.Core.Model.Sex sex)
		{
			// The argument type is Sex from a different Java package than UpdateClient, and the
			// signature must name that package path.
			const string __id = "setSex.(Lcom/telvilin/sdk/core/model/Sex;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;";
			var __args = stackalloc JniArgumentValue [1];
			// Sex is a wrapped Java object passed by its handle, like the other object arguments;
			// null becomes a Java null.
			__args [0] = new JniArgumentValue ((sex == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sex).Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/method[@name='setTags' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register ("setTags", "(Ljava/util/List;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient SetTags (global::System.Collections.Generic.IList<string> tags)
		{
			// The signature names plain java/util/List. The String element type exists only on the
			// managed side as IList<string>, because Java generics are erased.
			const string __id = "setTags.(Ljava/util/List;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;";
			// Converts the managed list into a Java list local reference. It sits before the try
			// so that the finally block deletes exactly this reference.
			IntPtr native_tags = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (tags);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tags);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes only the list reference this method created; the caller's managed tags
				// list is not modified.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tags);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/method[@name='setUuid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setUuid", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient SetUuid (string uuid)
		{
			// The uuid is sent as an ordinary Java string; this method does not parse it or check
			// its form.
			var native_uuid = global::Android.Runtime.JNIEnv.NewString (uuid);
			const string __id = "setUuid.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_uuid);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_uuid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.profile.model.client']/class[@name='UpdateClient']/method[@name='setZipCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setZipCode", "(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;", "")]
		public unsafe global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient SetZipCode (string zipCode)
		{
			// This is the last setter. Its zip code argument follows the same create, invoke, wrap
			// and delete order as every other string setter.
			var native_zipCode = global::Android.Runtime.JNIEnv.NewString (zipCode);
			const string __id = "setZipCode.(Ljava/lang/String;)Lcom/telvilin/sdk/profile/model/client/UpdateClient;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_zipCode);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Profile.Model.Client.UpdateClient> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The delete comes after GetObject has taken ownership of the result, so the
				// returned UpdateClient stays valid.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_zipCode);
			}
		}
	}
}

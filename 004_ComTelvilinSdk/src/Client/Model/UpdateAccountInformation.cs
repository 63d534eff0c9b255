/*
 * Lets managed code create the Java object com/telvilin/sdk/client/model/UpdateAccountInformation
 * and set its fields one at a time through JNI. Every setter follows the same path: it turns its
 * managed argument into a JNI reference, calls the Java method with the matching name and
 * signature through the shared static _members table, and wraps whatever Java returns as a new
 * managed UpdateAccountInformation, so calls can be chained on the result. _members is built once
 * per type, and the class handle, member table and threshold properties all read from it. String
 * and list arguments get a temporary local reference that the setter deletes in a finally block,
 * while Java object arguments reuse the caller's existing handle.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Client.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/client/model/UpdateAccountInformation", DoNotGenerateAcw=true)]
	public sealed class UpdateAccountInformation : global::Java.Lang.Object {
		/// <summary>
		/// Gives other code in this assembly the JNI handle of the Java class, taken from the class
		/// reference that _members resolved, so that lookups need no second FindClass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object base this type's member table, so base-class calls resolve
		/// methods against this Java class rather than java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together describe the Java class and managed type this
		/// wrapper binds, and the runtime compares them with an instance's actual types when it
		/// dispatches calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type recorded in _members, which is UpdateAccountInformation itself
		/// because the class is sealed.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime when it wraps a Java reference that already exists, such as the
		/// return value of a setter; transfer states whether this wrapper takes over that reference
		/// or leaves it to the caller.
		/// </summary>
		internal UpdateAccountInformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/constructor[@name='UpdateAccountInformation' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe UpdateAccountInformation () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so Handle is normally zero here; if a handle is
			// already attached, the constructor returns early so a second Java object is not
			// created for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// "()V" is the JNI signature of the Java constructor that takes no arguments and
			// returns void, and it must match a constructor that exists on the Java class.
			const string __id = "()V";
			try {
				// Creating the object takes three steps: StartCreateInstance produces the Java
				// object for this signature and managed type, SetHandle attaches its local
				// reference to this wrapper and takes ownership, and FinishCreateInstance then
				// runs against a wrapper that already holds the reference, so the order must not
				// change.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setAddress' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAddress", "(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetAddress (string address)
		{
			// Converts the managed string into a new Java string local reference, which must be
			// released once the call ends; the finally below does this.
			IntPtr native_address = Android.Runtime.JNIEnv.NewString (address);
			try {
				// One stack slot holds the single JNI argument, and it lasts only for this call,
				// so nothing is left to free on the heap.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_address);
				// The key is "javaName.signature", split at the dot; _members looks up and caches
				// the method ID from it and dispatches virtually, so if the name or signature
				// differs from the Java class by even one character, the lookup fails at run time
				// rather than at compile time.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setAddress.(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
				// Java returns a local reference to an UpdateAccountInformation; TransferLocalRef
				// lets the wrapper take it over, so the caller must not delete it separately.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so the string's local reference is never
				// left behind; local references are limited per JNI frame, and repeated setter
				// calls in a loop without this cleanup could use them up.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_address);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setAgreements' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.profile.model.client.Agreements']]"
		[Register ("setAgreements", "(Lcom/telvilin/sdk/profile/model/client/Agreements;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetAgreements (global::Com.Telvilin.Sdk.Profile.Model.Client.Agreements agreements)
		{
			// Object arguments need no new reference: a null agreements becomes IntPtr.Zero, which
			// Java receives as null, and otherwise the caller's own handle is passed, so there is
			// nothing to delete afterwards.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (agreements == null ? IntPtr.Zero : ((global::Java.Lang.Object) agreements).Handle);
			// Same dispatch as the string setters; only the argument type in the signature
			// differs, here the Java class com/telvilin/sdk/profile/model/client/Agreements.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setAgreements.(Lcom/telvilin/sdk/profile/model/client/Agreements;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setAnonymous' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("setAnonymous", "(Ljava/lang/Boolean;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetAnonymous (global::Java.Lang.Boolean anonymous)
		{
			// Takes Java.Lang.Boolean rather than bool, so three values can be sent: a true
			// object, a false object, or null, which the check turns into IntPtr.Zero and Java
			// sees as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (anonymous == null ? IntPtr.Zero : ((global::Java.Lang.Object) anonymous).Handle);
			// The signature names java/lang/Boolean, so the Java method receives a boxed Boolean
			// object and never a primitive boolean.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setAnonymous.(Ljava/lang/Boolean;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setAttributes' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.profile.model.client.Attributes']]"
		[Register ("setAttributes", "(Lcom/telvilin/sdk/profile/model/client/Attributes;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetAttributes (global::Com.Telvilin.Sdk.Profile.Model.Client.Attributes attributes)
		{
			// Same null-to-IntPtr.Zero handling as SetAgreements; the Attributes object stays
			// owned by the caller and is still valid after the call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (attributes == null ? IntPtr.Zero : ((global::Java.Lang.Object) attributes).Handle);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setAttributes.(Lcom/telvilin/sdk/profile/model/client/Attributes;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setAvatarUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAvatarUrl", "(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetAvatarUrl (string avatarUrl)
		{
			// Same string handling as SetAddress; the URL is sent unchanged as text, and this
			// method does not parse or check it.
			IntPtr native_avatarUrl = Android.Runtime.JNIEnv.NewString (avatarUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_avatarUrl);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setAvatarUrl.(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_avatarUrl);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setBirthDate' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[Register ("setBirthDate", "(Ljava/util/Date;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetBirthDate (global::Java.Util.Date birthDate)
		{
			// Takes a Java.Util.Date, not a managed DateTime, so the caller builds the Java date
			// before the call; null is passed to Java as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (birthDate == null ? IntPtr.Zero : ((global::Java.Lang.Object) birthDate).Handle);
			// The signature names java/util/Date, and the key must match that exactly for the
			// method ID lookup to succeed.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setBirthDate.(Ljava/util/Date;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setCity' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCity", "(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetCity (string city)
		{
			// Creates, passes and then deletes one Java string; for example, SetCity with any city
			// name makes exactly one local reference that lives only for this call.
			IntPtr native_city = Android.Runtime.JNIEnv.NewString (city);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_city);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setCity.(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
				// The returned wrapper can be used at once to chain the next setter, for example
				// SetCity(...).SetZipCode(...).
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released on both the normal and the exception path, as in every string setter
				// here.
				Android.Runtime.JNIEnv.DeleteLocalRef (native_city);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setCompany' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCompany", "(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetCompany (string company)
		{
			// Same three-step string pattern: create a local reference, invoke the method, delete
			// the reference in finally.
			IntPtr native_company = Android.Runtime.JNIEnv.NewString (company);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_company);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setCompany.(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_company);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setCountryCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCountryCode", "(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetCountryCode (string countryCode)
		{
			// The country code is passed through as text; this method applies no length or format
			// check.
			IntPtr native_countryCode = Android.Runtime.JNIEnv.NewString (countryCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_countryCode);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setCountryCode.(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_countryCode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setCustomId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCustomId", "(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetCustomId (string customId)
		{
			// Same string pattern; whatever Java does with this value is left to the Java side.
			IntPtr native_customId = Android.Runtime.JNIEnv.NewString (customId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_customId);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setCustomId.(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_customId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setDisplayName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDisplayName", "(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetDisplayName (string displayName)
		{
			// Converts the display name into one Java string local reference for the duration of
			// the call.
			IntPtr native_displayName = Android.Runtime.JNIEnv.NewString (displayName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_displayName);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setDisplayName.(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_displayName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setEmail", "(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetEmail (string email)
		{
			// The email is sent as plain text; this method does not check its format.
			IntPtr native_email = Android.Runtime.JNIEnv.NewString (email);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_email);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setEmail.(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_email);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setFirstName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setFirstName", "(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetFirstName (string firstName)
		{
			// Same string pattern; each call makes a new Java string, so repeated calls do not
			// share references.
			IntPtr native_firstName = Android.Runtime.JNIEnv.NewString (firstName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_firstName);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setFirstName.(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_firstName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setLastName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setLastName", "(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetLastName (string lastName)
		{
			// Same string pattern as SetFirstName; the two names are set by separate calls, and
			// neither call changes the other field.
			IntPtr native_lastName = Android.Runtime.JNIEnv.NewString (lastName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_lastName);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setLastName.(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_lastName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setPhoneNumber' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPhoneNumber", "(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetPhoneNumber (string phoneNumber)
		{
			// The phone number stays a string all the way to Java, so leading zeros or a plus sign
			// are not lost to numeric conversion here.
			IntPtr native_phoneNumber = Android.Runtime.JNIEnv.NewString (phoneNumber);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_phoneNumber);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setPhoneNumber.(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_phoneNumber);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setProvince' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setProvince", "(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetProvince (string province)
		{
			// Same string pattern; the local reference is freed in finally below.
			IntPtr native_province = Android.Runtime.JNIEnv.NewString (province);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_province);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setProvince.(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_province);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setSex' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.core.model.Sex']]"
		[Register ("setSex", "(Lcom/telvilin/sdk/core/model/Sex;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetSex (global::Com.Telvilin.Sdk.Core.Model.Sex sex)
		{
			// One of two SetSex overloads; C# picks between them by argument type, and a bare null
			// literal fails to compile as ambiguous because both string and Sex are reference
			// types, so a typed null is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (sex == null ? IntPtr.Zero : ((global::Java.Lang.Object) sex).Handle);
			// The signature names the Sex class, which makes this key differ from the string
			// overload's key, so the two resolve to different Java methods.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setSex.(Lcom/telvilin/sdk/core/model/Sex;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setSex' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setSex", "(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetSex (string sex)
		{
			// The string overload of SetSex sends the text unchanged, and this method does not map
			// it onto the Sex type.
			IntPtr native_sex = Android.Runtime.JNIEnv.NewString (sex);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sex);
				// Differs from the Sex overload only in the signature part of the key,
				// (Ljava/lang/String;), which selects the Java overload that takes a string.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setSex.(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_sex);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setTags' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register ("setTags", "(Ljava/util/List;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetTags (global::System.Collections.Generic.IList<string> tags)
		{
			// Turns the managed list into a local JNI reference to a java.util.List, which is
			// freed in finally like the string arguments.
			IntPtr native_tags = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (tags);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tags);
				// JNI signatures carry no type arguments, so the signature only says
				// java/util/List; only the IList<string> parameter limits the elements to strings.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setTags.(Ljava/util/List;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_tags);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setUuid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setUuid", "(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetUuid (string uuid)
		{
			// Same string pattern; the uuid text is passed as given and not checked against any
			// format here.
			IntPtr native_uuid = Android.Runtime.JNIEnv.NewString (uuid);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_uuid);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setUuid.(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_uuid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.model']/class[@name='UpdateAccountInformation']/method[@name='setZipCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setZipCode", "(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", "")]
		public unsafe global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation SetZipCode (string zipCode)
		{
			// Kept as a string, like the phone number, so that codes with leading zeros or letters
			// pass through unchanged.
			IntPtr native_zipCode = Android.Runtime.JNIEnv.NewString (zipCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_zipCode);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("setZipCode.(Ljava/lang/String;)Lcom/telvilin/sdk/client/model/UpdateAccountInformation;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.UpdateAccountInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_zipCode);
			}
		}

		/// <summary>
		/// Built once when the type is first used and shared by every instance and setter; the JNI
		/// class name must match the one in the class's Register attribute, or every method lookup
		/// and the class handle would fail.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/client/model/UpdateAccountInformation", typeof (UpdateAccountInformation));
	}
}

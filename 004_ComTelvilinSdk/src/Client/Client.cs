/*
 * Exposes the static API of a Java client class to C# by marshaling each call across JNI. Each
 * static member turns its managed arguments into JNI values and calls the Java method named by a
 * "name.signature" string through the shared _members table. Results are converted back: call
 * objects become managed IApiCall or IDataApiCall peers, strings become managed strings, and
 * booleans pass straight through. Local references made for arguments are released in finally
 * blocks, whether the call returns or throws. Nothing is cached on the managed side beyond
 * _members, so every property read and every call reaches Java. ClientInvoker gives Java instances
 * of the abstract class a concrete managed peer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Android.App;
using Java.Interop;
using Com.Telvilin.Sdk.Core.Listeners;
using Com.Telvilin.Sdk.Core.Net;
using Com.Telvilin.Sdk.Client.Model;


namespace Com.Telvilin.Sdk.Client
{
    /// <summary>
    /// DoNotGenerateAcw marks this as a binding of an existing Java class, so no Java wrapper class
    /// is emitted for it. The first argument is the JNI class name, which _members also uses.
    /// </summary>
    [Register ("com/telvilin/sdk/client/Client", DoNotGenerateAcw = true)]
    public abstract class Client : Java.Lang.Object
    {
        /// <summary>
        /// Shared JNI member table for the Java class. Method IDs for every call below are looked
        /// up through it from the "name.signature" strings, so each string must match the Java
        /// method exactly or the lookup fails when the call is made.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/client/Client", typeof (Client));

        /// <summary>
        /// Raw JNI class handle of the Java class, taken from the same _members entry.
        /// </summary>
        internal static IntPtr class_ref
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        /// <summary>
        /// Tells Java.Interop which member table to use for this peer; ClientInvoker overrides it
        /// again with its own table.
        /// </summary>
        public override JniPeerMembers JniPeerMembers
        {
            get => _members;
        }

        /// <summary>
        /// Together with ThresholdType, this identifies the Java class and the managed type that
        /// this binding corresponds to. The runtime uses them to tell a bound instance apart from a
        /// managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        protected override Type ThresholdType
        {
            get => _members.ManagedPeerType;
        }

        /// <summary>
        /// Used when a managed peer wraps a Java object that already exists. The transfer argument
        /// says whether this wrapper takes over the given reference or only borrows it.
        /// </summary>
        protected Client (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java instance through the no-argument constructor and binds this managed
        /// object to it.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe Client () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call passes IntPtr.Zero, so Handle is non-zero only when the peer is being
            // built for a Java object that already exists. Creating another Java object at that
            // point would give one peer two instances.
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() rather than typeof(Client) lets a managed subclass have the Java
            // counterpart of its own type created.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // Takes ownership of the new local reference, so this object keeps the Java instance
            // beyond the current JNI frame.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor on the instance now tied to this peer. It must come after
            // SetHandle because it is passed this.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Each read calls the static Java getter again and wraps the result, so two reads can give
        /// different wrappers. TransferLocalRef hands the returned local reference over to the
        /// wrapper, leaving the caller nothing to free. Analytics, AssignedVoucherCodes and Token
        /// follow the same pattern.
        /// </summary>
        public static unsafe IDataApiCall Account
        {
            [Register ("getAccount", "()Lcom/telvilin/sdk/core/net/IDataApiCall;", "GetGetAccountHandler")]
            get => GetObject<IDataApiCall> (_members.StaticMethods.InvokeObjectMethod ("getAccount.()Lcom/telvilin/sdk/core/net/IDataApiCall;", null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        public static unsafe IDataApiCall Analytics
        {
            [Register ("getAnalytics", "()Lcom/telvilin/sdk/core/net/IDataApiCall;", "GetGetAnalyticsHandler")]
            get => GetObject<IDataApiCall> (_members.StaticMethods.InvokeObjectMethod ("getAnalytics.()Lcom/telvilin/sdk/core/net/IDataApiCall;", null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        public static unsafe IDataApiCall AssignedVoucherCodes
        {
            [Register ("getAssignedVoucherCodes", "()Lcom/telvilin/sdk/core/net/IDataApiCall;", "GetGetAssignedVoucherCodesHandler")]
            get => GetObject<IDataApiCall> (_members.StaticMethods.InvokeObjectMethod ("getAssignedVoucherCodes.()Lcom/telvilin/sdk/core/net/IDataApiCall;", null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        public static unsafe bool IsSignedIn
        {
            // The "()Z" in the name string is the JNI signature: no arguments and a boolean
            // result, which is read directly with no object wrapping.
            [Register ("isSignedIn", "()Z", "GetIsSignedInHandler")]
            get => _members.StaticMethods.InvokeBooleanMethod ("isSignedIn.()Z", null);
        }

        // getToken method returns IDataApiCall, change to C#
        // https://github.com/xamarin/xamarin-android/blob/13c23559fedae7ff5555881908de9dbdc325b80d/docs/managed/building-apps/managed-callable-wrappers.md
        public static unsafe IDataApiCall Token
        {
            [Register ("getToken", "()Lcom/telvilin/sdk/core/net/IDataApiCall;", "GetGetTokenHandler")]
            get => GetObject<IDataApiCall> (_members.StaticMethods.InvokeObjectMethod ("getToken.()Lcom/telvilin/sdk/core/net/IDataApiCall;", null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        // getUuid method returns Java.String, change to C#
        // https://github.com/xamarin/xamarin-android/blob/13c23559fedae7ff5555881908de9dbdc325b80d/docs/managed/building-apps/managed-callable-wrappers.md
        public static unsafe string Uuid
        {
            // JNIEnv.GetString copies the java.lang.String into a managed string. Because of
            // TransferLocalRef, it also deletes the local reference that the call returned.
            [Register("getUuid", "()Ljava/lang/String;", "GetGetUuidHandler")]
            get => JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod("getUuid.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("activatePromotionByCode", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public unsafe static IApiCall ActivatePromotionByCode (string code)
        {
            // NewString makes a JNI local reference holding a copy of code. It is created outside
            // the try, and the finally deletes it once the Java call returns or throws, so
            // repeated calls do not fill the local reference table.
            var native_code = JNIEnv.NewString (code);
            try {
                // stackalloc gives an argument array sized to the parameter count in the
                // signature, one String here. The entries must follow the signature's order.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_code);
                // The JNI signature selects the one-String method. The result comes back as a
                // local reference to a Java IApiCall object.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("activatePromotionByCode.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                // The return value is wrapped before finally runs, so the argument reference stays
                // alive until both the Java call and the wrapping are done.
                return GetObject<IApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_code);
            }
        }

        [Register ("activatePromotionByUuid", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public unsafe static IApiCall ActivatePromotionByUuid (string uuid)
        {
            // Same steps as ActivatePromotionByCode, with the string passed as uuid to the Java
            // activatePromotionByUuid method.
            var native_uuid = JNIEnv.NewString (uuid);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_uuid);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("activatePromotionByUuid.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                return GetObject<IApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_uuid);
            }
        }

        [Register ("assignVoucherCode", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", "")]
        public unsafe static IDataApiCall AssignVoucherCode (string poolUuid)
        {
            // Sends poolUuid to the Java assignVoucherCode method. Unlike the promotion calls, its
            // result is an IDataApiCall. GetOrAssignVoucher has the same signature but calls a
            // different Java method.
            var native_poolUuid = JNIEnv.NewString (poolUuid);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_poolUuid);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("assignVoucherCode.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", __args);
                return GetObject<IDataApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_poolUuid);
            }
        }

        // changePassword method returns IApiApiCall, change to C#
        // https://github.com/xamarin/xamarin-android/blob/13c23559fedae7ff5555881908de9dbdc325b80d/docs/managed/building-apps/managed-callable-wrappers.md
        [Register ("changePassword", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public unsafe static IApiCall ChangePassword (string password)
        {
            // This overload takes only the new password. The Java overload is chosen by the
            // one-String signature in the name string below.
            var native_password = JNIEnv.NewString (password);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_password);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("changePassword.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                return GetObject<IApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_password);
            }
        }

        // changePassword method returns IApiCall, change to C#
        // https://github.com/xamarin/xamarin-android/blob/13c23559fedae7ff5555881908de9dbdc325b80d/docs/managed/building-apps/managed-callable-wrappers.md
        [Register ("changePassword", "(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public unsafe static IApiCall ChangePassword (string newPassword, string oldPassword)
        {
            // Two local references are created before the try, in the order the signature lists
            // them: the new password first, the old password second.
            var native_newPassword = JNIEnv.NewString (newPassword);
            var native_oldPassword = JNIEnv.NewString (oldPassword);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_newPassword);
                // Index 1 must hold the old password. Both values are plain strings and nothing
                // checks their order, so swapping the entries would send each value to the wrong
                // Java parameter.
                __args [1] = new JniArgumentValue (native_oldPassword);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("changePassword.(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                return GetObject<IApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Both references are deleted in finally, whatever the Java call did.
                JNIEnv.DeleteLocalRef (native_newPassword);
                JNIEnv.DeleteLocalRef (native_oldPassword);
            }
        }

        [Register ("deactivatePromotionByCode", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public unsafe static IApiCall DeactivatePromotionByCode (string code)
        {
            // Mirrors ActivatePromotionByCode but calls the Java deactivatePromotionByCode method;
            // the local string reference is freed the same way.
            var native_code = JNIEnv.NewString (code);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_code);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("deactivatePromotionByCode.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                return GetObject<IApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_code);
            }
        }

        [Register ("deactivatePromotionByUuid", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public unsafe static IApiCall DeactivatePromotionByUuid (string uuid)
        {
            // Mirrors ActivatePromotionByUuid for the Java deactivatePromotionByUuid method.
            var native_uuid = JNIEnv.NewString (uuid);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_uuid);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("deactivatePromotionByUuid.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                return GetObject<IApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_uuid);
            }
        }

        [Register ("deleteAccount", "()Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public unsafe static IApiCall DeleteAccount ()
        {
            // There are no arguments, so there are no local references to manage and no
            // try/finally; the returned IApiCall is wrapped directly.
            var __rm = _members.StaticMethods.InvokeObjectMethod ("deleteAccount.()Lcom/telvilin/sdk/core/net/IApiCall;", null);
            return GetObject<IApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Uses the same Java method name as the Analytics property, but the one-String signature
        /// selects the overload that takes name.
        /// </summary>
        [Register ("getAnalytics", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", "")]
        public unsafe static IDataApiCall GetAnalytics (string name)
        {
            var native_name = JNIEnv.NewString (name);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getAnalytics.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", __args);
                return GetObject<IDataApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        [Register ("getOrAssignVoucher", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", "")]
        public unsafe static IDataApiCall GetOrAssignVoucher (string poolUuid)
        {
            // Same argument handling as AssignVoucherCode; only the Java method name differs.
            var native_poolUuid = JNIEnv.NewString (poolUuid);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_poolUuid);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getOrAssignVoucher.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", __args);
                return GetObject<IDataApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_poolUuid);
            }
        }
        
        // getPromotions method returns IDataApiCall, change to C#
        // https://github.com/xamarin/xamarin-android/blob/13c23559fedae7ff5555881908de9dbdc325b80d/docs/managed/building-apps/managed-callable-wrappers.md
        [Register ("getPromotions", "(Z)Lcom/telvilin/sdk/core/net/IDataApiCall;", "")]
        public unsafe static IDataApiCall GetPromotions (bool excludeExpired)
        {
            // A bool is passed by value as a JNI boolean, so no reference is created and nothing
            // needs freeing.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (excludeExpired);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("getPromotions.(Z)Lcom/telvilin/sdk/core/net/IDataApiCall;", __args);
            return GetObject<IDataApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // getPromotions method returns IDataApiCall, change to C#
        // https://github.com/xamarin/xamarin-android/blob/13c23559fedae7ff5555881908de9dbdc325b80d/docs/managed/building-apps/managed-callable-wrappers.md
        [Register ("getPromotions", "(ZLjava/util/List;)Lcom/telvilin/sdk/core/net/IDataApiCall;", "")]
        public unsafe static IDataApiCall GetPromotions (bool excludeExpired, IList<PromotionStatus> statuses)
        {
            // ToLocalJniHandle builds a java.util.List local reference from statuses, with each
            // PromotionStatus going in as its Java object. The finally deletes that list
            // reference.
            var native_statuses = global::Android.Runtime.JavaList<global::Com.Telvilin.Sdk.Client.Model.PromotionStatus>.ToLocalJniHandle (statuses);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // The boolean goes first and the list second, matching the "(ZLjava/util/List;)"
                // signature.
                __args [0] = new JniArgumentValue (excludeExpired);
                __args [1] = new JniArgumentValue (native_statuses);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getPromotions.(ZLjava/util/List;)Lcom/telvilin/sdk/core/net/IDataApiCall;", __args);
                return GetObject<IDataApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_statuses);
            }
        }

        // init method takes OnRegisterForPushListener, change to C# implementation of interface
        // https://github.com/xamarin/xamarin-android/blob/13c23559fedae7ff5555881908de9dbdc325b80d/docs/managed/building-apps/managed-callable-wrappers.md
        [Register ("init", "(Landroid/app/Application;Lcom/telvilin/sdk/core/listeners/OnRegisterForPushListener;)V", "")]
        public unsafe static void Init (global::Android.App.Application application, Com.Telvilin.Sdk.Core.Listeners.IOnRegisterForPushListener listener)
        {
            // Passes the existing peer handles rather than new references, so nothing is created
            // or freed here. A null application or listener becomes a Java null.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
            // The cast to Java.Lang.Object requires the listener implementation to derive from
            // Java.Lang.Object. Any other implementation throws InvalidCastException here, before
            // Java is called.
            __args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
            // Init returns nothing, so InvokeVoidMethod is used and no result is wrapped.
            _members.StaticMethods.InvokeVoidMethod ("init.(Landroid/app/Application;Lcom/telvilin/sdk/core/listeners/OnRegisterForPushListener;)V", __args);
        }

        [Register ("requestPhoneUpdate", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public unsafe static IApiCall RequestPhoneUpdate (string phone)
        {
            // A single-string call like the promotion methods; the phone string's reference is
            // released in finally.
            var native_phone = JNIEnv.NewString (phone);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_phone);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("requestPhoneUpdate.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                return GetObject<IApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_phone);
            }
        }

        // createAuthTokenByUuid method returns IApiCall, change to C#
        // https://github.com/xamarin/xamarin-android/blob/13c23559fedae7ff5555881908de9dbdc325b80d/docs/managed/building-apps/managed-callable-wrappers.md
        [Register ("createAuthTokenByUuid", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public unsafe static IApiCall CreateAuthTokenByUuid (string uuid)
        {
            // CreateAuthTokenByUuid, CreateAuthTokenByEmail and CreateAuthTokenByCustomId share
            // one shape: a single string argument sent to a differently named Java method, with an
            // IApiCall result.
            var native_uuid = JNIEnv.NewString (uuid);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_uuid);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("createAuthTokenByUuid.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                return GetObject<IApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_uuid);
            }
        }

        // createAuthTokenByEmail method returns IApiCall, change to C#
        // https://github.com/xamarin/xamarin-android/blob/13c23559fedae7ff5555881908de9dbdc325b80d/docs/managed/building-apps/managed-callable-wrappers.md
        [Register ("createAuthTokenByEmail", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public unsafe static IApiCall CreateAuthTokenByEmail (string email)
        {
            // The email string's local reference lives only for the duration of the Java call.
            var native_email = JNIEnv.NewString (email);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_email);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("createAuthTokenByEmail.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                return GetObject<IApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_email);
            }
        }

        // createAuthTokenByCustomId method returns IApiCall, change to C#
        // https://github.com/xamarin/xamarin-android/blob/13c23559fedae7ff5555881908de9dbdc325b80d/docs/managed/building-apps/managed-callable-wrappers.md
        [Register ("createAuthTokenByCustomId", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public unsafe static IApiCall CreateAuthTokenByCustomId (string customId)
        {
            // customId is marshaled and released exactly like uuid and email in the two methods
            // above.
            var native_customId = JNIEnv.NewString (customId);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_customId);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("createAuthTokenByCustomId.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                return GetObject<IApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_customId);
            }
        }

        // confirmPhoneUpdate method returns IApiCall, change to C#
        // https://github.com/xamarin/xamarin-android/blob/13c23559fedae7ff5555881908de9dbdc325b80d/docs/managed/building-apps/managed-callable-wrappers.md
        [Register ("confirmPhoneUpdate", "(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public unsafe static IApiCall ConfirmPhoneUpdate (string phone, string confirmationCode)
        {
            // Takes the phone again together with the code. phone must sit at index 0 and
            // confirmationCode at index 1, as in the signature.
            var native_phone = JNIEnv.NewString (phone);
            var native_confirmationCode = JNIEnv.NewString (confirmationCode);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_phone);
                __args [1] = new JniArgumentValue (native_confirmationCode);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("confirmPhoneUpdate.(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                return GetObject<IApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_phone);
                JNIEnv.DeleteLocalRef (native_confirmationCode);
            }
        }

        // signInByEmail method returns IApiCall
        // https://github.com/xamarin/xamarin-android/blob/13c23559fedae7ff5555881908de9dbdc325b80d/docs/managed/building-apps/managed-callable-wrappers.md
        [Register ("signInByEmail", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public unsafe static IApiCall SignInByEmail (string email, string password, string deviceId)
        {
            // Three local references are made in argument order, and the finally releases all
            // three.
            var native_email = JNIEnv.NewString (email);
            var native_password = JNIEnv.NewString (password);
            var native_deviceId = JNIEnv.NewString (deviceId);
            try {
                // Array length 3 matches the three Ljava/lang/String; entries in the signature.
                // email, password and deviceId must stay in this order.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_email);
                __args [1] = new JniArgumentValue (native_password);
                __args [2] = new JniArgumentValue (native_deviceId);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("signInByEmail.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                return GetObject<IApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_email);
                JNIEnv.DeleteLocalRef (native_password);
                JNIEnv.DeleteLocalRef (native_deviceId);
            }
        }

        // signInByPhone method returns IApiCall
        // https://github.com/xamarin/xamarin-android/blob/13c23559fedae7ff5555881908de9dbdc325b80d/docs/managed/building-apps/managed-callable-wrappers.md
        [Register ("signInByPhone", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public unsafe static IApiCall SignInByPhone (string phone, string password, string deviceId)
        {
            // Same three-string layout as SignInByEmail, with phone in place of email. The Java
            // side is a separate method name, not a different signature.
            var native_phone = JNIEnv.NewString (phone);
            var native_password = JNIEnv.NewString (password);
            var native_deviceId = JNIEnv.NewString (deviceId);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_phone);
                __args [1] = new JniArgumentValue (native_password);
                __args [2] = new JniArgumentValue (native_deviceId);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("signInByPhone.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                return GetObject<IApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_phone);
                JNIEnv.DeleteLocalRef (native_password);
                JNIEnv.DeleteLocalRef (native_deviceId);
            }
        }

        // signOut method returns nothing, change to void
        // https://github.com/xamarin/xamarin-android/blob/13c23559fedae7ff5555881908de9dbdc325b80d/docs/managed/building-apps/managed-callable-wrappers.md
        [Register ("signOut", "()V", "")]
        public unsafe static void SignOut ()
        {
            // No arguments and no result: a plain void call with nothing to marshal or free.
            _members.StaticMethods.InvokeVoidMethod ("signOut.()V", null);
        }

        // authenticateByFacebook method returns IApiCall
        // https://github.com/xamarin/xamarin-android/blob/13c23559fedae7ff5555881908de9dbdc325b80d/docs/managed/building-apps/managed-callable-wrappers.md
        [Register ("authenticateByFacebook", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public static unsafe IApiCall AuthenticateByFacebook (string facebookToken)
        {
            // The token string goes to Java as a local reference that is deleted in finally, as in
            // the other single-string calls.
            var native_facebookToken = JNIEnv.NewString (facebookToken);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_facebookToken);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("authenticateByFacebook.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                return GetObject<IApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_facebookToken);
            }
        }

        // updateAccount method returns IApiCall
        // https://github.com/xamarin/xamarin-android/blob/13c23559fedae7ff5555881908de9dbdc325b80d/docs/managed/building-apps/managed-callable-wrappers.md
        [Register ("updateAccount", "(Lcom/telvilin/sdk/client/model/UpdateAccountInformation;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public unsafe static IApiCall UpdateAccount (UpdateAccountInformation accountInformation)
        {
            // Passes the peer's own handle instead of a new reference, so the caller keeps
            // ownership and nothing is freed here. A null argument becomes a Java null.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((accountInformation == null) ? IntPtr.Zero : accountInformation.Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("updateAccount.(Lcom/telvilin/sdk/client/model/UpdateAccountInformation;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
            // The IApiCall result is wrapped with TransferLocalRef, as in the other
            // object-returning calls here.
            return GetObject<IApiCall> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    /// <summary>
    /// Concrete subclass registered under the same Java class name. It gives the runtime a
    /// non-abstract type to instantiate when a Java Client instance needs a managed peer.
    /// </summary>
    [Register ("com/telvilin/sdk/client/Client", DoNotGenerateAcw = true)]
    internal class ClientInvoker : Client
    {
        /// <summary>
        /// new hides the base table with one whose managed type is ClientInvoker, so ThresholdType
        /// reports the invoker type for these wrappers.
        /// </summary>
        internal static readonly new JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/client/Client", typeof (ClientInvoker));

        /// <summary>
        /// Only wraps an existing Java object; no constructor here creates a Java instance.
        /// </summary>
        public ClientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        /// <summary>
        /// Returns the invoker's own table, so instance calls on a wrapped object go through it
        /// rather than through Client's table.
        /// </summary>
        public override JniPeerMembers JniPeerMembers
        {
            get => _members;
        }

        protected override Type ThresholdType
        {
            get => _members.ManagedPeerType;
        }
    }
}

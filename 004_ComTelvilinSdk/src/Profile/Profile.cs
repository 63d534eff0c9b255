/*
 * Exposes the static API of the Java class com/telvilin/sdk/profile/Profile to C#, covering client
 * creation, registration, activation, update and deletion, password reset, phone confirmation,
 * push registration, voucher codes, and promotion lookup and redemption. Every public static
 * method follows one path: it turns C# strings into JNI local string references, packs the
 * arguments into a stack array in the order of the Java signature, calls the static Java method
 * through the shared _members table, wraps the returned Java object as IApiCall or IDataApiCall,
 * and frees the string references in a finally block. Object arguments are passed by their
 * existing Handle, so nothing is created or freed for them. The only state all members share is
 * the static _members table, which finds each Java member by name and signature.
 */
using System;
using Android.App;
using Android.Runtime;
using Java.Interop;
using Com.Telvilin.Sdk.Core.Listeners;
using Com.Telvilin.Sdk.Profile.Model.Password;
using Com.Telvilin.Sdk.Profile.Model.Client;

namespace Com.Telvilin.Sdk.Profile
{
    /// <summary>
    /// DoNotGenerateAcw stops the build from generating a Java callable wrapper, because the Java
    /// class com/telvilin/sdk/profile/Profile already exists in the bound library. Every member
    /// below forwards to that class through JNI.
    /// </summary>
    [Register("com/telvilin/sdk/profile/Profile", DoNotGenerateAcw = true)]
    public abstract class Profile : Java.Lang.Object
    {
        /// <summary>
        /// _members links the Java class name to this managed type. Every call below finds its Java
        /// method through it by a key of the form name.signature, so the name and signature text in
        /// each key must match the Java method exactly, or the lookup fails at run time.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/telvilin/sdk/profile/Profile", typeof(Profile));

        /// <summary>
        /// Raw JNI handle of the Java class, read from the same static _members table that the
        /// calls use.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returning the static table means every instance, and every static call, works through
        /// one shared set of member lookups for this Java class.
        /// </summary>
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType both point at this Java class and its managed type,
        /// which lets the runtime tell a plain Profile apart from a managed subclass of it.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists. The transfer value says
        /// whether this wrapper takes ownership of javaReference or leaves it with the caller.
        /// </summary>
        protected Profile(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Binds the parameterless Java constructor, JNI signature ()V.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe Profile() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already attached, the Java object exists, and this managed object is
            // only its peer. Going on would create a second Java instance and overwrite the
            // handle.
            if (Handle != IntPtr.Zero)
                return;

            // StartCreateInstance is given GetType(), not typeof(Profile). A managed subclass
            // therefore gets a Java instance that matches its own runtime type rather than the
            // abstract base.
            JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The new local reference is handed over with TransferLocalRef, so this object owns it
            // from now on. SetHandle must run before FinishCreateInstance, because that call runs
            // the constructor on this object's handle.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java ()V constructor on the instance made above. The null argument list
            // matches the empty parameter list in the signature.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// One String in, an IApiCall out. The email is turned into a JNI local reference that
        /// lives only for the length of this call.
        /// </summary>
        [Register("activateClient", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public static unsafe Core.Net.IApiCall ActivateClient(string email)
        {
            // NewString makes a local reference that has to be freed. The finally block below
            // frees it whether the Java call returns normally or throws.
            IntPtr native_email = JNIEnv.NewString(email);
            try
            {
                // stackalloc keeps the argument array on the stack for this call only. Its length,
                // 1, matches the single parameter in the signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_email);
                // The key is the Java method name, a dot, then the exact JNI signature from the
                // Register attribute above. A mismatch in either part makes the lookup fail.
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("activateClient.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                // TransferLocalRef hands the returned local reference to the wrapper, so this
                // method does not delete it itself.
                return Java.Lang.Object.GetObject<Core.Net.IApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Runs only after Java has returned, when the string is no longer needed on the
                // Java side.
                JNIEnv.DeleteLocalRef(native_email);
            }
        }

        /// <summary>
        /// Two String parameters, pool first and client second. The slots in __args must follow
        /// that order, since swapping them would send the client identifier where Java expects the
        /// pool.
        /// </summary>
        [Register("assignVoucherCode", "(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", "")]
        public static unsafe Core.Net.IDataApiCall AssignVoucherCode(string poolUuid, string clientUuid)
        {
            IntPtr native_poolUuid = JNIEnv.NewString(poolUuid);
            IntPtr native_clientUuid = JNIEnv.NewString(clientUuid);
            try
            {
                // Two slots, one for each String in the signature, filled at index 0 and index 1
                // below.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_poolUuid);
                __args[1] = new JniArgumentValue(native_clientUuid);
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("assignVoucherCode.(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", __args);
                return Java.Lang.Object.GetObject<Core.Net.IDataApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Both local references are freed in the same finally, so neither outlives the
                // call, including when the Java call throws.
                JNIEnv.DeleteLocalRef(native_poolUuid);
                JNIEnv.DeleteLocalRef(native_clientUuid);
            }
        }

        /// <summary>
        /// The argument is already a Java object, so its Handle is passed straight through. Nothing
        /// is created, so nothing needs freeing, which is why this method has no try/finally.
        /// </summary>
        [Register("confirmPasswordReset", "(Lcom/telvilin/sdk/profile/model/password/PasswordResetConfirmation;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public static unsafe Core.Net.IApiCall ConfirmPasswordReset(PasswordResetConfirmation resetConfirmation)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null argument becomes IntPtr.Zero, which JNI hands to Java as null. Whether null
            // is accepted is decided on the Java side.
            __args[0] = new JniArgumentValue(resetConfirmation == null ? IntPtr.Zero : resetConfirmation.Handle);
            JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("confirmPasswordReset.(Lcom/telvilin/sdk/profile/model/password/PasswordResetConfirmation;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
            return Java.Lang.Object.GetObject<Core.Net.IApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Same two-string pattern: the phone number goes in slot 0 and the confirmation code in
        /// slot 1, matching the signature order.
        /// </summary>
        [Register("confirmPhoneRegistration", "(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public static unsafe Core.Net.IApiCall ConfirmPhoneRegistration(string phoneNumber, string confirmationCode)
        {
            IntPtr native_phoneNumber = JNIEnv.NewString(phoneNumber);
            IntPtr native_confirmationCode = JNIEnv.NewString(confirmationCode);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_phoneNumber);
                __args[1] = new JniArgumentValue(native_confirmationCode);
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("confirmPhoneRegistration.(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                return Java.Lang.Object.GetObject<Core.Net.IApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_phoneNumber);
                JNIEnv.DeleteLocalRef(native_confirmationCode);
            }
        }

        /// <summary>
        /// Passes the CreateClient object's handle to Java createClient and returns its call
        /// object. No local reference is made here.
        /// </summary>
        [Register("createClient", "(Lcom/telvilin/sdk/profile/model/client/CreateClient;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public static unsafe Core.Net.IApiCall CreateClient(CreateClient createClient)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(createClient == null ? IntPtr.Zero : createClient.Handle);
            JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("createClient.(Lcom/telvilin/sdk/profile/model/client/CreateClient;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
            return Java.Lang.Object.GetObject<Core.Net.IApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// J is the JNI code for a 64-bit long, which matches C# long. A primitive goes straight
        /// into JniArgumentValue, with no reference to create or free.
        /// </summary>
        [Register("deleteClient", "(J)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public static unsafe Core.Net.IApiCall DeleteClient(long id)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(id);
            JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("deleteClient.(J)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
            return Java.Lang.Object.GetObject<Core.Net.IApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Looks up a client by email string. The result is an IDataApiCall, unlike ActivateClient,
        /// which returns an IApiCall for the same single-String shape.
        /// </summary>
        [Register("getClient", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", "")]
        public static unsafe Core.Net.IDataApiCall GetClient(string email)
        {
            IntPtr native_email = JNIEnv.NewString(email);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_email);
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("getClient.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", __args);
                return Java.Lang.Object.GetObject<Core.Net.IDataApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_email);
            }
        }

        /// <summary>
        /// One String, the client identifier, in; an IDataApiCall out. The local string is freed in
        /// finally as in the other string methods.
        /// </summary>
        [Register("getClientVoucherCodes", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", "")]
        public static unsafe Core.Net.IDataApiCall GetClientVoucherCodes(string clientUuid)
        {
            IntPtr native_clientUuid = JNIEnv.NewString(clientUuid);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_clientUuid);
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("getClientVoucherCodes.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", __args);
                return Java.Lang.Object.GetObject<Core.Net.IDataApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_clientUuid);
            }
        }

        /// <summary>
        /// Same argument layout as AssignVoucherCode, pool at index 0 and client at index 1, but it
        /// calls the Java getOrAssignVoucher method.
        /// </summary>
        [Register("getOrAssignVoucher", "(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", "")]
        public static unsafe Core.Net.IDataApiCall GetOrAssignVoucher(string poolUuid, string clientUuid)
        {
            IntPtr native_poolUuid = JNIEnv.NewString(poolUuid);
            IntPtr native_clientUuid = JNIEnv.NewString(clientUuid);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_poolUuid);
                __args[1] = new JniArgumentValue(native_clientUuid);
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("getOrAssignVoucher.(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", __args);
                return Java.Lang.Object.GetObject<Core.Net.IDataApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_poolUuid);
                JNIEnv.DeleteLocalRef(native_clientUuid);
            }
        }

        /// <summary>
        /// Passes the code string as-is. The Java side alone decides how a promotion is matched to
        /// it.
        /// </summary>
        [Register("getPromotionByCode", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", "")]
        public static unsafe Core.Net.IDataApiCall GetPromotionByCode(string value)
        {
            IntPtr native_value = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_value);
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("getPromotionByCode.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", __args);
                return Java.Lang.Object.GetObject<Core.Net.IDataApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_value);
            }
        }

        /// <summary>
        /// Same shape as GetPromotionByCode; only the Java method name in the key differs.
        /// </summary>
        [Register("getPromotionByUuid", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", "")]
        public static unsafe Core.Net.IDataApiCall GetPromotionByUuid(string value)
        {
            IntPtr native_value = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_value);
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("getPromotionByUuid.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", __args);
                return Java.Lang.Object.GetObject<Core.Net.IDataApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_value);
            }
        }

        [Register("getPromotions", "(I)Lcom/telvilin/sdk/core/net/IDataApiCall;", "")]
        public static unsafe Core.Net.IDataApiCall GetPromotions(int limit)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The int is stored by value in the argument slot. Any range check on limit, such as
            // zero or a negative value, happens in Java, not here.
            __args[0] = new JniArgumentValue(limit);
            JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("getPromotions.(I)Lcom/telvilin/sdk/core/net/IDataApiCall;", __args);
            return Java.Lang.Object.GetObject<Core.Net.IDataApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Promotion list by client id string. It follows the same single-String pattern, with its
        /// own Java method key.
        /// </summary>
        [Register("getPromotionsByClientId", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", "")]
        public static unsafe Core.Net.IDataApiCall GetPromotionsByClientId(string value)
        {
            IntPtr native_value = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_value);
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("getPromotionsByClientId.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", __args);
                return Java.Lang.Object.GetObject<Core.Net.IDataApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_value);
            }
        }

        /// <summary>
        /// Promotion list by email string. Same single-String pattern.
        /// </summary>
        [Register("getPromotionsByEmail", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", "")]
        public static unsafe Core.Net.IDataApiCall GetPromotionsByEmail(string value)
        {
            IntPtr native_value = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_value);
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("getPromotionsByEmail.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", __args);
                return Java.Lang.Object.GetObject<Core.Net.IDataApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_value);
            }
        }

        /// <summary>
        /// Promotion list by external id string. Same single-String pattern.
        /// </summary>
        [Register("getPromotionsByExternalId", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", "")]
        public static unsafe Core.Net.IDataApiCall GetPromotionsByExternalId(string value)
        {
            IntPtr native_value = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_value);
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("getPromotionsByExternalId.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", __args);
                return Java.Lang.Object.GetObject<Core.Net.IDataApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_value);
            }
        }

        /// <summary>
        /// Promotion list by phone string. Same single-String pattern.
        /// </summary>
        [Register("getPromotionsByPhone", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", "")]
        public static unsafe Core.Net.IDataApiCall GetPromotionsByPhone(string value)
        {
            IntPtr native_value = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_value);
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("getPromotionsByPhone.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IDataApiCall;", __args);
                return Java.Lang.Object.GetObject<Core.Net.IDataApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_value);
            }
        }

        /// <summary>
        /// The only method here that returns void. It passes the Application, the push listener and
        /// the pool identifier to Java init, and returns no call object to wait on.
        /// </summary>
        [Register("init", "(Landroid/app/Application;Lcom/telvilin/sdk/core/listeners/OnRegisterForPushListener;Ljava/lang/String;)V", "")]
        public static unsafe void Init(Application application, IOnRegisterForPushListener listener, string poolUuid)
        {
            IntPtr native_poolUuid = JNIEnv.NewString(poolUuid);
            try
            {
                // Three slots in signature order: Application, listener, then the pool string.
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(application == null ? IntPtr.Zero : application.Handle);
                // The listener is cast to Java.Lang.Object to reach its Handle. An
                // IOnRegisterForPushListener implementation that is not also a Java.Lang.Object
                // makes this cast throw InvalidCastException before Java is called.
                __args[1] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((Java.Lang.Object) listener).Handle);
                __args[2] = new JniArgumentValue(native_poolUuid);
                // InvokeVoidMethod is used because the signature ends in V, so there is no
                // returned reference to wrap or own.
                _members.StaticMethods.InvokeVoidMethod("init.(Landroid/app/Application;Lcom/telvilin/sdk/core/listeners/OnRegisterForPushListener;Ljava/lang/String;)V", __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_poolUuid);
            }
        }

        /// <summary>
        /// Promotion code in slot 0, then the client id in slot 1. Both local strings are freed in
        /// finally.
        /// </summary>
        [Register("redeemPromotionByClientId", "(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public static unsafe Core.Net.IApiCall RedeemPromotionByClientId(string promotionCode, string clientId)
        {
            IntPtr native_promotionCode = JNIEnv.NewString(promotionCode);
            IntPtr native_clientId = JNIEnv.NewString(clientId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_promotionCode);
                __args[1] = new JniArgumentValue(native_clientId);
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("redeemPromotionByClientId.(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                return Java.Lang.Object.GetObject<Core.Net.IApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_promotionCode);
                JNIEnv.DeleteLocalRef(native_clientId);
            }
        }

        /// <summary>
        /// Same layout as RedeemPromotionByClientId, with an external id in slot 1. The Java method
        /// name is redeemPromotionByCustomId even though the parameter is called externalId.
        /// </summary>
        [Register("redeemPromotionByCustomId", "(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public static unsafe Core.Net.IApiCall RedeemPromotionByCustomId(string promotionCode, string externalId)
        {
            IntPtr native_promotionCode = JNIEnv.NewString(promotionCode);
            IntPtr native_externalId = JNIEnv.NewString(externalId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_promotionCode);
                __args[1] = new JniArgumentValue(native_externalId);
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("redeemPromotionByCustomId.(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                return Java.Lang.Object.GetObject<Core.Net.IApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_promotionCode);
                JNIEnv.DeleteLocalRef(native_externalId);
            }
        }

        /// <summary>
        /// Promotion code in slot 0, then the email in slot 1.
        /// </summary>
        [Register("redeemPromotionByEmail", "(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public static unsafe Core.Net.IApiCall RedeemPromotionByEmail(string promotionCode, string email)
        {
            IntPtr native_promotionCode = JNIEnv.NewString(promotionCode);
            IntPtr native_email = JNIEnv.NewString(email);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_promotionCode);
                __args[1] = new JniArgumentValue(native_email);
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("redeemPromotionByEmail.(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                return Java.Lang.Object.GetObject<Core.Net.IApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_promotionCode);
                JNIEnv.DeleteLocalRef(native_email);
            }
        }

        /// <summary>
        /// Promotion code in slot 0, then the phone number in slot 1.
        /// </summary>
        [Register("redeemPromotionByPhone", "(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public static unsafe Core.Net.IApiCall RedeemPromotionByPhone(string promotionCode, string phoneNumber)
        {
            IntPtr native_promotionCode = JNIEnv.NewString(promotionCode);
            IntPtr native_phoneNumber = JNIEnv.NewString(phoneNumber);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_promotionCode);
                __args[1] = new JniArgumentValue(native_phoneNumber);
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("redeemPromotionByPhone.(Ljava/lang/String;Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                return Java.Lang.Object.GetObject<Core.Net.IApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_promotionCode);
                JNIEnv.DeleteLocalRef(native_phoneNumber);
            }
        }

        /// <summary>
        /// Passes the RegisterClient handle to Java registerClientByEmail. The three register
        /// methods take the same argument type and differ only in the Java method they call.
        /// </summary>
        [Register("registerClientByEmail", "(Lcom/telvilin/sdk/profile/model/client/RegisterClient;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public static unsafe Core.Net.IApiCall RegisterClientByEmail(RegisterClient registerClient)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(registerClient == null ? IntPtr.Zero : registerClient.Handle);
            JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("registerClientByEmail.(Lcom/telvilin/sdk/profile/model/client/RegisterClient;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
            return Java.Lang.Object.GetObject<Core.Net.IApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Same argument as RegisterClientByEmail, sent to the separate Java method
        /// registerClientByEmailWithoutActivation.
        /// </summary>
        [Register("registerClientByEmailWithoutActivation", "(Lcom/telvilin/sdk/profile/model/client/RegisterClient;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public static unsafe Core.Net.IApiCall RegisterClientByEmailWithoutActivation(RegisterClient registerClient)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(registerClient == null ? IntPtr.Zero : registerClient.Handle);
            JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("registerClientByEmailWithoutActivation.(Lcom/telvilin/sdk/profile/model/client/RegisterClient;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
            return Java.Lang.Object.GetObject<Core.Net.IApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Same RegisterClient argument, sent to Java registerClientByPhone.
        /// </summary>
        [Register("registerClientByPhone", "(Lcom/telvilin/sdk/profile/model/client/RegisterClient;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public static unsafe Core.Net.IApiCall RegisterClientByPhone(RegisterClient registerClient)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(registerClient == null ? IntPtr.Zero : registerClient.Handle);
            JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("registerClientByPhone.(Lcom/telvilin/sdk/profile/model/client/RegisterClient;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
            return Java.Lang.Object.GetObject<Core.Net.IApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Sends the given token string to Java registerForPush and returns its call object. The
        /// string reference is freed in finally.
        /// </summary>
        [Register("registerForPush", "(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public static unsafe Core.Net.IApiCall RegisterForPush(string firebaseId)
        {
            IntPtr native_firebaseId = JNIEnv.NewString(firebaseId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_firebaseId);
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("registerForPush.(Ljava/lang/String;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
                return Java.Lang.Object.GetObject<Core.Net.IApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_firebaseId);
            }
        }

        /// <summary>
        /// Passes the PasswordResetRequest handle through. ConfirmPasswordReset is the matching
        /// step that takes a PasswordResetConfirmation.
        /// </summary>
        [Register("requestPasswordReset", "(Lcom/telvilin/sdk/profile/model/password/PasswordResetRequest;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public static unsafe Core.Net.IApiCall RequestPasswordReset(PasswordResetRequest resetRequest)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(resetRequest == null ? IntPtr.Zero : resetRequest.Handle);
            JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("requestPasswordReset.(Lcom/telvilin/sdk/profile/model/password/PasswordResetRequest;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
            return Java.Lang.Object.GetObject<Core.Net.IApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Mixed arguments: the long id at index 0 and the UpdateClient handle at index 1, in the
        /// same order as (JL...;) in the signature.
        /// </summary>
        [Register("updateClient", "(JLcom/telvilin/sdk/profile/model/client/UpdateClient;)Lcom/telvilin/sdk/core/net/IApiCall;", "")]
        public static unsafe Core.Net.IApiCall UpdateClient(long id, UpdateClient updateClient)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(id);
            __args[1] = new JniArgumentValue(updateClient == null ? IntPtr.Zero : updateClient.Handle);
            JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("updateClient.(JLcom/telvilin/sdk/profile/model/client/UpdateClient;)Lcom/telvilin/sdk/core/net/IApiCall;", __args);
            return Java.Lang.Object.GetObject<Core.Net.IApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// The parameterless Java getPromotions, exposed as a read-only property. Each read makes a
        /// fresh JNI call, so nothing is cached between reads.
        /// </summary>
        public static unsafe Core.Net.IDataApiCall Promotions
        {
            [Register("getPromotions", "()Lcom/telvilin/sdk/core/net/IDataApiCall;", "GetGetPromotionsHandler")]
            get
            {
                // The null argument pointer matches the empty parameter list () of this overload.
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("getPromotions.()Lcom/telvilin/sdk/core/net/IDataApiCall;", null);
                return Java.Lang.Object.GetObject<Core.Net.IDataApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Read-only property over the parameterless Java getToken. Like Promotions, each read
        /// calls into Java again.
        /// </summary>
        public static unsafe Core.Net.IDataApiCall Token
        {
            [Register("getToken", "()Lcom/telvilin/sdk/core/net/IDataApiCall;", "GetGetTokenHandler")]
            get
            {
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod("getToken.()Lcom/telvilin/sdk/core/net/IDataApiCall;", null);
                return Java.Lang.Object.GetObject<Core.Net.IDataApiCall>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}

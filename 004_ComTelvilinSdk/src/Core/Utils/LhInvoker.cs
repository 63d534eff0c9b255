/*
 * Gives the runtime a concrete type to create when a Java object of the abstract Lh class must be
 * wrapped. It keeps Lh's behaviour and only supplies its own peer-member table.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Telvilin.Sdk.Core.Utils
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.core.utils']/class[@name='Lh']"
    [global::Android.Runtime.Register("com/telvilin/sdk/core/utils/Lh", DoNotGenerateAcw = true)]
    internal class LhInvoker : Lh
    {
        public LhInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Hides Lh._members for lookups made through this wrapper; static calls on Lh still use
        /// Lh's table.
        /// </summary>
        internal static new readonly JniPeerMembers _members = new JniPeerMembers("com/telvilin/sdk/core/utils/Lh", typeof(LhInvoker));
    }
}

/*
 * Exposes a Java AnalyticsMetrics object to managed code as read-only properties. Nothing is
 * cached: each getter makes a fresh JNI call to the matching Java getter through _members. It then
 * wraps the returned local reference as a managed value that takes ownership of it; the value is a
 * list of boxed integers, a MetricData object or a plain float. The parameterless constructor
 * follows the same create-then-bind sequence used for ActivatePromotion.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Client.Model
{
	/// <summary>
	/// <para>public final class AnalyticsMetrics extends <see cref="T:Java.Lang.Object" /></para>
	/// </summary>
	/// <java-name>
	/// com/telvilin/sdk/client/model/AnalyticsMetrics
	/// </java-name>
	[global::Android.Runtime.Register ("com/telvilin/sdk/client/model/AnalyticsMetrics", DoNotGenerateAcw=true)]
	public sealed partial class AnalyticsMetrics : global::Java.Lang.Object
	{
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal AnalyticsMetrics (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe AnalyticsMetrics () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the base constructor already left a Java instance bound to this
			// peer.
			if (Handle != IntPtr.Zero)
				return;

			// The Java constructor takes no arguments, so null is passed as the argument array to
			// both creation steps.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Each read calls getClientMetrics again and wraps the returned java.util.List; its
		/// elements stay Java Integer objects rather than managed ints.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer> ClientMetrics {
			[Register ("getClientMetrics", "()Ljava/util/List;", "GetGetClientMetricsHandler")]
			get {
				const string __id = "getClientMetrics.()Ljava/util/List;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the list wrapper, so the
				// getter has nothing to delete.
				return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer> EventMetrics {
			[Register ("getEventMetrics", "()Ljava/util/List;", "GetGetEventMetricsHandler")]
			get {
				const string __id = "getEventMetrics.()Ljava/util/List;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// GetObject reuses the managed peer already registered for the returned handle, or creates
		/// a new MetricData wrapper for it.
		/// </summary>
		public unsafe global::Com.Telvilin.Sdk.Client.Model.MetricData MetricData {
			[Register ("getMetricData", "()Lcom/telvilin/sdk/client/model/MetricData;", "GetGetMetricDataHandler")]
			get {
				const string __id = "getMetricData.()Lcom/telvilin/sdk/client/model/MetricData;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Client.Model.MetricData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer> NumberMetrics {
			[Register ("getNumberMetrics", "()Ljava/util/List;", "GetGetNumberMetricsHandler")]
			get {
				const string __id = "getNumberMetrics.()Ljava/util/List;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The float comes back by value, so unlike the other getters there is no reference to hand
		/// over or free.
		/// </summary>
		public unsafe float Result {
			[Register ("getResult", "()F", "GetGetResultHandler")]
			get {
				const string __id = "getResult.()F";

				var __rm = _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Caches the class handle and the method IDs that the constructor and every property look
		/// up by their signature strings.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/client/model/AnalyticsMetrics", typeof (AnalyticsMetrics));
	}
}

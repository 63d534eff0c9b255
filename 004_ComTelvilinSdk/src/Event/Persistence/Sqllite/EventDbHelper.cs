/*
 * Managed wrapper for a Java SQLiteOpenHelper subclass whose onCreate and onUpgrade do the
 * database setup. Calls from C# to OnCreate or OnUpgrade reach the Java methods through _members.
 * The static n_ callbacks carry Android's calls on the Java side back into the managed object, so
 * a C# subclass that overrides either method receives them. The only constructor takes an existing
 * Java reference, so managed code wraps or subclasses a Java helper rather than building one here.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;


namespace Com.Telvilin.Sdk.Event.Persistence.Sqllite {
	/// <summary>
	/// <para>Create or upgrade database.</para>
	/// </summary>
	/// <java-name>com/telvilin/sdk/event/persistence/sqllite/EventDbHelper</java-name>
	[global::Android.Runtime.Register ("com/telvilin/sdk/event/persistence/sqllite/EventDbHelper", DoNotGenerateAcw=true)]
	public class EventDbHelper : global::Android.Database.Sqlite.SQLiteOpenHelper {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this decides dispatch in the InvokeVirtual calls. For an
		/// EventDbHelper itself, the Java method is called virtually. For a managed subclass, the
		/// Java EventDbHelper implementation is called non-virtually, so a base call from an
		/// override does not loop back into that override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Takes an existing Java reference; transfer decides whether this wrapper owns it.
		/// </summary>
		protected EventDbHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/persistence/sqllite/EventDbHelper", typeof (EventDbHelper));

	static Delegate cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_;
#pragma warning disable 0169
		/// <summary>
		/// The name matches the third argument of OnCreate's Register attribute. The delegate is
		/// created on first request and cached in the static field.
		/// </summary>
		static Delegate GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler ()
		{
			if (cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_ == null)
				cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCreate_Landroid_database_sqlite_SQLiteDatabase_);
			return cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_;
		}

		/// <summary>
		/// Reached from Java with the SQLiteDatabase handle. Both the helper and the database
		/// wrappers are obtained without taking ownership.
		/// </summary>
		static void n_OnCreate_Landroid_database_sqlite_SQLiteDatabase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_db)
		{
			global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.EventDbHelper __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.EventDbHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Database.Sqlite.SQLiteDatabase db = global::Java.Lang.Object.GetObject<global::Android.Database.Sqlite.SQLiteDatabase> (native_db, JniHandleOwnership.DoNotTransfer);
			__this.OnCreate (db);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.persistence.sqllite']/class[@name='EventDbHelper']/method[@name='onCreate' and count(parameter)=1 and parameter[1][@type='android.database.sqlite.SQLiteDatabase']]"
		[Register ("onCreate", "(Landroid/database/sqlite/SQLiteDatabase;)V", "GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler")]
		public override unsafe void OnCreate (global::Android.Database.Sqlite.SQLiteDatabase db)
		{
			const string __id = "onCreate.(Landroid/database/sqlite/SQLiteDatabase;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null db is passed on as a null Java reference.
			__args [0] = new JniArgumentValue ((db == null) ? IntPtr.Zero : ((global::Java.Lang.Object) db).Handle);
			// Runs the Java onCreate. SQLiteOpenHelper calls it when the database is first
			// created.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	static Delegate cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II;
#pragma warning disable 0169
		static Delegate GetOnUpgrade_Landroid_database_sqlite_SQLiteDatabase_IIHandler ()
		{
			if (cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II == null)
				cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnUpgrade_Landroid_database_sqlite_SQLiteDatabase_II);
			return cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II;
		}

		/// <summary>
		/// oldVersion and newVersion arrive as Java ints and are forwarded unchanged.
		/// </summary>
		static void n_OnUpgrade_Landroid_database_sqlite_SQLiteDatabase_II (IntPtr jnienv, IntPtr native__this, IntPtr native_db, int oldVersion, int newVersion)
		{
			global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.EventDbHelper __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.EventDbHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Database.Sqlite.SQLiteDatabase db = global::Java.Lang.Object.GetObject<global::Android.Database.Sqlite.SQLiteDatabase> (native_db, JniHandleOwnership.DoNotTransfer);
			__this.OnUpgrade (db, oldVersion, newVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.persistence.sqllite']/class[@name='EventDbHelper']/method[@name='onUpgrade' and count(parameter)=3 and parameter[1][@type='android.database.sqlite.SQLiteDatabase'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("onUpgrade", "(Landroid/database/sqlite/SQLiteDatabase;II)V", "GetOnUpgrade_Landroid_database_sqlite_SQLiteDatabase_IIHandler")]
		public override unsafe void OnUpgrade (global::Android.Database.Sqlite.SQLiteDatabase db, int oldVersion, int newVersion)
		{
			const string __id = "onUpgrade.(Landroid/database/sqlite/SQLiteDatabase;II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// The three slots follow the order of the
			// "(Landroid/database/sqlite/SQLiteDatabase;II)V" signature. For an upgrade from
			// version 1 to 2 they carry db, 1 and 2.
			__args [0] = new JniArgumentValue ((db == null) ? IntPtr.Zero : ((global::Java.Lang.Object) db).Handle);
			__args [1] = new JniArgumentValue (oldVersion);
			__args [2] = new JniArgumentValue (newVersion);
			// SQLiteOpenHelper calls onUpgrade when the stored database version is lower than the
			// version the helper was built with.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}

using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Afinal {
	public partial class FinalDb {
		/// <java-name>
		/// com/lanverix/afinal/FinalDb$DbUpdateListener
		/// </java-name>
		[global::Android.Runtime.Register ("com/lanverix/afinal/FinalDb$DbUpdateListener", "", "Com.Lanverix.Afinal.FinalDb/IDbUpdateListenerInvoker")]
		public interface IDbUpdateListener : IJavaObject, IJavaPeerable {
			/// <java-name>
			/// onUpgrade
			/// </java-name>
			[global::Android.Runtime.Register ("onUpgrade", "(Landroid/database/sqlite/SQLiteDatabase;II)V", "GetOnUpgrade_Landroid_database_sqlite_SQLiteDatabase_IIHandler:Com.Lanverix.Afinal.FinalDb/IDbUpdateListenerInvoker, Elmedex.ConEx.Bindings.LoginCenter.Droid")]
			void OnUpgrade (global::Android.Database.Sqlite.SQLiteDatabase p0, int p1, int p2);
		}
	}
}

/*
 * Exposes the listener as a .NET event on DaoConfig and defines the arguments the event carries.
 * Adding the first handler creates one implementor and sets it as the DaoConfig's
 * DbUpdateListener, and later handlers join that same implementor.
 */
using System;
using Android.Runtime;

namespace Com.Lanverix.Afinal {
	public partial class FinalDb {
		public partial class DaoConfig {
			public event EventHandler<DbUpdateEventArgs> DbUpdate {
				add {
					// The weak reference locates the existing implementor. A new one is made and
					// assigned to DbUpdateListener only when none is alive.
					global::Java.Interop.EventHelper.AddEventHandler<global::Com.Lanverix.Afinal.FinalDb.IDbUpdateListener, global::Com.Lanverix.Afinal.FinalDb.IDbUpdateListenerImplementor>(
							ref weak_implementor___SetDbUpdateListener,
							__CreateIDbUpdateListenerImplementor,
						__v => DbUpdateListener = __v,
						__h => __h.Handler += value);
				}
				remove {
					// Once __IsEmpty reports no handlers left, the Java listener is set to null.
					global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Lanverix.Afinal.FinalDb.IDbUpdateListener, global::Com.Lanverix.Afinal.FinalDb.IDbUpdateListenerImplementor>(
						ref weak_implementor___SetDbUpdateListener,
						global::Com.Lanverix.Afinal.FinalDb.IDbUpdateListenerImplementor.__IsEmpty,
						__v => DbUpdateListener = null,
						__h => __h.Handler -= value);
				}
			}
		}

		public class DbUpdateEventArgs : global::System.EventArgs {

			public DbUpdateEventArgs (global::Android.Database.Sqlite.SQLiteDatabase p0, int p1, int p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			global::Android.Database.Sqlite.SQLiteDatabase p0;

			public global::Android.Database.Sqlite.SQLiteDatabase P0 {
				get { return p0; }
			}
			int p1;

			public int P1 {
				get { return p1; }
			}
			int p2;

			public int P2 {
				get { return p2; }
			}
		}
	}
}

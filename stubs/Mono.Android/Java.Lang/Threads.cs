// Stands in for the Android host runtime: java.lang.Thread and Runnable (a thread of its own that
// runs the runnable), and the unboxing casts of java.lang.Object.
using System;

namespace Java.Lang
{
	public partial class Object
	{
		public static explicit operator float (Object value) => ((Float) value).Value;
		public static explicit operator int (Object value) => ((Integer) value).Value;
	}

	public class Runnable : Object, IRunnable
	{
		readonly Action handler;

		public Runnable (Action handler) { this.handler = handler; }

		public void Run () => handler?.Invoke ();
	}

	public class Thread : Object
	{
		readonly IRunnable runnable;
		System.Threading.Thread thread;

		public Thread (IRunnable runnable) { this.runnable = runnable; }

		public bool IsAlive => thread?.IsAlive ?? false;

		public void Start ()
		{
			if (thread != null)
				throw new IllegalStateException ("Thread already started");
			thread = new System.Threading.Thread (() => runnable?.Run ()) { IsBackground = true };
			thread.Start ();
		}

		public void Join () => thread?.Join ();
	}
}

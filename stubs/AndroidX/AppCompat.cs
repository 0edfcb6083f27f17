// Stands in for AndroidX appcompat, core and fragment: AppCompatButton,
// NotificationManagerCompat (which hands on to the system notification service) and a
// FragmentTransaction that keeps the animations and fragments it was given.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace AndroidX.AppCompat.Widget
{
	public class AppCompatButton : Android.Widget.Button
	{
		public AppCompatButton (Context context) : base (context) { }
	}
}

namespace AndroidX.Core.App
{
	public sealed class NotificationManagerCompat : Java.Lang.Object
	{
		readonly NotificationManager manager;

		NotificationManagerCompat (NotificationManager manager) { this.manager = manager; }

		public static NotificationManagerCompat From (Context context)
			=> new NotificationManagerCompat ((NotificationManager) context.GetSystemService (Context.NotificationService));

		public bool AreNotificationsEnabled () => manager.AreNotificationsEnabled ();
		public void Notify (int id, Notification notification) => manager.Notify (id, notification);
		public void Cancel (int id) => manager.Cancel (id);
	}
}

namespace AndroidX.Fragment.App
{
	public class FragmentTransaction : Java.Lang.Object
	{
		readonly List<(int ContainerId, Fragment Fragment)> replaced = new List<(int, Fragment)> ();

		public int EnterAnimation { get; private set; }
		public int Transition { get; private set; }
		public int ExitAnimation { get; private set; }
		public bool IsCommitted { get; private set; }
		public IReadOnlyList<(int ContainerId, Fragment Fragment)> Replaced => replaced;

		public virtual FragmentTransaction SetTransition (int transit)
		{
			Transition = transit;
			return this;
		}

		public virtual FragmentTransaction SetCustomAnimations (int enter, int exit)
		{
			EnterAnimation = enter;
			ExitAnimation = exit;
			return this;
		}

		public virtual FragmentTransaction Replace (int containerViewId, Fragment fragment)
		{
			// The fragment is only recorded in Replaced; unlike AndroidX, committing never puts it
			// into the container or runs its lifecycle.
			replaced.Add ((containerViewId, fragment));
			return this;
		}

		public virtual int Commit ()
		{
			if (IsCommitted)
				throw new Java.Lang.IllegalStateException ("commit already called");
			IsCommitted = true;
			// Always returns 0. AndroidX returns a negative number unless AddToBackStack was
			// called, and this stub has no back stack.
			return 0;
		}
	}
}

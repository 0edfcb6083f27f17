// Stands in for Plugin.CurrentActivity: keeps the application and the activity now in front, as
// the app reports them from its lifecycle callbacks.
using Android.App;

namespace Plugin.CurrentActivity
{
	public interface ICurrentActivity
	{
		Activity Activity { get; set; }
		Application Application { get; }
		void Init (Application application);
	}

	public static class CrossCurrentActivity
	{
		public static ICurrentActivity Current { get; } = new CurrentActivityImplementation ();
	}

	public class CurrentActivityImplementation : ICurrentActivity
	{
		public Activity Activity { get; set; }
		public Application Application { get; private set; }

		public void Init (Application application) => Application = application;
	}
}

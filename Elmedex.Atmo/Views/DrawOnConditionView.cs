/*
 * Replaces its content with a newly created T while Condition is true, and puts the earlier
 * content back when Condition turns false.
 */
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
	public class DrawOnConditionView<T> : ContentView where T: View, new()
	{
		public static readonly BindableProperty ConditionProperty = BindableProperty.Create("Condition", typeof(bool), typeof(DrawOnConditionView<T>), false, BindingMode.OneWay, null, OnConditionChanged);
		private object _lock = new object();
		private View _defaultView;
		private bool _isDrawn;

		public bool Condition
		{
			get { return (bool)GetValue(ConditionProperty); }
			set { SetValue(ConditionProperty, value); }
		}

		public DrawOnConditionView()
		{
		}

		private static void OnConditionChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var view = (DrawOnConditionView<T>)bindable;
			lock (view._lock)
			{
				// _isDrawn ignores repeated true values, which would otherwise overwrite the saved
				// content with the T. Each switch from false to true builds a fresh T, so any
				// state in the previous T is lost.
				if ((bool)newValue && !view._isDrawn)
				{
					// Content set while the T is showing is discarded when the condition clears.
					view._defaultView = view.Content;
					view.Content = new T();
					view._isDrawn = true;
				}
				else if (!((bool)newValue) && view._isDrawn)
				{
					view.Content = view._defaultView;
					view._isDrawn = false;
				}
			}
		}
	}
}

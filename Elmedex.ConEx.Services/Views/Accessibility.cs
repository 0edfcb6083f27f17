/*
 * Forwards five accessibility values from this class's bindable properties to the matching
 * attached properties on AccessibilityEffect. Each property is registered with a change callback.
 * When a value changes on an Element, the callback takes the first AccessibilityEffect in the
 * element's Effects, adds a new one if there is none, and writes the new value through
 * AccessibilityEffect's setter. As a result, setting any single property is enough to attach the
 * effect. Bindables that are not Elements are ignored, and the Get/Set pairs here only touch this
 * class's own values.
 */
using System.Linq;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Views
{
	public static class Accessibility
	{
		public static readonly BindableProperty ContentDescriptionProperty =
		BindableProperty.Create ("ContentDescription",
					 typeof (string),
					 typeof (Accessibility),
					 default(string),
					 propertyChanged: OnContentDescriptionChanged);

		/// <summary>
		/// The callback runs only when the value actually changes. Setting ContentDescription to
		/// null while it is still at its null default therefore adds no effect.
		/// </summary>
		public static void OnContentDescriptionChanged (BindableObject bindable, object oldValue, object newValue)
		{
			var element = bindable as Element;
			if (element == null)
				return;

			// Looking up an existing effect first means the five properties share one
			// AccessibilityEffect rather than each adding its own.
			var accessibilityEffect =
			element.Effects.FirstOrDefault (x => x is AccessibilityEffect);
			if (accessibilityEffect == null) {
				accessibilityEffect = new AccessibilityEffect ();
				element.Effects.Add (accessibilityEffect);
			}

			// ToString turns any non-string value into text, while the null-conditional keeps a
			// cleared value as null.
			AccessibilityEffect.SetDescription (element, newValue?.ToString ());
		}

		public static string GetContentDescription (BindableObject bindable)
		{
			return (string)bindable.GetValue (ContentDescriptionProperty);
		}


		public static void SetContentDescription (BindableObject bindable, string value)
		{
			bindable.SetValue (ContentDescriptionProperty, value);
		}

		/// <summary>
		/// The default here is false, while AccessibilityEffect's counterpart defaults to true.
		/// Because the callback fires only on a change, setting false without first setting true
		/// leaves the effect's value at true.
		/// </summary>
		public static readonly BindableProperty IsDescriptionEnabledProperty =
		BindableProperty.Create ("IsDescriptionEnabled",
					 typeof (bool),
					 typeof (Accessibility),
					 false,
					 propertyChanged: OnIsDescriptionEnabledChanged);

		public static void OnIsDescriptionEnabledChanged (BindableObject bindable, object oldValue, object newValue)
		{
			var element = bindable as Element;
			if (element == null)
				return;

			var accessibilityEffect =
			element.Effects.FirstOrDefault (x => x is AccessibilityEffect);
			if (accessibilityEffect == null) {
				accessibilityEffect = new AccessibilityEffect ();
				element.Effects.Add (accessibilityEffect);
			}

			// The unboxing cast relies on the property's bool type, so newValue is always a bool
			// at this point.
			AccessibilityEffect.SetIsDescriptionEnabled (element, (bool)newValue);
		}

		public static bool GetIsDescriptionEnabled (BindableObject bindable)
		{
			return (bool)bindable.GetValue (IsDescriptionEnabledProperty);
		}

		public static void SetIsDescriptionEnabled (BindableObject bindable, bool value)
		{
			bindable.SetValue (IsDescriptionEnabledProperty, value);
		}

		public static readonly BindableProperty IsEarconProperty =
		BindableProperty.Create ("IsEarcon",
					 typeof (bool),
					 typeof (Accessibility),
					 false,
					 propertyChanged: OnIsEarconChanged);

		public static void OnIsEarconChanged (BindableObject bindable, object oldValue, object newValue)
		{
			var element = bindable as Element;
			if (element == null)
				return;

			var accessibilityEffect =
			element.Effects.FirstOrDefault (x => x is AccessibilityEffect);
			if (accessibilityEffect == null) {
				accessibilityEffect = new AccessibilityEffect ();
				element.Effects.Add (accessibilityEffect);
			}

			AccessibilityEffect.SetIsEarcon (element, (bool)newValue);
		}

		public static bool GetIsEarcon (BindableObject bindable)
		{
			return (bool)bindable.GetValue (IsEarconProperty);
		}

		public static void SetIsEarcon (BindableObject bindable, bool value)
		{
			bindable.SetValue (IsEarconProperty, value);
		}

		public static readonly BindableProperty HintProperty =
		BindableProperty.Create ("Hint",
					 typeof (string),
					 typeof (Accessibility),
					 default(string),
					 propertyChanged: OnHintChanged);

		public static void OnHintChanged (BindableObject bindable, object oldValue, object newValue)
		{
			var element = bindable as Element;
			if (element == null)
				return;

			var accessibilityEffect =
			element.Effects.FirstOrDefault (x => x is AccessibilityEffect);
			if (accessibilityEffect == null) {
				accessibilityEffect = new AccessibilityEffect ();
				element.Effects.Add (accessibilityEffect);
			}

			AccessibilityEffect.SetHint (element, (string)newValue);
		}

		public static string GetHint (BindableObject bindable)
		{
			return (string)bindable.GetValue (HintProperty);
		}

		public static void SetHint (BindableObject bindable, string value)
		{
			bindable.SetValue (HintProperty, value);
		}

		#region Accessibility.Traits

		/// <summary>
		/// Traits travel as a single string and are copied unchanged; their format is interpreted
		/// only by whatever reads AccessibilityEffect.Traits.
		/// </summary>
		public static readonly BindableProperty TraitsProperty =
	  BindableProperty.Create("Traits",
				   typeof(string),
				   typeof(Accessibility),
				   default(string),
					propertyChanged: OnTraitsChanged);

		public static void OnTraitsChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var element = bindable as Element;
			if (element == null)
				return;

			var accessibilityEffect =
			element.Effects.FirstOrDefault(x => x is AccessibilityEffect);
			if (accessibilityEffect == null)
			{
				accessibilityEffect = new AccessibilityEffect();
				element.Effects.Add(accessibilityEffect);
			}

			AccessibilityEffect.SetTraits(element, (string)newValue);
		}

		public static string GetTraits(BindableObject bindable)
		{
			return (string)bindable.GetValue(TraitsProperty);
		}

		public static void SetTraits(BindableObject bindable, string value)
		{
			bindable.SetValue(TraitsProperty, value);
		}

		#endregion Accessibility.Traits
	}
}

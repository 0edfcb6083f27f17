/*
 * Declares five attached bindable properties that carry accessibility data on any BindableObject:
 * a description, whether the description is enabled, an earcon flag, a hint and traits. It also
 * declares a routing effect that platform code resolves by its id to act on those values. Each
 * property has a static Get/Set pair that reads or writes the element's own value store.
 * Views.Accessibility's change callbacks write into these properties. GetLanguage forwards to a
 * culture service held in a static property that must be assigned first.
 */
using Elmedex.ConEx.Services.Culture;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services
{
	public class AccessibilityEffect : RoutingEffect
	{
		public static readonly BindableProperty DescriptionProperty =
	   BindableProperty.CreateAttached (
		   propertyName: "Description",
		   returnType: typeof (string),
		   declaringType: typeof (AccessibilityEffect),
		   defaultValue: default(string));

		public static string GetDescription (BindableObject bindable)
		{
			return (string)bindable.GetValue (DescriptionProperty);
		}

		public static void SetDescription (BindableObject bindable, string value)
		{
			bindable.SetValue (DescriptionProperty, value);
		}

		/// <summary>
		/// Defaults to true, so an element reads as description-enabled unless it is explicitly set
		/// to false.
		/// </summary>
		public static readonly BindableProperty IsDescriptionEnabledProperty =
		BindableProperty.CreateAttached (
			propertyName: "IsAccessibilityEnabled",
			returnType: typeof (bool),
			declaringType: typeof (AccessibilityEffect),
			defaultValue: true);

		public static bool GetIsDescriptionEnabled (BindableObject bindable)
		{
			return (bool)bindable.GetValue (IsDescriptionEnabledProperty);
		}

		public static void SetIsDescriptionEnabled (BindableObject bindable, bool value)
		{
			bindable.SetValue (IsDescriptionEnabledProperty, value);
		}

		public static readonly BindableProperty IsEarconProperty =
	   BindableProperty.CreateAttached (
		   propertyName: "IsEarcon",
		   returnType: typeof (bool),
		   declaringType: typeof (AccessibilityEffect),
		   defaultValue: false);

		public static bool GetIsEarcon (BindableObject bindable)
		{
			return (bool)bindable.GetValue (IsEarconProperty);
		}

		public static void SetIsEarcon (BindableObject bindable, bool value)
		{
			bindable.SetValue (IsEarconProperty, value);
		}

		public static readonly BindableProperty HintProperty =
	  BindableProperty.CreateAttached (
		  propertyName: "Hint",
		  returnType: typeof (string),
		  declaringType: typeof (AccessibilityEffect),
		  defaultValue: default(string));

		public static string GetHint (BindableObject bindable)
		{
			return (string)bindable.GetValue (HintProperty);
		}

		public static void SetHint (BindableObject bindable, string value)
		{
			bindable.SetValue (HintProperty, value);
		}

		public static readonly BindableProperty TraitsProperty =
	  BindableProperty.CreateAttached (
		  propertyName: "Traits",
		  returnType: typeof (string),
		  declaringType: typeof (AccessibilityEffect),
		  defaultValue: default(string));

		public static string GetTraits(BindableObject bindable)
		{
			return (string)bindable.GetValue(TraitsProperty);
		}

		public static void SetTraits(BindableObject bindable, string value)
		{
			bindable.SetValue(TraitsProperty, value);
		}


		/// <summary>
		/// RoutingEffect looks up the platform effect registered under this group-qualified id.
		/// This class has no body of its own, so all behaviour lives in that platform effect.
		/// </summary>
		public AccessibilityEffect() : base("Elmedex.Conex.AccessibilityEffect")
		{
		}

        /// <summary>
        /// Static and shared by every caller; GetLanguage dereferences it without a check, so it
        /// must be set before GetLanguage runs.
        /// </summary>
        public static ICultureService CultureService { get; set; }

        public static string GetLanguage()
        {
            return CultureService.GetLanguagePreference();
        }
    }
}

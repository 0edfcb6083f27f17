/*
 * Copies accessibility settings from the shared AccessibilityEffect attached properties onto the
 * native Android view. These are a combined content description, focusability and an optional
 * spoken announcement. Each setter runs once on attach and again when its own property changes.
 * Each setter swallows any exception, so a failure leaves the view as it was.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Views.Accessibility;
using AVF = Xamarin.Forms.Application;
using Application = Android.App.Application;
using Color = Android.Graphics.Color;
using AWidget = Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportEffect(typeof(Elmedex.ConEx.Services.Droid.Effects.AccessibilityEffect), "AccessibilityEffect")]
namespace Elmedex.ConEx.Services.Droid.Effects
{
	public class AccessibilityEffect : PlatformEffect
	{
		#region Override Methods
		
		protected override void OnAttached()
		{
			SetContentDescription();
			SetFocusable();
			SetIsEarcon();
		}


		/// <summary>
		/// Joins description, role and hint with newlines. For example, "Save", "Button" and "Saves
		/// the form" give "Save\nButton\nSaves the form", and a null string part becomes an empty
		/// line.
		/// </summary>
		public static string GetContentDescription(BindableObject bindable)
		{
			var description = Services.AccessibilityEffect.GetDescription(bindable);
			var role = Services.AccessibilityEffect.GetTraits(bindable);
			var hint = Services.AccessibilityEffect.GetHint(bindable);
			return description + "\n" + role + "\n" + hint;
		}

		void SetContentDescription()
		{
			try
			{
				// Falls back to the container when there is no inner native control, so
				// layout-only elements still get a description.
				var control = Control ?? Container;
				if (control == null)
					return;
				control.ContentDescription =  GetContentDescription(Element);
			}
			catch
			{}
		}

		void SetFocusable()
		{
			try
			{
				// Unlike the other setters this uses only Control, so an element without an inner
				// control keeps the container's focusability.
				var control = Control;
				if (control == null)
					return;

				control.Focusable = Services.AccessibilityEffect.GetIsDescriptionEnabled(Element);
			}
			catch
			{}
		}

		void SetIsEarcon()
		{
			try
			{
				var control = Control ?? Container;
				if (control == null)
					return;
				
				var isEarcon = Services.AccessibilityEffect.GetIsEarcon(Element);
				if (isEarcon)
				{
					// The announcement is sent only while an accessibility service is on. It reads
					// back the content description, so SetContentDescription has to run first, as
					// OnAttached does.
					var androidService = (AccessibilityManager)Application.Context.GetSystemService(Context.AccessibilityService);
					if (androidService.IsEnabled)
					{
						var javaString = new Java.Lang.String(control.ContentDescription);
						var ae = AccessibilityEvent.Obtain();
						ae.Text.Add(javaString);
						ae.EventType = EventTypes.Announcement;
						androidService.SendAccessibilityEvent(ae);
					}
				}
			}
			catch
			{}
		}

		protected override void OnElementPropertyChanged(PropertyChangedEventArgs args)
		{
			base.OnElementPropertyChanged(args);
			if (args.PropertyName == Services.AccessibilityEffect.DescriptionProperty.PropertyName ||
			    args.PropertyName == Services.AccessibilityEffect.TraitsProperty.PropertyName ||
				args.PropertyName == Services.AccessibilityEffect.HintProperty.PropertyName)
				SetContentDescription();
			
			if (args.PropertyName == Services.AccessibilityEffect.IsDescriptionEnabledProperty.PropertyName)
				SetFocusable();
			
			if (args.PropertyName == Services.AccessibilityEffect.IsEarconProperty.PropertyName)
				SetIsEarcon();
		}

		protected override void OnDetached() { }
		
		#endregion
	}
}

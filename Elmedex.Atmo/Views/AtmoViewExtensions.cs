/*
 * Attaches optional effects and focus control to Xamarin.Forms controls through attached bindable
 * properties that can be set from XAML or code. Each property pairs static Get/Set accessors with
 * a change handler. That handler runs only when the stored value changes, casts the new value to
 * the declared type, and then either adds or removes an effect in the control's Effects collection
 * or calls a method on the control. A target of the wrong type is skipped, so the value stays
 * stored on it but has no effect.
 */
using System.Linq;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views
{
    public static class AtmoViewExtensions
    {
        /// <summary>
        /// Defaults to 0.0, so a control carries no line-height effect until a positive value is
        /// set.
        /// </summary>
        public static readonly BindableProperty LineHeightProperty =
            BindableProperty.CreateAttached("LineHeight", typeof(double), typeof(AtmoViewExtensions), 0.0, BindingMode.OneWay,
                propertyChanged: OnLineHeightChanged);

        public static void OnLineHeightChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Anything that is not a View is ignored, though the value stays stored on it.
            var view = bindable as View;

            if (view == null)
                return;

            var lineHeight = (double)newValue;

            // For example, setting 1.5 adds a LineHeightEffect with Height 1.5. Setting 0 or a
            // negative number takes the first LineHeightEffect found off the view.
            if (lineHeight > 0.0)
            {
                var effect = view.Effects.FirstOrDefault(x => x is LineHeightEffect);

                if (effect != null)
                    view.Effects.Remove(effect);

                view.Effects.Add(new LineHeightEffect()
                {
                    Height = lineHeight,
                });
            }
            else
            {
                var effect = view.Effects.FirstOrDefault(x => x is LineHeightEffect);
                
                if (effect != null)
                    view.Effects.Remove(effect);
            }
        }

        public static double GetLineHeight(BindableObject bindable)
        {
            return (double)bindable.GetValue(LineHeightProperty);
        }

        public static void SetLineHeight(BindableObject bindable, double value)
        {
            bindable.SetValue(LineHeightProperty, value);
        }

        /// <summary>
        /// Works like LineHeight: 0.0 by default, a positive value adds a CornerEffect carrying the
        /// radius, and zero or less removes the first CornerEffect found.
        /// </summary>
        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.CreateAttached("CornerRadius", typeof(double), typeof(AtmoViewExtensions), 0.0, BindingMode.OneWay,
                propertyChanged: OnCornerRadiusChanged);

        public static void OnCornerRadiusChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = bindable as View;

            if (view == null)
                return;

            var cornerRadius = (double)newValue;

            if (cornerRadius > 0.0)
            {
                var effect = view.Effects.FirstOrDefault(x => x is CornerEffect);

                if (effect != null)
                    view.Effects.Remove(effect);

                view.Effects.Add(new CornerEffect()
                {
                    Radius = cornerRadius,
                });
            }
            else
            {
                var effect = view.Effects.FirstOrDefault(x => x is CornerEffect);

                if (effect != null)
                    view.Effects.Remove(effect);
            }
        }

        public static double GetCornerRadius(BindableObject bindable)
        {
            return (double)bindable.GetValue(CornerRadiusProperty);
        }

        public static void SetCornerRadius(BindableObject bindable, double value)
        {
            bindable.SetValue(CornerRadiusProperty, value);
        }

        public static readonly BindableProperty AutomationIdProperty =
            BindableProperty.CreateAttached("AutomationId", typeof(string), typeof(AtmoViewExtensions), null, BindingMode.OneWay,
                propertyChanged: OnAutomationIdChanged);

        public static void OnAutomationIdChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Any VisualElement is accepted, not just View, because AutomationId is available
            // there.
            var visualElement = bindable as VisualElement;
            
            if (visualElement == null)
                return;

            // Xamarin.Forms lets AutomationId be assigned only once, so the id is copied only
            // while the element has none. Later changes to this property leave the first id in
            // place.
            if (visualElement.AutomationId == null)
                visualElement.AutomationId = (newValue != null) ? newValue.ToString() : null;
        }

        public static readonly BindableProperty IsTextHtmlProperty =
            BindableProperty.CreateAttached("IsTextHtml", typeof(bool), typeof(AtmoViewExtensions), false, BindingMode.OneWay,
                propertyChanged: OnIsTextHtmlChanged);

        public static void OnIsTextHtmlChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var label = bindable as Label;

            if (label == null)
                return;

            var isTextHtml = (bool) newValue;

            // The branches below keep the count at zero or one: an effect is added only when none
            // exists and removed only when one is present, which is what SingleOrDefault relies
            // on.
            var htmlTextEffect = label.Effects.SingleOrDefault(x => x is HtmlTextEffect);

            if (htmlTextEffect != null && !isTextHtml)
            {
                label.Effects.Remove(htmlTextEffect);
            }
            else if (htmlTextEffect == null && isTextHtml)
            {
                label.Effects.Add(new HtmlTextEffect());
            }
        }

        public static bool GetIsTextHtml(BindableObject bindable)
        {
            return (bool) bindable.GetValue(IsTextHtmlProperty);
        }

        public static void SetIsTextHtml(BindableObject bindable, bool value)
        {
            bindable.SetValue(IsTextHtmlProperty, value);
        }

        public static readonly BindableProperty IsFocusedProperty =
            BindableProperty.CreateAttached("IsFocused", typeof(bool), typeof(AtmoViewExtensions), false, BindingMode.OneWay,
                propertyChanged: OnIsFocusedChanged);

        public static void OnIsFocusedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = bindable as VisualElement;
            
            if (view == null)
                return;

            var isFocused = (bool) newValue;

            // Because the handler fires only when the value changes, setting true twice focuses
            // once. To focus again, the value must go to false and then back to true, which calls
            // Unfocus in between.
            if (isFocused)
                view.Focus();
            else
                view.Unfocus();
        }


        public static bool GetIsFocused(BindableObject bindable)
        {
            return (bool) bindable.GetValue(IsFocusedProperty);
        }

        public static void SetIsFocused(BindableObject bindable, bool value)
        {
            bindable.SetValue(IsFocusedProperty, value);
        }
    }
}

/*
 * Animates the attached view between two states whenever IsExpanded changes. Collapsed is a
 * zero-height strip at the parent's top-left, hidden and ignoring touches. Expanded fills the
 * parent's padded content area. While attached, the behavior copies the view's binding context
 * onto itself, so bindings set on IsExpanded resolve against the same context as the view.
 * IsLoading is true only while the expand animation runs.
 */
namespace Elmedex.Atmo.Views.Behaviors
{
    using System;
    using System.Threading.Tasks;
    using Xamarin.Forms;

    public class ExpandCollapseBehavior : Behavior<View>
    {
        /// <summary>
        /// Setting the value drives the animation through OnIsExpandedChanged. Staying at the
        /// default false fires no callback, so the starting state comes from OnAttachedTo instead.
        /// </summary>
        public static readonly BindableProperty IsExpandedProperty =
            BindableProperty.Create(
                nameof(IsExpanded), typeof(bool), typeof(ExpandCollapseBehavior), false, BindingMode.OneWay, 
                propertyChanged: OnIsExpandedChanged);

        public static readonly BindableProperty IsLoadingPropery =
            BindableProperty.Create(
                nameof(IsLoading), typeof(bool), typeof(ExpandCollapseBehavior), false, BindingMode.OneWay);

        /// <summary>
        /// This holds the single view this instance animates. Attaching the same instance to a
        /// second view overwrites it.
        /// </summary>
        private View _view;

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        public bool IsLoading
        {
            get => (bool)this.GetValue(IsLoadingPropery);
            set => this.SetValue(IsLoadingPropery, value);
        }

        /// <summary>
        /// The tasks from Expand and Collapse are not awaited. The callback returns once the
        /// animation has started.
        /// </summary>
        private static void OnIsExpandedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is ExpandCollapseBehavior behavior))
            {
                return;
            }

            if (behavior.IsExpanded)
            {
                behavior.Expand();
            }
            else
            {
                behavior.Collapse();
            }
        }

        /// <summary>
        /// The view's opacity and input state are set without animation to match the current
        /// IsExpanded. For example, false leaves the view invisible and not tappable until the
        /// first expand.
        /// </summary>
        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            this._view = bindable;

            if (_view == null)
            {
                return;
            }

            this._view.BindingContextChanged += this.View_BindingContextChanged;
            // Behaviors do not inherit the binding context of the view they are attached to, so it
            // is copied here and again on every change.
            this.BindingContext = this._view.BindingContext;

            this._view.Opacity = this.IsExpanded ? 1 : 0;
            this._view.InputTransparent = !this.IsExpanded;
        }

        protected override void OnDetachingFrom(View bindable)
        {
            base.OnDetachingFrom(bindable);
            if (_view == null)
            {
                return;
            }

            // Unhooking here stops the view's event from holding this behavior's handler after
            // detach.
            this._view.BindingContextChanged -= this.View_BindingContextChanged;
        }

        private async Task Expand()
        {
            if (this._view == null)
            {
                return;
            }

            // IsLoading stays true for the whole 300 ms animation and is cleared only after
            // LayoutTo completes.
            this.IsLoading = true;

            // Snapping to the collapsed rectangle first makes every expansion grow from zero
            // height, wherever the view was before.
            this._view.Layout(this.GetCollapsedBounds());
            this._view.Opacity = 1;
            this._view.InputTransparent = false;

            await this._view.LayoutTo(this.GetExpandedBounds(), 300, Easing.CubicInOut);

            this.IsLoading = false;
        }

        private async Task Collapse()
        {
            if (this._view == null)
            {
                return;
            }

            // Opacity and input are dropped only after the shrink finishes, so the content stays
            // visible while it collapses.
            await this._view.LayoutTo(this.GetCollapsedBounds(), 300, Easing.CubicInOut);
            this._view.Opacity = 0;
            this._view.InputTransparent = true;
        }

        private Rectangle GetExpandedBounds()
        {
            return GetAvailableRect();
        }

        private Rectangle GetCollapsedBounds()
        {
            var rect = GetAvailableRect();

            // The collapsed rectangle sits at 0,0, not at the padded origin, and keeps the full
            // padded width. For example, a width of 380 collapses to (0, 0, 380, 0).
            return new Rectangle(0, 0, rect.Width, 0);
        }

        private Rectangle GetAvailableRect()
        {
            // When the parent is not a Layout, the view's current bounds are used, so expanded
            // equals the current bounds. Callers check _view for null before reaching this line.
            if (!(_view?.Parent is Layout layout))
            {
                return this._view.Bounds;
            }

            Thickness pad = layout.Padding;
            // For example, a 400x300 parent with padding 10 on every side gives (10, 10, 380,
            // 280).
            return new Rectangle(
                pad.Left,
                pad.Top,
                layout.Width - pad.Left - pad.Right,
                layout.Height - pad.Top - pad.Bottom);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
        }

        private void View_BindingContextChanged(object sender, EventArgs e)
        {
            this.BindingContext = this._view.BindingContext;
        }
    }
}

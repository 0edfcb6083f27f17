/*
 * Attached properties that turn plain values on any View into effects and behaviors: a positive
 * kerning value installs a Kerning effect, and a non-null command installs or updates a tap, grid
 * item-selected or list item-selected behavior. Each change callback finds the first attached item
 * of its own kind, replaces or updates it when a value is set, and removes it when the value is
 * cleared. Values set on bindables that are not Views are stored but attach nothing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using Elmedex.ConEx.Services.Views.Behaviors;
using Xamarin.Forms.Internals;
using Elmedex.ConEx.Services.Views.Effects;

namespace Elmedex.ConEx.Services.Views
{
    public static class ConexViewExtensions
    {
		/// <summary>
		/// The default of 0 means no Kerning effect; the change callback only fires when the stored
		/// value changes.
		/// </summary>
		public static readonly BindableProperty KerningProperty =
                    BindableProperty.CreateAttached(propertyName: "Kerning",
                        returnType: typeof(double),
                        declaringType: typeof(ConexViewExtensions),
                        defaultValue: 0D,
                        defaultBindingMode: BindingMode.OneWay,
                        validateValue: null,
                        propertyChanged: OnKerningChanged,
                        propertyChanging: null,
                        coerceValue: null,
                        defaultValueCreator: null);

        public static void OnKerningChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Non-View bindables keep the value but get no effect, since the callback needs a
            // view's Effects collection.
            if (!(bindable is View view))
            {
                return;
            }

            var newKerningValue = (double)newValue;
            // Only positive spacing is applied: setting 1.5 swaps any existing Kerning for a new
            // one with spacing 1.5, while 0 or a negative value falls to the removal branch.
            if (newKerningValue > 0)
            {
                // Removing the old effect first keeps repeated changes from stacking several
                // Kerning effects on one view.
                var previousKerning = view.Effects.FirstOrDefault(x => x is Kerning);
                if (previousKerning != null)
                {
                    view.Effects.Remove(previousKerning);
                }
                view.Effects.Add(new Kerning { CharacterSpacing = newKerningValue });
            }
            else
            {
                var existingKerning = view.Effects.FirstOrDefault(x => x is Kerning);
                if (existingKerning != null)
                {
                    view.Effects.Remove(existingKerning);
                }
            }
        }


        public static double GetKerning(BindableObject bindable)
        {
            return (double)bindable.GetValue(KerningProperty);
        }

        public static readonly BindableProperty TapCommandProperty =
              BindableProperty.Create("TapCommand",
                typeof(ICommand),
                typeof(ConexViewExtensions), default(ICommand), propertyChanged: OnTapCommandChanged);

        public static void OnTapCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is View view))
            {
                return;
            }

            // Null clears the behavior; a new command on a view that already has a tap behavior is
            // assigned to that behavior instead of adding a second one.
            var command = (ICommand)newValue;
            if (command != null)
            {
                var existingTapCommand = view.Behaviors.FirstOrDefault(x => x is TapCommandBehavior) as TapCommandBehavior;
                if (existingTapCommand != null)
                {
                    existingTapCommand.Command = command;
                }
                else
                {
                    view.Behaviors.Add(new TapCommandBehavior { Command = command });
                }
            }
            else
            {
                var existingTapCommand = view.Behaviors.FirstOrDefault(x => x is TapCommandBehavior);
                if (existingTapCommand != null)
                {
                    view.Behaviors.Remove(existingTapCommand);
                }
            }
        }

        public static ICommand GetTapCommand(BindableObject bindable)
        {
            return (ICommand)bindable.GetValue(TapCommandProperty);
        }

        public static readonly BindableProperty ItemSelectedCommandProperty =
              BindableProperty.Create("ItemSelectedCommand",
                typeof(ICommand),
                typeof(ConexViewExtensions), default(ICommand), propertyChanged: OnItemSelectedCommandChanged);

        /// <summary>
        /// Same pattern as the tap command, for the grid item-selection behavior; only the first
        /// matching behavior is found, updated or removed.
        /// </summary>
        public static void OnItemSelectedCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is View view))
            {
                return;
            }

            var command = (ICommand)newValue;
            if (command != null)
            {
                var existingGridCommand = view.Behaviors.FirstOrDefault(x => x is GridViewItemSelectedCommandBehavior) as GridViewItemSelectedCommandBehavior;
                if (existingGridCommand != null)
                {
                    existingGridCommand.Command = command;
                }
                else
                {
                    view.Behaviors.Add(new GridViewItemSelectedCommandBehavior { Command = command });
                }

            }
            else
            {
                var existingTapCommand = view.Behaviors.FirstOrDefault(x => x is GridViewItemSelectedCommandBehavior);
                if (existingTapCommand != null)
                {
                    view.Behaviors.Remove(existingTapCommand);
                }
            }
        }

        public static ICommand GetItemSelectedCommand(BindableObject bindable)
        {
            return (ICommand)bindable.GetValue(ItemSelectedCommandProperty);
        }

        public static readonly BindableProperty ListItemSelectedCommandProperty =
              BindableProperty.Create("ListItemSelectedCommand",
                typeof(ICommand),
                typeof(ConexViewExtensions), default(ICommand), propertyChanged: OnListItemSelectedCommandChanged);

        /// <summary>
        /// List counterpart of the grid callback: a non-null command creates or updates the single
        /// list item-selection behavior, and a binding that later yields null removes it again.
        /// </summary>
        public static void OnListItemSelectedCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if(!(bindable is View view))
            {
                return;
            }

            var command = (ICommand)newValue;
            if (command != null)
            {
                var existingListCommand = view.Behaviors.FirstOrDefault(x => x is ListViewItemSelectedCommandBehavior) as ListViewItemSelectedCommandBehavior;
                if (existingListCommand != null)
                {
                    existingListCommand.Command = command;
                }
                else
                {
                    view.Behaviors.Add(new ListViewItemSelectedCommandBehavior { Command = command });
                }

            }
            else
            {
                var existingTapCommand = view.Behaviors.FirstOrDefault(x => x is ListViewItemSelectedCommandBehavior);
                if (existingTapCommand != null)
                {
                    view.Behaviors.Remove(existingTapCommand);
                }
            }


        }

        public static ICommand GetListItemSelectedCommand(BindableObject bindable)
        {
            return (ICommand)bindable.GetValue(ListItemSelectedCommandProperty);
        }
    }
}

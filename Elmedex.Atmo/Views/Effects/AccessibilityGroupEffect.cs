/*
 * Routing effect that resolves to the platform effect named Elmedex.Atmo.AccessibilityGroupEffect
 * and carries a list of VisualElements filled from its XAML content.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Elmedex.Atmo.Views.Effects
{
    [ContentProperty(nameof(Children))]
    public class AccessibilityGroupEffect : RoutingEffect
    {
        public AccessibilityGroupEffect() : base("Elmedex.Atmo.AccessibilityGroupEffect")
        {
            // Created here so XAML content can be added to it straight away.
            Children = new List<VisualElement>();
        }

        public IList<VisualElement> Children { get; private set; }
    }
}

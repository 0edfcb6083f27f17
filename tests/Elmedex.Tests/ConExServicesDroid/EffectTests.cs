/*
 * Renders a label carrying the Kerning effect on Android and checks the letter spacing that ends
 * up on the native view.
 */
using Elmedex.ConEx.Services.Views.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Elmedex.Tests.ConExServicesDroid
{
    [Collection("Phone")]
    public class EffectTests
    {
        [Fact]
        public void Kerning_resolves_to_the_android_effect_and_spaces_the_label_letters()
        {
            var activity = AndroidHost.Activity;
            var label = new Label { Text = "PM2.5", FontSize = 20 };
            label.Effects.Add(new Kerning { CharacterSpacing = 2 });

            var renderer = (LabelRenderer)Platform.CreateRendererWithContext(label, activity);

            // Android measures letter spacing in ems, so a spacing of 2 at font size 20 is
            // expected as 2 / 20 = 0.1, compared to three decimal places.
            Assert.Equal(0.1f, renderer.Control.LetterSpacing, 3);
        }
    }
}

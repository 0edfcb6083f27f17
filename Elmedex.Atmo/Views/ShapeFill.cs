/*
 * Models a shape fill as either one solid color or a two-color gradient, and lets markup write
 * either one as text. The converter attached to the abstract base splits the string on commas. One
 * entry builds a solid fill and two or more build a gradient from the first two. Each hex part is
 * trimmed before Color.FromHex parses it, so spaces after the commas are accepted.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elmedex.Atmo.Views {

    [TypeConverter(typeof(ShapeFillTypeConverter))]
    public abstract class ShapeFill {

    }

    public class ShapeColorFill : ShapeFill {
        public Color Color { get; set; }

        public ShapeColorFill(Color color) {
            Color = color;
        }

        /// <summary>
        /// Trimming lets text such as " #00FF00" from a comma-separated list parse as a hex color.
        /// </summary>
        public ShapeColorFill(string colorHex) : this(Color.FromHex(colorHex.Trim())) {

        }
    }

    public class ShapeGradientFill : ShapeFill {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }

        public ShapeGradientFill(Color startColor, Color endColor) {
            StartColor = startColor;
            EndColor = endColor;
        }

        public ShapeGradientFill(string startColorHex, string endColorHex) : this(Color.FromHex(startColorHex.Trim()), Color.FromHex(endColorHex.Trim())) {

        }
    }

    public class ShapeFillTypeConverter : TypeConverter {
        public override object ConvertFromInvariantString(string value) {
            // Example: "#FF0000, #0000FF" gives two entries and a red-to-blue gradient, while
            // "#00FF00" gives one entry and a solid fill; any entries after the second are not
            // used.
            var viewmodes = value.Split(',');
            if (!viewmodes.Any()) {
                return null;
            }

            if (viewmodes.Length == 1) {
                return new ShapeColorFill(viewmodes[0]);
            }
            return new ShapeGradientFill(viewmodes[0], viewmodes[1]);
        }
    }
}

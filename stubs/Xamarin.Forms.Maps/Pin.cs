// Stands in for Xamarin.Forms.Maps.Pin: a labelled point on a map.
namespace Xamarin.Forms.Maps
{
    public class Pin : Element
    {
        public string Label { get; set; }

        public string Address { get; set; }

        public Position Position { get; set; }
    }
}

// Stands in for Xamarin.Forms.Maps' map type (street, satellite, hybrid) and the Map members the
// Android renderers read: the map's type, kept as a bindable value, and the region the map was
// last moved to (MoveToRegion sets the visible region at once, so it is that region).
namespace Xamarin.Forms.Maps
{
    public enum MapType
    {
        Street,
        Satellite,
        Hybrid,
    }

    public static class MapMembers
    {
        public static readonly BindableProperty MapTypeProperty = BindableProperty.CreateAttached("MapType", typeof(MapType), typeof(Map), MapType.Street);

        extension(Map map)
        {
            public MapType MapType
            {
                get => (MapType)map.GetValue(MapTypeProperty);
                set => map.SetValue(MapTypeProperty, value);
            }

            public MapSpan LastMoveToRegion => map.VisibleRegion;
        }
    }
}

/*
 * Map pin type that adds no members of its own to Pin.
 */
using Xamarin.Forms.Maps;

namespace Elmedex.Atmo.Views
{
	public class CustomPin : Pin
	{
		public CustomPin()
		{
		}
	}
}

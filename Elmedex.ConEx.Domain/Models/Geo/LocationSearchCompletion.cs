/*
 * One location search suggestion. ToString joins title and subtitle, so "Paris" and "France"
 * become "Paris, France", and it returns just the title when the subtitle is null or empty.
 */
namespace Elmedex.ConEx.Domain.Models.Geo
{
	public class LocationSearchCompletion
	{
		public string Title { get; set; }

		public string Subtitle { get; set; }

		public object NativeObject { get; set; }

		public override string ToString()
		{
			if (string.IsNullOrEmpty (Subtitle)) {
				return Title;
			}
			return Title + ", " + Subtitle;
		}
	}
}

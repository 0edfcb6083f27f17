/*
 * Filter subtype whose FilterType is fixed to Hepa; everything else is inherited.
 */
using Elmedex.Atmo.Domain.Enums;

namespace Elmedex.Atmo.Domain.Models.Things.Filters
{
	public class HepaFilter : Filter
	{
		public override FilterType FilterType
		{
			get
			{
				return FilterType.Hepa;
			}
		}
	}
}

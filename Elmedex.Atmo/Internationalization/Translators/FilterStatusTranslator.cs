/*
 * Maps filter and prefilter status values to localized labels taken from the static
 * ReplicatedContentService, which must be assigned before the first call. The private constructor
 * leaves Instance as the only object, and it serves both ITranslator interfaces.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.ConEx.Domain.Internationalization;
using Elmedex.ConEx.Services.Persistence;
using System.Text;

namespace Elmedex.Atmo.Internationalization.Translators
{
	public class FilterStatusTranslator : ITranslator<FilterStatus>, ITranslator<PrefilterStatus>
	{
		public static FilterStatusTranslator Instance { get; private set; }
		public static IReplicatedContentService ReplicatedContentService { get; set; }

		static FilterStatusTranslator()
		{
			Instance = new FilterStatusTranslator();
		}

		private FilterStatusTranslator()
		{

		}

		public string Translate(FilterStatus filterStatus)
		{
			switch (filterStatus)
			{
				case FilterStatus.Good:
				{
					return ReplicatedContentService.GetString("FilterStatus_Good");
				}
				case FilterStatus.Warning:
				{
					return ReplicatedContentService.GetString("FilterStatus_Warning");
				}
				case FilterStatus.Replace:
				{
					return ReplicatedContentService.GetString("FilterStatus_Replace");
				}
				case FilterStatus.Missing:
				{
					return ReplicatedContentService.GetString("FilterStatus_Missing");
				}
				// Any value outside the four listed states, including undefined enum values, gets
				// the unknown label.
				default:
				{
					return ReplicatedContentService.GetString("FilterStatus_Unknown");
                }
			}
		}

		public string Translate(PrefilterStatus prefilterStatus)
		{
			switch (prefilterStatus)
			{
				case PrefilterStatus.Good:
				{
					return ReplicatedContentService.GetString("FilterStatus_Good");
				}
				// A prefilter has just two labels: every status other than Good shows the same
				// warning text as the filter.
				default:
				{
					return ReplicatedContentService.GetString("FilterStatus_Warning");
                }
            }
		}
	}
}

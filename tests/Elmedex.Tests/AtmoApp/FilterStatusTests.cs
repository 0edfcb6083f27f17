/*
 * Checks that the mini unit's filter-life card picks its warning image from the filter's status,
 * and also shows the red image for a Good filter with no life left. It shows the image only when
 * one is set, and reports life left as a fraction.
 */
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Things;
using Elmedex.Atmo.Domain.Models.Things.Filters;
using Elmedex.Atmo.ViewModels.Unit;
using Xunit;

namespace Elmedex.Tests.AtmoApp
{
    public class FilterStatusTests
    {
        [Theory]
        [InlineData(FilterStatus.Good, 60, "")]
        [InlineData(FilterStatus.Good, 1, "")]
        [InlineData(FilterStatus.Warning, 20, "Error_Orange.png")]
        [InlineData(FilterStatus.Replace, 5, "Error_Red.png")]
        [InlineData(FilterStatus.Missing, 50, "Error_Red.png")]
        [InlineData(FilterStatus.Good, 0, "Error_Red.png")]
        public void The_filter_card_warns_by_status_and_when_no_life_is_left(FilterStatus status, long lifeLeft, string warning)
        {
            var unit = new MiniUnitViewModel(null, new AtmoUnit { SerialNumber = "2400110001367618A" }, null, null);
            unit.Filter = new FilterViewModel(new ThreeInOneFilter { Status = status, LifeLeft = lifeLeft });

            var card = new MiniFilterLifeStatusViewModel(unit, null, null);

            Assert.Equal(warning, card.FilterWarningImage);
            Assert.Equal(warning != "", card.IsFilterWarningImageVisible);
            // Life left is read as a percentage, so a lifeLeft of 20 gives 0.2, compared to three
            // decimal places.
            Assert.Equal(lifeLeft / 100.0, card.FilterRemainingPercentage, 3);
        }
    }
}

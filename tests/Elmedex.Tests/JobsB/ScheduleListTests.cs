using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Elmedex.Atmo.Domain.Models.Scheduling;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.Services.Scheduling;
using Elmedex.Atmo.ViewModels.Unit;
using Elmedex.Tests.Part003;
using Xunit;

namespace Elmedex.Tests.JobsB
{
    [Collection("Android host")]
    public class ScheduleListTests
    {
        [Fact]
        public async Task The_mode_list_shows_its_schedules_and_toggling_or_deleting_one_saves_the_list()
        {
            var service = new Schedules();
            using var scope = AppHost.BeginScope(b => b.RegisterInstance(service).As<ISchedulingService>());
            var unit = scope.Resolve<IAtmoUnitViewModel>();
            var night = new Schedule { Command = "NightOn", StartTime = "22:00", EndTime = "06:00", StartDays = "US", Enabled = true };
            var morning = new Schedule { Command = "AutoOn", StartTime = "08:00", EndTime = "09:00", StartDays = "MTW", Enabled = true };
            var evening = new Schedule { Command = "AutoOn", StartTime = "18:00", EndTime = "19:00", StartDays = "F", Enabled = true };
            unit.Schedules = service.Saved = new List<Schedule> { night, morning, evening };
            var list = AppHost.RunOnMainThread(() =>
            {
                var model = scope.Resolve<ScheduleModeListPageModel>();
                model.ScheduleMode = "AutoOn";
                model.OnAppearing(model, System.EventArgs.Empty);
                return model;
            });
            Assert.Equal(new[] { morning, evening }, list.Schedules);

            morning.Enabled = false;
            await Jobs.Run(() => list.ToggleScheduleCommand.ExecuteAsync(morning));
            Assert.False(service.Saved.Single(s => s.StartTime == "08:00").Enabled);

            await Jobs.Run(() => list.DeleteCommand.ExecuteAsync(evening));
            Assert.Equal(new[] { night, morning }, service.Saved);
            Assert.Equal(new[] { morning }, list.Schedules);
        }

        sealed class Schedules : ISchedulingService
        {
            public IList<Schedule> Saved = new List<Schedule>();
            public Task<IList<Schedule>> RetrieveSchedules(string thingId) => Task.FromResult<IList<Schedule>>(Saved.ToList());
            public Task<bool> UpdateSchedulesAsync(string thingId, string unitType, IList<Schedule> schedules, CancellationToken cancellationToken = default)
            {
                Saved = schedules.ToList();
                return Task.FromResult(true);
            }
        }
    }
}

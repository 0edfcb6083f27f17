using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Elmedex.Atmo.Domain.Enums;
using Elmedex.Atmo.Domain.Models.Scheduling;
using Elmedex.Atmo.PageModels.Unit.Details;
using Elmedex.Atmo.Services.Scheduling;
using Elmedex.Atmo.ViewModels.Unit;
using Xunit;

namespace Elmedex.Tests.Part003
{
    [Collection("Android host")]
    public class ScheduleTests
    {
        [Fact]
        public async Task A_turbo_schedule_needs_start_and_days_only_and_runs_half_an_hour()
        {
            var service = new RecordingSchedules();
            using var scope = AppHost.BeginScope(b => b.RegisterInstance(service).As<ISchedulingService>());
            var model = AppHost.RunOnMainThread(() => scope.Resolve<CreateSchedulePageModel>());

            model.Mode = ScheduleType.Turbo;
            model.StartTime = new TimeSpan(7, 45, 0);
            Assert.False(model.Save.CanExecute(null));
            model.RepeatDaysViewModels.Single(d => d.Abbreviation == "M").IsSelected = true;
            model.RepeatDaysViewModels.Single(d => d.Abbreviation == "F").IsSelected = true;
            Assert.True(model.Save.CanExecute(null));
            model.Mode = ScheduleType.Auto;
            Assert.False(model.Save.CanExecute(null));
            model.Mode = ScheduleType.Turbo;

            await AppHost.RunOnMainThread(() => model.Save.ExecuteAsync(null));

            var saved = Assert.Single(service.Saved);
            Assert.Equal(("TurboOn", "07:45", "08:15", "MF", true), (saved.Command, saved.StartTime, saved.EndTime, saved.StartDays, saved.Enabled));
        }

        [Fact]
        public async Task Editing_a_schedule_replaces_it_on_the_unit()
        {
            var service = new RecordingSchedules();
            using var scope = AppHost.BeginScope(b => b.RegisterInstance(service).As<ISchedulingService>());
            var unit = scope.Resolve<IAtmoUnitViewModel>();
            var night = new Schedule { Command = "NightOn", StartTime = "22:00", EndTime = "06:00", StartDays = "US", Enabled = true };
            var auto = new Schedule { Command = "AutoOn", StartTime = "08:00", EndTime = "09:00", StartDays = "MTW", Enabled = true };
            unit.Schedules = new List<Schedule> { night, auto };
            var model = AppHost.RunOnMainThread(() => scope.Resolve<CreateSchedulePageModel>());

            model.SetSchedule(auto);
            Assert.Equal(ScheduleType.Auto, model.Mode);
            Assert.True(model.Save.CanExecute(null));
            model.EndTime = new TimeSpan(10, 30, 0);
            await AppHost.RunOnMainThread(() => model.Save.ExecuteAsync(null));

            Assert.Equal(2, service.Saved.Count);
            Assert.Same(night, service.Saved[0]);
            Assert.Equal(("AutoOn", "08:00", "10:30", "MTW"), (service.Saved[1].Command, service.Saved[1].StartTime, service.Saved[1].EndTime, service.Saved[1].StartDays));
        }

        sealed class RecordingSchedules : ISchedulingService
        {
            public IList<Schedule> Saved = new List<Schedule>();
            public Task<IList<Schedule>> RetrieveSchedules(string thingId) => Task.FromResult(Saved);
            public Task<bool> UpdateSchedulesAsync(string thingId, string unitType, IList<Schedule> schedules, CancellationToken cancellationToken = default)
            {
                Saved = schedules;
                return Task.FromResult(true);
            }
        }
    }
}

/*
 * Drives the async command types with a failing action and counts alerts through a recording proxy
 * of IAlertService. A failure no handler accepts raises one alert; Allow registers a handler per
 * exception type, Intercept adds a step in front of a registered one, and the retry variants rerun
 * the action and alert only after the last failure. xUnit builds a fresh class instance per test,
 * so the recorded calls start empty each time.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elmedex.ConEx.Services.Alerts;
using Elmedex.ConEx.Services.Commands;
using Elmedex.ConEx.Services.Logging;
using Elmedex.ConEx.Services.Persistence;
using Xunit;

namespace Elmedex.Tests.ConExServices
{
    public class CommandTests
    {
        /// <summary>
        /// Logger and content service answer with defaults and are never checked.
        /// </summary>
        readonly ILogger _logger = Recorder<ILogger>.Create().Instance;
        readonly IReplicatedContentService _content = Recorder<IReplicatedContentService>.Create().Instance;
        readonly (IAlertService Instance, System.Collections.Generic.List<string> Calls) _alerts = Recorder<IAlertService>.Create();

        /// <summary>
        /// Counts only DisplayAlert calls, since the proxy records every member called.
        /// </summary>
        int AlertCount => _alerts.Calls.Count(c => c == nameof(IAlertService.DisplayAlert));

        [Fact]
        public async Task Unhandled_failure_alerts_while_an_allowed_one_does_not()
        {
            // The action throws before returning a Task, so the failure comes from the call
            // itself.
            var command = new AsyncCommand(_logger, _alerts.Instance, (p, ct) => throw new TimeoutException(), _content);
            await command.ExecuteAsync(null);
            Assert.Equal(1, AlertCount);

            // The handler returns true, marking the failure handled, so the second run adds no
            // alert and IsExecuting is back to false afterwards.
            command.Allow<TimeoutException>(ex => true);
            await command.ExecuteAsync(null);
            Assert.Equal(1, AlertCount);
            Assert.False(command.IsExecuting);
        }

        [Fact]
        public async Task A_failure_wrapped_in_an_aggregate_alerts_and_completes()
        {
            var completed = 0;
            // The TimeoutException arrives wrapped in an AggregateException; the command still
            // alerts once and raises Completed once.
            var command = new AsyncCommand(_logger, _alerts.Instance, (p, ct) => throw new AggregateException(new TimeoutException()), _content);
            command.Completed += (s, e) => completed++;

            await command.ExecuteAsync(null);

            Assert.Equal(1, AlertCount);
            Assert.Equal(1, completed);
            Assert.False(command.IsExecuting);
        }

        [Fact]
        public async Task Intercepting_runs_before_the_registered_handler()
        {
            var seen = "";
            var command = new InterceptableAsyncCommand(_logger, _alerts.Instance, (p, ct) => throw new TimeoutException(), _content);
            // Intercepting an exception type with no handler registered for it throws.
            Assert.Throws<InvalidOperationException>(() => command.Intercept<TimeoutException>(ex => seen += "intercepted "));

            command.Allow<TimeoutException>(ex => { seen += "handled"; return true; });
            command.Intercept<TimeoutException>(ex => seen += "intercepted ");
            await command.ExecuteAsync(null);

            // The interceptor ran first, then the handler, which returned true, so nothing
            // alerted.
            Assert.Equal("intercepted handled", seen);
            Assert.Equal(0, AlertCount);
        }

        [Fact]
        public async Task Auto_retry_tries_the_set_number_of_times_and_alerts_once_at_the_end()
        {
            var attempts = 0;
            // With a count of 3 the action runs three times; only the last failure alerts.
            var command = new AutoRetryAsyncCommand(_logger, _alerts.Instance, (p, ct) => { attempts++; throw new TimeoutException(); }, 3, _content);
            await command.ExecuteAsync(null);

            Assert.Equal(3, attempts);
            Assert.Equal(1, AlertCount);
        }

        [Fact]
        public async Task Delayed_retry_waits_each_delay_and_alerts_once_when_every_try_failed_even_when_run_again()
        {
            var attempts = 0;
            // Two delays give three attempts: the first try plus one after each delay.
            var command = new DelayedRetryAsyncCommand(_logger, _alerts.Instance, (p, ct) => { attempts++; throw new TimeoutException(); },
                new[] { TimeSpan.FromMilliseconds(1), TimeSpan.FromMilliseconds(1) }, _content);

            await command.ExecuteAsync(null);
            Assert.Equal(3, attempts);
            Assert.Equal(1, AlertCount);

            // A second run starts over with all three attempts and one more alert, so no attempt
            // count is kept between runs.
            await command.ExecuteAsync(null);
            Assert.Equal(6, attempts);
            Assert.Equal(2, AlertCount);
        }

        [Fact]
        public async Task Delayed_retry_stops_at_the_first_success()
        {
            var attempts = 0;
            // The first attempt throws and the second returns a completed task, so the remaining
            // delay goes unused and nothing alerts.
            var command = new DelayedRetryAsyncCommand(_logger, _alerts.Instance, (p, ct) => ++attempts < 2 ? throw new TimeoutException() : Task.CompletedTask,
                new[] { TimeSpan.FromMilliseconds(1), TimeSpan.FromMilliseconds(1) }, _content);

            await command.ExecuteAsync(null);

            Assert.Equal(2, attempts);
            Assert.Equal(0, AlertCount);
        }
    }
}

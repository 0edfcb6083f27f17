/*
 * Checks that SafeMessagingCenter guards each subscriber's callback, so one that throws does not
 * keep a message from the others, and that Unsubscribe stops delivery.
 */
using System;
using System.Collections.Generic;
using Elmedex.ConEx.Services.Messaging;
using Xunit;

namespace Elmedex.Tests.ConExServices
{
    /// <summary>
    /// The messaging center is static, so tests in the "Phone" collection run one at a time and
    /// cannot receive each other's messages.
    /// </summary>
    [Collection("Phone")]
    public class SafeMessagingCenterTests
    {
        class Sender { }

        [Fact]
        public void A_throwing_subscriber_does_not_stop_delivery_to_the_others()
        {
            var failing = new object();
            var listening = new object();
            var received = new List<string>();
            SafeMessagingCenter.Subscribe<Sender, string>(failing, "Changed", (s, text) => throw new InvalidOperationException());
            SafeMessagingCenter.Subscribe<Sender, string>(listening, "Changed", (s, text) => received.Add(text));

            // The guarded callbacks must outlive a collection while their subscribers live.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            SafeMessagingCenter.Send(new Sender(), "Changed", "first");
            SafeMessagingCenter.Unsubscribe<Sender, string>(listening, "Changed");
            SafeMessagingCenter.Send(new Sender(), "Changed", "second");

            Assert.Equal(new[] { "first" }, received);
            // Keeps the throwing subscriber alive until both sends are done, so its callback is
            // still registered while they run.
            GC.KeepAlive(failing);
        }
    }
}

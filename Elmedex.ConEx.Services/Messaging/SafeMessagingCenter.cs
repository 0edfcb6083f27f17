/*
 * Xamarin.Forms MessagingCenter with guarded delivery: a subscriber whose callback throws is
 * written to the debug log and the message still reaches the other subscribers, so one failing
 * page or service cannot break a send made from elsewhere.
 */
using System;
using System.Diagnostics;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Messaging
{
    public static class SafeMessagingCenter
    {
        /// <summary>
        /// Sends go straight to MessagingCenter; the guarding sits in the callbacks that Subscribe
        /// registers.
        /// </summary>
        public static void Send<TSender>(TSender sender, string message) where TSender : class
        {
            MessagingCenter.Send(sender, message);
        }

        public static void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class
        {
            MessagingCenter.Send(sender, message, args);
        }

        public static void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback, TSender source = null) where TSender : class
        {
            // MessagingCenter stores the wrapped callback, so an exception thrown inside callback
            // stops at Guard. A non-null source limits delivery to that sender; null accepts any
            // sender.
            MessagingCenter.Subscribe<TSender>(subscriber, message, sender => Guard(message, () => callback(sender)), source);
        }

        public static void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback, TSender source = null) where TSender : class
        {
            MessagingCenter.Subscribe<TSender, TArgs>(subscriber, message, (sender, args) => Guard(message, () => callback(sender, args)), source);
        }

        public static void Unsubscribe<TSender>(object subscriber, string message) where TSender : class
        {
            MessagingCenter.Unsubscribe<TSender>(subscriber, message);
        }

        /// <summary>
        /// Must use the same type arguments as the matching Subscribe call, because MessagingCenter
        /// keys subscriptions by message and types.
        /// </summary>
        public static void Unsubscribe<TSender, TArgs>(object subscriber, string message) where TSender : class
        {
            MessagingCenter.Unsubscribe<TSender, TArgs>(subscriber, message);
        }

        /// <summary>
        /// Catches every exception from the delivery and only logs it. Debug.WriteLine is dropped
        /// from builds without DEBUG, so in those builds the failure leaves no trace.
        /// </summary>
        static void Guard(string message, Action deliver)
        {
            try
            {
                deliver();
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"[{nameof(SafeMessagingCenter)}] subscriber to \"{message}\" failed: {ex}");
            }
        }
    }
}

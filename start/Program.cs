// The host's part of starting the app, as Android does it on a phone: it makes the Application and
// calls its OnCreate, makes the launcher activity and calls OnCreate, OnStart and OnResume, and lets
// the main thread run. It prints each page the app puts on screen, until the app has shown the page
// it settles on or the given number of seconds (default 30) has passed. With --purifier SERIAL, a
// purifier with that serial number is in range of the phone's Bluetooth (stubs/Purifier).
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Host;
using Elmedex.Atmo;
using Elmedex.Atmo.Droid;
using Xamarin.Forms;
using Application = Xamarin.Forms.Application;

var seconds = args.Length > 0 && int.TryParse(args[0], out var given) ? given : 30;
var purifier = Array.IndexOf(args, "--purifier");
if (purifier >= 0)
    BluetoothRadio.Add(new Purifier.PurifierPeripheral(args[purifier + 1]));
var instrumentation = new Instrumentation();

var application = Instrumentation.NewApplication(typeof(MainApplication), null);
instrumentation.CallApplicationOnCreate(application);

var activity = instrumentation.NewActivity(typeof(MainActivity), null);
instrumentation.CallActivityOnCreate(activity, null);
instrumentation.CallActivityOnStart(activity);
instrumentation.CallActivityOnResume(activity);

string Shown()
{
    string shown = null;
    Device.InvokeOnMainThreadAsync(() =>
    {
        var page = Application.Current?.MainPage;
        var top = page?.Navigation?.NavigationStack.LastOrDefault();
        shown = page == null ? null : top == null || top == page ? page.GetType().Name : page.GetType().Name + " > " + top.GetType().Name;
    }).Wait();
    return shown;
}

string last = null;
var clock = Stopwatch.StartNew();
while (clock.Elapsed < TimeSpan.FromSeconds(seconds))
{
    var settled = App.Initialization.HasSetMainPage;
    var shown = Shown();
    if (shown != last)
    {
        Console.WriteLine("page: " + shown);
        last = shown;
    }
    if (settled)
        break;
    Thread.Sleep(100);
}

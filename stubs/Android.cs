// Stand-in for Android (Mono.Android), AppCompat and the phone: draws nothing, inflates no layout
using System;
using System.Collections.Generic;
using Android.Widget;

namespace Android.App
{
    public class ActivityAttribute : Attribute
    {
        public string Label, Theme;
        public bool MainLauncher;
    }

    public class Activity
    {
        private Dictionary<int, object> views = new();

        protected virtual void OnCreate(OS.Bundle savedInstanceState)
        {
        }

        public void SetContentView(int layoutResID)
        {
        }

        // A view is made at its first look-up
        public T FindViewById<T>(int id) where T : new()
        {
            // Unlike Android, which returns null when no view has the id, this stub never gives
            // null.
            return (T)(this.views.TryGetValue(id, out var view) ? view : this.views[id] = new T());
        }

        public void RunOnUiThread(Action action)
        {
            // Runs the action at once on the calling thread, whereas Android posts it to the UI
            // thread when called from another thread.
            action();
        }

        // Android calls OnCreate
        public void Start()
        {
            OnCreate(new OS.Bundle());
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Widget
{
    public class TextView
    {
        public string Text { get; set; }
    }

    public class Button : TextView
    {
        public event EventHandler Click;

        public void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.App.Activity
    {
    }
}

namespace speed_tap
{
    // The phone: starts MainActivity; a typed line taps button1, "r" taps Reset
    public static class Phone
    {
        public static void Main()
        {
            var activity = new MainActivity();
            activity.Start();
            Show(activity);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                activity.FindViewById<Button>(line == "r" ? Resource.Id.button2 : Resource.Id.button1).PerformClick();
                Show(activity);
            }
        }

        static void Show(MainActivity activity)
        {
            Console.WriteLine(activity.FindViewById<TextView>(Resource.Id.textView2).Text + " " + activity.FindViewById<TextView>(Resource.Id.textScore).Text + " " + activity.FindViewById<Button>(Resource.Id.button1).Text);
        }
    }
}

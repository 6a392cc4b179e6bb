// Stand-in for MvvmCross (not served here): keeps track of the MvvmCross activities that are alive and of
// the one on top, as the Android views report their lifecycle.
using System.Collections.Generic;
using System.Linq;
using Android.App;

namespace MvvmCross.Platforms.Android
{
    public interface IMvxAndroidCurrentTopActivity
    {
        Activity Activity { get; }
    }

    public class MvxAndroidCurrentTopActivity : IMvxAndroidCurrentTopActivity
    {
        private readonly List<Activity> _activities = new List<Activity>();
        private Activity _top;

        /// <summary>The activity resumed last, or the newest one still alive when that one has gone.</summary>
        public Activity Activity
        {
            get
            {
                lock (_activities)
                    return _top ?? _activities.LastOrDefault(a => !a.IsFinishing);
            }
        }

        /// <summary>The live activities, oldest first.</summary>
        public IReadOnlyList<Activity> Activities
        {
            get
            {
                lock (_activities)
                    return _activities.ToList();
            }
        }

        public void OnCreate(Activity activity)
        {
            lock (_activities)
            {
                _activities.Remove(activity);
                _activities.Add(activity);
                _top = activity;
            }
        }

        public void OnResume(Activity activity)
        {
            lock (_activities)
            {
                if (!_activities.Contains(activity))
                    _activities.Add(activity);
                _top = activity;
            }
        }

        public void OnDestroy(Activity activity)
        {
            lock (_activities)
            {
                _activities.Remove(activity);
                if (_top == activity)
                    _top = null;
            }
        }
    }
}

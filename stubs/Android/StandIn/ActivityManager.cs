// Stands in for Android's activity manager: launches, the back stack, results and the lifecycle order, all on the UI thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Gms.Auth.Api.SignIn;

namespace StandIn
{
    internal static class ActivityManager
    {
        internal static readonly List<Activity> s_stack = new List<Activity>();

        internal static Activity Top
        {
            get
            {
                lock (s_stack)
                {
                    return s_stack.LastOrDefault();
                }
            }
        }

        /// <summary>Explicit intents launch their class once the current UI message is done; others go to outside apps.</summary>
        internal static void Start(Context from, Intent intent, int requestCode)
        {
            var caller = from as Activity;
            if (intent.m_component == null)
            {
                // Nothing outside actually runs. The intent, or the target a chooser wraps, is
                // only recorded, so Android's ActivityNotFoundException never arises.
                Device.Record(Device.ExternalIntents, intent.m_chooserTarget ?? intent);
                if (caller != null && requestCode >= 0)
                {
                    Device.Post(() => ReturnFromOutside(caller, intent, requestCode));
                }
                return;
            }
            Device.Post(() => Launch(intent, caller, requestCode));
        }

        /// <summary>The outside app covers the caller and comes straight back: Canceled, except a sign-in with Device.GoogleAccount set
        /// or an image pick with Device.PickedImagePath set.</summary>
        private static void ReturnFromOutside(Activity caller, Intent intent, int requestCode)
        {
            Intent data = null;
            if (intent.Action == GoogleSignInApi.SignInAction && Device.GoogleAccount != null)
            {
                data = new Intent(GoogleSignInApi.SignInAction).PutExtra(GoogleSignInApi.AccountExtra, Device.GoogleAccount);
            }
            else if (intent.Action == Intent.ActionPick && Device.PickedImagePath != null)
            {
                // The picked image comes back as a file URI for a local path, whereas Android's
                // gallery apps usually give a content URI.
                data = new Intent(Intent.ActionPick, Android.Net.Uri.Parse(new System.Uri(System.IO.Path.GetFullPath(Device.PickedImagePath)).AbsoluteUri));
            }
            if (caller.m_resumed)
            {
                caller.PerformPause();
            }
            if (caller.m_started)
            {
                caller.PerformStop();
            }
            if (caller.m_finishing)
            {
                return;
            }
            caller.PerformStart();
            caller.PerformActivityResult(requestCode, data == null ? Result.Canceled : Result.Ok, data);
            caller.PerformResume();
        }

        private static void Launch(Intent intent, Activity caller, int requestCode)
        {
            Activity covered = Top;
            List<Activity> cleared;
            lock (s_stack)
            {
                // ClearTask clears the stack here even without NewTask, which Android needs
                // alongside it.
                cleared = (intent.m_flags & ActivityFlags.ClearTask) != 0 ? s_stack.ToList() : new List<Activity>();
            }
            if (covered != null && covered.m_resumed)
            {
                covered.PerformPause();
            }
            var activity = (Activity)Activator.CreateInstance(intent.m_component);
            activity.Intent = intent;
            if (requestCode >= 0)
            {
                activity.m_caller = caller;
                activity.m_requestCode = requestCode;
            }
            lock (s_stack)
            {
                s_stack.Add(activity);
            }
            activity.PerformCreate();
            if (!activity.m_finishing)
            {
                activity.PerformStart();
                activity.PerformResume();
            }
            foreach (var old in cleared)
            {
                old.m_finishing = true;
                Remove(old);
            }
            if (covered != null && !cleared.Contains(covered))
            {
                if (covered.m_started)
                {
                    covered.PerformStop();
                }
                if (covered.GetType().GetCustomAttribute<ActivityAttribute>(false)?.NoHistory == true)
                {
                    covered.Finish();
                }
            }
        }

        /// <summary>Android's order on finish: pause, the one below starts, gets the result and resumes, then stop and destroy.</summary>
        internal static void Destroy(Activity activity)
        {
            bool wasTop = Top == activity;
            lock (s_stack)
            {
                if (!s_stack.Contains(activity))
                {
                    return;
                }
            }
            if (activity.m_resumed)
            {
                activity.PerformPause();
            }
            lock (s_stack)
            {
                s_stack.Remove(activity);
            }
            Activity next = Top;
            Activity caller = activity.m_caller;
            bool callerAlive;
            lock (s_stack)
            {
                callerAlive = caller != null && s_stack.Contains(caller) && !caller.m_finishing;
            }
            if (wasTop && next != null && !next.m_finishing)
            {
                if (!next.m_started)
                {
                    next.PerformStart();
                }
                if (caller == next)
                {
                    next.PerformActivityResult(activity.m_requestCode, activity.m_resultCode, activity.m_resultData);
                }
                next.PerformResume();
            }
            else if (callerAlive)
            {
                // A caller that sits under other activities gets its result at once while still
                // covered, whereas Android delivers it just before that caller next resumes.
                caller.PerformActivityResult(activity.m_requestCode, activity.m_resultCode, activity.m_resultData);
            }
            Remove(activity);
        }

        private static void Remove(Activity activity)
        {
            lock (s_stack)
            {
                s_stack.Remove(activity);
            }
            if (activity.m_resumed)
            {
                activity.PerformPause();
            }
            if (activity.m_started)
            {
                activity.PerformStop();
            }
            activity.PerformDestroy();
            Device.DropDialogs(activity);
        }
    }
}

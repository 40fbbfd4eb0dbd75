// Stands in for the phone itself: the host's and tests' handle to start the app, act as the user and read the screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Views;
using Com.OneSignal;
using Com.OneSignal.Abstractions;

namespace StandIn
{
    public static class Device
    {
        private const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";
        private static readonly List<Dialog> s_dialogs = new List<Dialog>();
        private static readonly List<(Context Context, BroadcastReceiver Receiver, IntentFilter Filter)> s_receivers =
            new List<(Context, BroadcastReceiver, IntentFilter)>();
        internal static UiLoop Loop;
        internal static Application s_application;
        internal static PackageManager s_packageManager;
        internal static Resources s_resources;
        internal static AssetManager s_assets;
        internal static Snackbar s_lastSnackbar;

        public static readonly List<string> Toasts = new List<string>();
        public static readonly List<string> Snackbars = new List<string>();
        public static readonly List<Intent> ExternalIntents = new List<Intent>();

        /// <summary>The app's generated Resource class (dradato.Resource).</summary>
        public static System.Type ResourceClass { get; private set; }

        /// <summary>The folder holding layout/, menu/, values/ and drawable/.</summary>
        public static string ResourcesDir { get; private set; }

        internal static string DataDir { get; private set; }

        public static bool NetworkAvailable { get; set; } = true;

        /// <summary>The account Google sign-in returns; null means the user cancels it.</summary>
        public static string GoogleAccount { get; set; }

        /// <summary>The OneSignal player id of this device; null means not registered yet.</summary>
        public static string PushPlayerId { get; set; }

        public static Activity Current
        {
            get { return ActivityManager.Top; }
        }

        public static IReadOnlyList<Activity> Stack
        {
            get
            {
                lock (ActivityManager.s_stack)
                {
                    return ActivityManager.s_stack.ToArray();
                }
            }
        }

        /// <summary>The top dialog that is showing and not hidden, or null; an activity's dialogs are under any activity started over it.</summary>
        public static Dialog OpenDialog
        {
            get
            {
                Activity current = Current;
                lock (s_dialogs)
                {
                    return s_dialogs.LastOrDefault(d => !d.m_hidden && (!(d.m_context is Activity owner) || owner == current));
                }
            }
        }

        /// <summary>Boots the UI thread with dataDir as HOME (the app's Personal folder), creates the app's
        /// [Application] class if any and starts the [Activity(MainLauncher = true)] class.</summary>
        public static void Start(Assembly app, string resourcesDir, string dataDir)
        {
            Stop();
            DataDir = Path.GetFullPath(dataDir);
            Directory.CreateDirectory(DataDir);
            Environment.SetEnvironmentVariable("HOME", DataDir);
            ResourcesDir = Path.GetFullPath(resourcesDir);
            ResourceClass = app.GetType(app.GetName().Name + ".Resource", true);
            s_packageManager = new PackageManager(Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml"));
            s_resources = new Resources();
            s_assets = new AssetManager();
            foreach (var list in new System.Collections.IList[] { Toasts, Snackbars, ExternalIntents })
            {
                lock (list) list.Clear();
            }
            var types = app.GetTypes();
            var launcher = types.First(t => t.GetCustomAttribute<ActivityAttribute>(false)?.MainLauncher == true);
            var appType = types.FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && t.GetCustomAttribute<ApplicationAttribute>(false) != null);
            Loop = new UiLoop();
            Post(() =>
            {
                s_application = appType == null ? new Application() : (Application)Activator.CreateInstance(appType);
                s_application.OnCreate();
                ActivityManager.Start(s_application, new Intent(s_application, launcher), -1);
            });
        }

        public static void Stop()
        {
            if (Loop == null)
            {
                return;
            }
            Loop.Stop();
            Loop = null;
            lock (ActivityManager.s_stack) ActivityManager.s_stack.Clear();
            lock (s_dialogs) s_dialogs.Clear();
            lock (s_receivers) s_receivers.Clear();
            SharedPreferences.CloseAll();
            s_application = null;
            s_lastSnackbar = null;
            NetworkAvailable = true;
            GoogleAccount = null;
            PushPlayerId = null;
        }

        /// <summary>Enqueues work on the UI thread, after what is already queued (dropped once stopped).</summary>
        public static void Post(Action action)
        {
            Loop?.Enqueue(action);
        }

        public static void RunOnUi(Action action)
        {
            Loop.Invoke(action);
        }

        public static T RunOnUi<T>(Func<T> func)
        {
            T result = default;
            Loop.Invoke(() => result = func());
            return result;
        }

        /// <summary>Waits until the UI queue is empty and has been quiet for 300 ms with no thread-pool work
        /// running (the app's background tasks), or quiet for 3 s whatever the pool does.</summary>
        public static bool WaitIdle(int timeoutMs = 15000)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (clock.ElapsedMilliseconds < timeoutMs)
            {
                if ((Loop.IsQuiet(300) && PoolIdle()) || Loop.IsQuiet(3000))
                {
                    return true;
                }
                Thread.Sleep(20);
            }
            return false;
        }

        public static bool WaitFor(Func<bool> condition, int timeoutMs = 15000)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (!RunOnUi(condition))
            {
                if (clock.ElapsedMilliseconds >= timeoutMs)
                {
                    return false;
                }
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>The view with that id name in the open dialog, else in the current activity; null if none.</summary>
        public static View Find(string idName)
        {
            return RunOnUi(() =>
            {
                View root = OpenDialog?.m_contentView;
                View view = root == null ? null : ViewTree.Find(root, idName);
                root = Current?.m_contentView;
                return view ?? (root == null ? null : ViewTree.Find(root, idName));
            });
        }

        public static void Tap(string idName)
        {
            Act(() => ViewTree.Tap(Require(idName)));
        }

        public static void Type(string idName, string text)
        {
            Act(() => ViewTree.Type(Require(idName), text));
        }

        public static void Check(string idName)
        {
            Act(() => ViewTree.Check(Require(idName)));
        }

        public static void Item(string idName, int position)
        {
            Act(() => ViewTree.Item(Require(idName), position));
        }

        /// <summary>Selects the drawer (NavigationView) item with that id name.</summary>
        public static void Menu(string itemIdName)
        {
            Act(() => ViewTree.Menu(Current.m_contentView, itemIdName));
        }

        /// <summary>Taps bottom-bar tab index.</summary>
        public static void Tab(int index)
        {
            Act(() => ViewTree.Tab(Current.m_contentView, index));
        }

        /// <summary>Presses "positive" or "negative" on the open dialog, or "snackbar" for the last snackbar's action.</summary>
        public static void Button(string which)
        {
            Act(() =>
            {
                if (which == "snackbar")
                {
                    if (s_lastSnackbar == null || !s_lastSnackbar.IsShown)
                    {
                        throw new InvalidOperationException("No snackbar is showing");
                    }
                    s_lastSnackbar.Click();
                    return;
                }
                int button = which == "positive" ? AlertDialog.ButtonPositive : which == "negative" ? AlertDialog.ButtonNegative : 0;
                if (!(OpenDialog is AlertDialog dialog) || !dialog.m_buttons.ContainsKey(button))
                {
                    throw new InvalidOperationException("No " + which + " button on the open dialog");
                }
                dialog.Click(button);
            });
        }

        /// <summary>The back key: the open dialog's key listener, else it is cancelled if cancelable; without a dialog the activity's OnBackPressed.</summary>
        public static void Back()
        {
            Act(() =>
            {
                Dialog dialog = OpenDialog;
                if (dialog == null)
                {
                    Current?.OnBackPressed();
                }
                else if (dialog.m_keyListener?.OnKey(dialog, Keycode.Back, null) != true && dialog.m_cancelable)
                {
                    dialog.Dismiss();
                }
            });
        }

        /// <summary>The screen as text: the activity (class, label, title), its views, then the open dialog.</summary>
        public static string Dump()
        {
            return RunOnUi(() =>
            {
                var sb = new StringBuilder();
                Activity activity = Current;
                if (activity == null)
                {
                    return "(no activity)\n";
                }
                string label = s_packageManager.GetActivityInfo(activity.ComponentName, 0).LoadLabel(s_packageManager);
                sb.Append("== ").Append(activity.GetType().Name).Append(" \"").Append(label).Append('"');
                string title = (activity as AppCompatActivity)?.SupportActionBar?.Title;
                if (title != null)
                {
                    sb.Append(" title \"").Append(title).Append('"');
                }
                sb.AppendLine();
                if (activity.m_contentView != null)
                {
                    ViewTree.Dump(activity.m_contentView, sb, 1);
                }
                Dialog dialog = OpenDialog;
                if (dialog != null)
                {
                    sb.Append("-- ").Append(dialog.GetType().Name);
                    dialog.Describe(sb);
                    sb.AppendLine();
                    if (dialog.m_contentView != null)
                    {
                        ViewTree.Dump(dialog.m_contentView, sb, 1);
                    }
                }
                return sb.ToString();
            });
        }

        /// <summary>Delivers android.net.conn.CONNECTIVITY_CHANGE to the registered receivers, on the UI thread.</summary>
        public static void SendConnectivityBroadcast()
        {
            Act(() =>
            {
                List<(Context Context, BroadcastReceiver Receiver, IntentFilter Filter)> receivers;
                lock (s_receivers)
                {
                    receivers = s_receivers.Where(r => r.Filter.m_action == ConnectivityAction).ToList();
                }
                foreach (var r in receivers)
                {
                    r.Receiver.OnReceive(r.Context, new Intent(ConnectivityAction));
                }
            });
        }

        /// <summary>The user taps a push notification: the app's OneSignal opened-handler gets the JSON object
        /// (or its "additionalData" member) as the payload's additionalData, on the UI thread.</summary>
        public static void DeliverPush(string json)
        {
            var root = JsonDocument.Parse(json).RootElement;
            if (root.TryGetProperty("additionalData", out JsonElement inner))
            {
                root = inner;
            }
            var data = root.EnumerateObject().ToDictionary(p => p.Name, p => JsonValue(p.Value));
            var result = new OSNotificationOpenedResult { notification = new OSNotification { payload = new OSNotificationPayload { additionalData = data } } };
            Act(() => ((OneSignalImplementation)OneSignal.Current).m_opened?.Invoke(result));
        }

        internal static void Record<T>(List<T> list, T item)
        {
            lock (list)
            {
                list.Add(item);
            }
        }

        /// <summary>A dialog of an activity that is gone has no window to show in (Android's BadTokenException).</summary>
        internal static void AddDialog(Dialog dialog)
        {
            if (dialog.m_context is Activity activity && !Stack.Contains(activity))
            {
                Console.Error.WriteLine("[stand-in] dialog not shown: its activity " + activity.GetType().Name + " is gone");
                return;
            }
            lock (s_dialogs) s_dialogs.Add(dialog);
        }

        internal static void RemoveDialog(Dialog dialog)
        {
            lock (s_dialogs) s_dialogs.Remove(dialog);
        }

        /// <summary>A destroyed activity's windows go with it (Android removes leaked windows).</summary>
        internal static void DropDialogs(Activity activity)
        {
            lock (s_dialogs) s_dialogs.RemoveAll(d => d.m_context == activity);
        }

        internal static void Register(Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (s_receivers) s_receivers.Add((context, receiver, filter));
        }

        internal static void Unregister(BroadcastReceiver receiver)
        {
            lock (s_receivers)
            {
                if (s_receivers.RemoveAll(r => r.Receiver == receiver) == 0)
                {
                    throw new Java.Lang.IllegalArgumentException("Receiver not registered: " + receiver.GetType().Name);
                }
            }
        }

        private static View Require(string idName)
        {
            return Find(idName) ?? throw new ArgumentException("No view '" + idName + "' on screen");
        }

        private static void Act(Action action)
        {
            RunOnUi(action);
            WaitIdle();
        }

        private static object JsonValue(JsonElement value)
        {
            switch (value.ValueKind)
            {
                case JsonValueKind.String: return value.GetString();
                case JsonValueKind.Number: return value.TryGetInt64(out long l) ? l : (object)value.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                case JsonValueKind.Null: return null;
                default: return value.GetRawText();
            }
        }

        private static bool PoolIdle()
        {
            ThreadPool.GetMaxThreads(out int maxWorkers, out _);
            ThreadPool.GetAvailableThreads(out int freeWorkers, out _);
            int mine = Thread.CurrentThread.IsThreadPoolThread ? 1 : 0;
            return ThreadPool.PendingWorkItemCount == 0 && maxWorkers - freeWorkers <= mine;
        }
    }
}

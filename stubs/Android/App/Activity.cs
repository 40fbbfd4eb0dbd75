// Stands in for Android.App.Activity: a screen with a content view, driven through its lifecycle by StandIn.ActivityManager.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using StandIn;

namespace Android.App
{
    public class Activity : ContextWrapper
    {
        internal View m_contentView;
        internal bool m_started;
        internal bool m_resumed;
        internal bool m_finishing;
        internal Activity m_caller;
        internal int m_requestCode = -1;
        internal Result m_resultCode = Result.Canceled;
        internal Intent m_resultData;

        public virtual Intent Intent { get; set; }

        public virtual ComponentName ComponentName
        {
            get { return new ComponentName(GetType()); }
        }

        public virtual LayoutInflater LayoutInflater
        {
            get { return LayoutInflater.From(this); }
        }

        public virtual View CurrentFocus
        {
            // In this stub CurrentFocus is always null, unlike Android, which returns the view
            // that has focus.
            get { return null; }
        }

        public virtual void SetContentView(int layoutResID)
        {
            m_contentView = LayoutInflater.From(this).Inflate(layoutResID, null);
        }

        public virtual void SetContentView(View view)
        {
            m_contentView = view;
        }

        public virtual View FindViewById(int id)
        {
            return m_contentView?.FindViewById<View>(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return m_contentView?.FindViewById<T>(id);
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual void StartActivityForResult(Intent intent, int requestCode)
        {
            ActivityManager.Start(this, intent, requestCode);
        }

        public void StartActivityForResult(Type activityType, int requestCode)
        {
            StartActivityForResult(new Intent(this, activityType), requestCode);
        }

        public void SetResult(Result resultCode)
        {
            SetResult(resultCode, null);
        }

        public void SetResult(Result resultCode, Intent data)
        {
            m_resultCode = resultCode;
            m_resultData = data;
        }

        /// <summary>Like Android, the activity goes once the current UI message is done.</summary>
        public virtual void Finish()
        {
            if (m_finishing)
            {
                return;
            }
            m_finishing = true;
            Device.Post(() => ActivityManager.Destroy(this));
        }

        public void RunOnUiThread(Action action)
        {
            if (Device.Loop?.IsUiThread == true)
            {
                action();
            }
            else
            {
                Device.Post(action);
            }
        }

        public virtual void OverridePendingTransition(int enterAnim, int exitAnim)
        {
        }

        internal void PerformCreate()
        {
            // This stub always creates with a null bundle, so saved state never reaches OnCreate.
            OnCreate(null);
        }

        internal void PerformStart()
        {
            m_started = true;
            OnStart();
        }

        internal void PerformResume()
        {
            m_resumed = true;
            OnResume();
        }

        internal void PerformPause()
        {
            m_resumed = false;
            OnPause();
        }

        internal void PerformStop()
        {
            m_started = false;
            OnStop();
        }

        internal void PerformDestroy()
        {
            OnDestroy();
        }

        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult(requestCode, resultCode, data);
        }
    }
}

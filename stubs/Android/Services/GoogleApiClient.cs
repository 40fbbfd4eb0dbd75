// Stands in for Android.Gms.Common.Apis.GoogleApiClient: Connect reports success on the UI thread; nothing goes online.
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;

namespace Android.Gms.Common.Apis
{
    public class GoogleApiClient : Java.Lang.Object
    {
        private readonly List<IConnectionCallbacks> m_callbacks = new List<IConnectionCallbacks>();

        private GoogleApiClient()
        {
        }

        public void Connect()
        {
            // Each registered callback gets OnConnected with a null hint, posted to the UI thread;
            // no connection fails here.
            foreach (var callback in m_callbacks)
            {
                StandIn.Device.Post(() => callback.OnConnected(null));
            }
        }

        public void Disconnect()
        {
        }

        public interface IConnectionCallbacks
        {
            void OnConnected(Bundle connectionHint);
            void OnConnectionSuspended(int cause);
        }

        public interface IOnConnectionFailedListener
        {
            void OnConnectionFailed(ConnectionResult result);
        }

        public class Builder : Java.Lang.Object
        {
            private readonly GoogleApiClient m_client = new GoogleApiClient();

            public Builder(Context context)
            {
            }

            public Builder AddApi(Api api)
            {
                return this;
            }

            public Builder AddApi(Api api, Api.IApiOptionsHasOptions options)
            {
                return this;
            }

            public Builder AddConnectionCallbacks(IConnectionCallbacks listener)
            {
                m_client.m_callbacks.Add(listener);
                return this;
            }

            public Builder AddOnConnectionFailedListener(IOnConnectionFailedListener listener)
            {
                return this;
            }

            public Builder AddScope(Scope scope)
            {
                return this;
            }

            /// <summary>
            /// Nothing is tied to the activity's lifecycle here, unlike the real auto-manage; only
            /// Connect reports success.
            /// </summary>
            public Builder EnableAutoManage(FragmentActivity fragmentActivity, IOnConnectionFailedListener unresolvedConnectionFailedListener)
            {
                return this;
            }

            public GoogleApiClient Build()
            {
                return m_client;
            }
        }
    }
}

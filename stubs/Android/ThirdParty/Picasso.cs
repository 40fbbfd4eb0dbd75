// Stand-in for Square.Picasso: fetches the image URL over HTTP and sets the bytes on the view on the UI thread.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Content;
using Android.Widget;

namespace Square.Picasso
{
    public class Picasso : Java.Lang.Object
    {
        static readonly Picasso s_instance = new Picasso();

        public static Picasso With(Context context)
        {
            return s_instance;
        }

        public RequestCreator Load(string path)
        {
            if (path != null && path.Trim().Length == 0)
            {
                throw new ArgumentException("Path must not be empty.");
            }
            return new RequestCreator(path);
        }
    }

    public class RequestCreator : Java.Lang.Object
    {
        static readonly HttpClient s_http = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
        readonly string m_url;
        int m_placeholder;

        internal RequestCreator(string url)
        {
            m_url = url;
        }

        public RequestCreator Placeholder(int placeholderResId)
        {
            m_placeholder = placeholderResId;
            return this;
        }

        /// <summary>
        /// Fit and CenterCrop change nothing here, so the bytes are set as fetched, whereas Picasso
        /// scales the image to the view's size and, with CenterCrop, crops it to fill.
        /// </summary>
        public RequestCreator Fit()
        {
            return this;
        }

        public RequestCreator CenterCrop()
        {
            return this;
        }

        /// <summary>
        /// Shows the placeholder, then the fetched bytes unless a later request took over the view.
        /// </summary>
        public void Into(ImageView target)
        {
            if (m_placeholder != 0)
            {
                target.SetImageResource(m_placeholder);
            }
            string url = m_url;
            target.ImageUrl = url;
            if (url == null)
            {
                return;
            }
            Task.Factory.StartNew(() =>
            {
                byte[] bytes = null;
                try
                {
                    bytes = s_http.GetByteArrayAsync(url).Result;
                }
                catch (Exception)
                {
                }
                StandIn.Device.Post(() =>
                {
                    if (bytes != null && target.ImageUrl == url)
                    {
                        target.SetImageBytes(bytes);
                    }
                });
            });
        }
    }
}

/*
 * Base for HTTP clients of one API controller: a subclass fixes base URL, version, Guid key and
 * controller, and every call targets base/version/key/controller/segment. Execute GETs and
 * deserializes JSON, Delete sends DELETE, and Post and PostAsync send a JSON string and
 * deserialize the reply. Execute, Delete and Post first call AndroidUtilities.PingToCheckInternet
 * and give up with default(T) or false when it returns false. Caught errors are written to the
 * console and also become default(T) or false, so callers must treat those as failure.
 */
using System;
using System.Net;
using Newtonsoft.Json;
using Android.Content;
using System.IO;
using dradato;

namespace PelveRen.Data
{
    public abstract class WebClientWrapperBase
    {
        #region Private Properties

        private readonly string m_baseUrl;
        private readonly Guid m_apiKey;
        private readonly string m_version;
        private string m_controller;
        private WebClient m_client;

        #endregion

        protected WebClientWrapperBase(string baseUrl, Guid apiKey, string version, string controller)
        {
            m_baseUrl = baseUrl.Trim('/');
            m_apiKey = apiKey;
            m_version = version;
            m_controller = controller;

            m_client = new WebClient();
        }

        /// <summary>
        /// Returns the one WebClient made in the constructor, shared by Execute and Delete.
        /// </summary>
        protected WebClient Client()
        {
            return m_client;
        }

        /// <summary>
        /// GETs the URL and deserializes the body into T. It returns default(T), which is null or
        /// 0, when offline or on a WebException, error status codes included. A body that cannot be
        /// read as T throws from JsonConvert instead.
        /// </summary>
        protected T Execute<T>(string urlSegment)
        {
            var internet = AndroidUtilities.PingToCheckInternet();

            if (!internet)
            {
                return default(T);
            }
            try
            {
                var target = string.Format("{0}/{1}/{2}/{3}/{4}", m_baseUrl, m_version, m_apiKey, m_controller, urlSegment.TrimStart('/'));
                var result = Client().DownloadString(target);
                return JsonConvert.DeserializeObject<T>(result);
            }
            catch (WebException webException)
            {
                System.Console.Write(webException.ToString());
                return default(T);
            }
        }

        /// <summary>
        /// Sends DELETE with an empty body; true means no WebException occurred, false means
        /// offline or a failed request.
        /// </summary>
        protected bool Delete(string urlSegment, string data)
        {
            var internet = AndroidUtilities.PingToCheckInternet();

            if (!internet)
            {
                return false;
            }
            try
            {
                var target = string.Format("{0}/{1}/{2}/{3}/{4}", m_baseUrl, m_version, m_apiKey, m_controller, urlSegment.TrimStart('/'));
                Client().UploadString(target, "DELETE", "");
                return true;
            }
            catch (WebException webException)
            {
                System.Console.Write(webException.ToString());
                return false;
            }
        }

        /// <summary>
        /// POSTs data as a UTF-8 JSON body and deserializes the reply into T. Writing the body
        /// catches any exception, so a null data string also gives default(T); reading the reply
        /// catches only WebException.
        /// </summary>
        protected T Post<T>(string urlSegment, string data)
        {
            var internet = AndroidUtilities.PingToCheckInternet();

            if (!internet)
            {
                return default(T);
            }
            var target = string.Join("/", m_baseUrl, m_version, m_apiKey, m_controller, urlSegment.TrimStart('/'));
            var req = System.Net.WebRequest.Create(target);
            req.Method = "POST";
            req.ContentType = "application/json";
            Stream reqStream = null;

            //populate the stream with data
            try
            {
                reqStream = req.GetRequestStream();
                var bytes = System.Text.Encoding.UTF8.GetBytes(data);
                reqStream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                System.Console.Write(ex.ToString());
                return default(T);
            }
            finally
            {
                // Closing the request stream completes the body before GetResponse is called.
                if (reqStream != null)
                    reqStream.Close();
            }

            StreamReader sr = null;
            try
            {
                //get the response
                req.Timeout = 20000;
                var resp = req.GetResponse();
                sr = new StreamReader(resp.GetResponseStream());
                var results = sr.ReadToEnd();
                // JSON that does not fit T throws from the cast or JsonConvert rather than giving
                // default(T).
                return (T)JsonConvert.DeserializeObject(results, typeof(T));
            }
            catch (WebException webException)
            {
                System.Console.Write(webException.ToString());
                return default(T);
            }
            finally
            {
                if (sr != null)
                    sr.Close();
            }
        }

        /// <summary>
        /// Async form of Post with the same URL, method and content type, but no connectivity check
        /// and no explicit timeout. An offline failure reaches the catch blocks instead and gives
        /// default(T).
        /// </summary>
        protected async System.Threading.Tasks.Task<T> PostAsync<T>(string urlSegment, string data)
        {
            WebRequest webRequest = System.Net.WebRequest.Create(string.Format("{0}/{1}/{2}/{3}/{4}", m_baseUrl, m_version, m_apiKey, m_controller, urlSegment.TrimStart('/')));
            webRequest.Method = "POST";
            webRequest.ContentType = "application/json";
            Stream reqStream = null;

            //populate the stream with data
            try
            {
                reqStream = await webRequest.GetRequestStreamAsync();
                var bytes = System.Text.Encoding.UTF8.GetBytes(data);
                await reqStream.WriteAsync(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                System.Console.Write(ex.ToString());
                return default(T);
            }
            finally
            {
                if (reqStream != null)
                    reqStream.Close();
            }

            StreamReader sr = null;
            try
            {
                var response = await webRequest.GetResponseAsync();
                sr = new StreamReader(response.GetResponseStream());
                var result = await sr.ReadToEndAsync();
                return (T)JsonConvert.DeserializeObject(result, typeof(T));
            }
            catch (WebException webException)
            {
                System.Console.Write(webException.ToString());
                return default(T);
            }
            finally
            {
                if (sr != null)
                    sr.Close();
            }
        }
    }
}

/*
 * Holds a process-wide table of named host and key settings that the static constructor fills
 * once, before the first access. GetValue reads the table by name, and UrlBuilder uses it to cache
 * its CDN hosts.
 */
using System;
using System.Collections.Generic;
using System.Linq;



namespace CalnoVex.UI
{
    public class SettingsController
    {
        static SettingsController()
        {
			Settings = new Dictionary<string, string>();
            Settings["PelveRen Services"] = "http://servicesapi.example/";
            Settings["ElasticServer"] = "http://203.0.113.10:9200";
            Settings["AMCDN"] = "http://cdn.example";
            Settings["Azure"] = "https://eu.cdn.example";
            Settings["APIServer"] = "http://appapi.example/api";
            Settings["APIKey"] = "<API_KEY>";
			Settings["MailServer"] = "mail.example";
			Settings["AdminAPIKey"] = "<ADMIN_API_KEY>";
        }

        public static Dictionary<string, string> Settings
        {
            get;
            set;
        }    

		/// <summary>
		/// Returns null for an unknown key instead of throwing, so callers can test the result for
		/// null rather than catching a KeyNotFoundException.
		/// </summary>
		public static string GetValue(string key)
		{
			if (Settings.Keys.Contains(key))
			{
				return Settings[key];
			}
			return null;
		}
    }
}

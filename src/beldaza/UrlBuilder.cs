/*
 * Builds image URLs for adverts, spare parts and trade-ins. Host names are read lazily from
 * SettingsController and cached in static fields on first use. Advert images go through
 * GetSizedAdvertImageUrl, which picks one of two URL shapes by comparing the image id with a fixed
 * cutoff and then appends a width query.
 */
using PelveRen.Api.Models.Enums;
using PelveRen.Api.Models.Response;
using System;
using System.Linq;
using System.Text;

namespace beldaza
{
    public abstract class UrlBuilder
    {
        private static string m_vehicleTypeUrl = "";
        private static string m_makeUrl = "/{Make}";
        private static string m_brandImageUrl = "{0}/{1}/{2}-logo.jpg?s=small";

        private static string m_modelUrl = "/{Make}-{Model}";

        private static string m_spareUrl = "/{Component}";

        private static string m_regionUrl = "/{Make}-{Model}/{Region}";

        private static string m_cdnHostName = null;
        /// <summary>
        /// Cached after the first non-null read. If the setting is absent, GetValue returns null
        /// and the lookup runs again on every access.
        /// </summary>
        public static string CDNHostName
        {
            get
            {
                if (m_cdnHostName == null)
                {
                    m_cdnHostName = CalnoVex.UI.SettingsController.GetValue("AMCDN");
                }
                return m_cdnHostName;
            }
        }

		private static string m_azureHostName = null;
        public static string AzureHostName
        {
            get
            {
                if (m_azureHostName == null)
                {
                    m_azureHostName = CalnoVex.UI.SettingsController.GetValue("Azure");
                }
                return m_azureHostName;
            }
        }

        public static int MobileMainImageSize = 400;
        public static int FeaturePhoneImageSize = 400;
        public static int DesktopMainImageSize = 800;
        public static int ThumbnailSize = 150;

        /// <summary>
        /// Image ids above this value use the AzureHostName form /images/{id}.main.jpg. Ids at or
        /// below it use the CDNHostName path built from category and classification.
        /// </summary>
        private static int lastAdvertImageId = 63474156;

        public static string GetDesktopMainImageUrl(AdvertResponse advert, int advertImageID)
        {
            return GetSizedAdvertImageUrl(advert, advertImageID, DesktopMainImageSize);
        }

        public static string GetMainImageUrl(AdvertResponse advert, int advertImageID)
        {
            return GetSizedAdvertImageUrl(advert, advertImageID, MobileMainImageSize);
        }

        public static string GetThumbImageUrl(AdvertResponse advert, int advertImageID)
        {
            return GetSizedAdvertImageUrl(advert, advertImageID, ThumbnailSize);
        }

        public static string GetSizedAdvertImageUrl(AdvertResponse advert, int advertImageID, int width)
        {
            String path = GetImageUrl(advert, advertImageID);

            // A width of 0 or less leaves the query off. A thumbnail, for example, ends in
            // "?width=150".
            if (width > 0)
                path += "?width=" + width;

            return path;
        }

        private static String GetImageUrl(AdvertResponse advert, int advertImageID)
        {

			var advertClassificationString = beldaza.AdvertClassificationController.GetAdvertClassification(advert);
			advertClassificationString = FormatUrlName(advertClassificationString);

            StringBuilder sb = new StringBuilder();
            // With image id 100, category "cars" and slug "x-y-2010", the else branch gives
            // CDNHostName + "/cars/x-y-2010-id-100-type-main.jpg". Category is appended as it
            // stands, without lower-casing.
            if (advertImageID > lastAdvertImageId)
            {
				sb.Append(AzureHostName);
				sb.Append("/images");
				sb.Append("/");
                sb.Append(advertImageID);
                sb.Append(".main.jpg");
            }
            else
            {
                sb.Append(CDNHostName);
                sb.Append("/");
                sb.Append(advert.Category);
                sb.Append("/");
                sb.Append(advertClassificationString);
                sb.Append("-id-");
                sb.Append(advertImageID);
                sb.Append("-type-main.jpg");
            }

            return sb.ToString();
        }

        public static string FormatUrlName(string part)
        {
            // Null becomes empty so that HyphenateString returns "" rather than null, and the
            // Contains call below cannot throw.
            if (part == null) part = "";
            var hyphenated = TextHelper.HyphenateString(part);
            while (hyphenated.Contains("--"))
                hyphenated = hyphenated.Replace("--", "-");

            return hyphenated;
        }

        public static String GetSpareAdvertUrl(SpareResponse advert, int advertImageID)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(CDNHostName);
            sb.Append("/spares/");
            sb.Append(FormatUrlName(advert.Make));
            sb.Append("-");
            sb.Append(FormatUrlName(advert.Model));
            sb.Append("-id-");
            sb.Append(advertImageID);
            sb.Append("-type-main.jpg");

            // The whole URL is lower-cased, host included. A null make and model yield
            // "/spares/--id-{id}-type-main.jpg".
            return sb.ToString().ToLower();
        }

        public static String GetTradeInUrl(int tradeInImageID)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(CDNHostName);
            sb.Append("/");
            sb.Append("trade-in-id-");
            sb.Append(tradeInImageID);
            sb.Append("-type-main.jpg");

            return sb.ToString().ToLower();
        }
    }
}

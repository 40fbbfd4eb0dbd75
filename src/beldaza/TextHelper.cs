/*
 * Static tables that the static constructor fills once: display labels for lower-case filter keys,
 * a list of filter keys in NofollowFields, and an inline style string for each pair of sidebar
 * name and integer, either a display:none attribute or empty. HyphenateString turns free text into
 * a lower-case, hyphen-separated token, and UrlBuilder.FormatUrlName uses it to build image paths.
 * UpdateObject is an unrelated plain data holder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace beldaza
{
    public class TextHelper
    {
        static TextHelper()
        {
            // Keys are lower case, and Dictionary compares them case-sensitively, so "Make" would
            // not match "make".
            FieldLabels = new Dictionary<string, string>();
            FieldLabels["make"] = "Make";
            FieldLabels["model"] = "Model";
            FieldLabels["pricerange"] = "Price";
            FieldLabels["mileagerange"] = "Max Mileage";
            FieldLabels["usagerange"] = "Max Usage";
            FieldLabels["year"] = "Year";
            FieldLabels["region"] = "Region";
            FieldLabels["modelvariant"] = "Variant";
            FieldLabels["color"] = "Colour";
            FieldLabels["mvgearshift"] = "Transmission";
            FieldLabels["mvshape"] = "Shape";
            FieldLabels["mvfuel"] = "Fuel Type";
            FieldLabels["mvdrivetrain"] = "Drivetrain";
            FieldLabels["spareportal"] = "Portal";
            FieldLabels["pricemaxrange"] = "Price To";
            FieldLabels["priceminrange"] = "Price From";
            FieldLabels["yearmaxrange"] = "Year To";
            FieldLabels["yearminrange"] = "Year From";
            FieldLabels["modelvariantgroup"] = "Model Group";

            NofollowFields = new List<string>();
            NofollowFields.Add("yearminrange");
            NofollowFields.Add("yearmaxrange");
            NofollowFields.Add("priceminrange");
            NofollowFields.Add("pricemaxrange");
            NofollowFields.Add("pricerange");
            NofollowFields.Add("mileagerange");
            NofollowFields.Add("mvfuel");
            NofollowFields.Add("mvgearshift");

            var hiddenStyle = "style=\"display:none\"";

            // Keys are Tuple objects, which compare by value, so a lookup needs a new Tuple with
            // the same name and number, and the indexer throws for a pair that is absent. At 480
            // all three names are hidden, at 1024 only leftsidebar is shown, and at 8000 all three
            // are shown.
            SidebarStates = new Dictionary<Tuple<string, int>, string>();

            SidebarStates.Add(new Tuple<string, int>("leftsidebar", 480), hiddenStyle);
            SidebarStates.Add(new Tuple<string, int>("offsidebar", 480), hiddenStyle);
            SidebarStates.Add(new Tuple<string, int>("leftoverbar", 480), hiddenStyle);

            SidebarStates.Add(new Tuple<string, int>("leftsidebar", 1024), "");
            SidebarStates.Add(new Tuple<string, int>("offsidebar", 1024), hiddenStyle);
            SidebarStates.Add(new Tuple<string, int>("leftoverbar", 1024), hiddenStyle);

            SidebarStates.Add(new Tuple<string, int>("leftsidebar", 8000), "");
            SidebarStates.Add(new Tuple<string, int>("leftoverbar", 8000), "");
            SidebarStates.Add(new Tuple<string, int>("offsidebar", 8000), "");
        }

        public static Dictionary<string, string> FieldLabels
        {
            get;
            set;
        }

        public static List<string> NofollowFields
        {
            get;
            set;
        }

        public static Dictionary<Tuple<string, int>, string> SidebarStates
        {
            get;
            set;
        }

        public static string HyphenateString(string str)
        {

            // Null or empty input comes back unchanged. Char.IsLetterOrDigit follows Unicode, so
            // accented letters are kept. For example, " Red Car (2010) " trims to "Red Car
            // (2010)", becomes "Red-Car--2010-", then collapses and trims to "red-car-2010".
            if (string.IsNullOrEmpty(str)) return str;
            //remove spaces from start or end
            str = str.Trim();
            //build a new string
            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < str.Length; i++)
            {
                //if the char is not alphanumeric, replace it with a dash (-)
                if (!Char.IsLetterOrDigit(str[i]))
                {
                    builder.Append("-");
                }
                else
                {
                    //just append the current char
                    builder.Append(str[i]);
                }
            }
            //a regular expressiont to find multiple dashes and replace them with only one dash, trim and return the result in lower case
            return Regex.Replace(builder.ToString(), @"(-)\1+", "-").Trim('-').ToLower();
        }
    }

    /// <summary>
    /// Plain data holder with four settable properties and no behaviour.
    /// </summary>
    public class UpdateObject
    {
        public bool shouldUpdate
        {
            get;
            set;
        }

        public bool forceUpdate
        {
            get;
            set;
        }

        public string toVersionName
        {
            get;
            set;
        }

        public int toBuildNumber
        {
            get;
            set;
        }
    }
}

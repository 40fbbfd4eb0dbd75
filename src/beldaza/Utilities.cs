/*
 * Formatting helpers for display: numbers and prices grouped in threes with spaces, relative "time
 * ago" strings, and upper-casing a first character.
 */
using System;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace beldaza
{
    public class Utilities
    {
        public static String formatQuantity(int data)
        {
            return formatQuantity(data + "");
        }

        public static String formatQuantity(string data)
        {
            // Splitting on an empty pattern gives one element per character plus an empty string
            // at each end. Walking right to left, a space goes before every element whose counter
            // is a nonzero multiple of 3; the trailing empty element takes counter 0. "1234567"
            // becomes "1 234 567".
            string[] characters = Regex.Split(data, string.Empty);
            string values = "";
            int counter = 0;

            for(int i = characters.Length - 1; i >= 0; i--)
            {
                if(counter != 0 && counter % 3 == 0)
                {
                    values = " " + characters[i] + values;
                }
                else
                {
                    values = characters[i] + values;
                }
                counter++;
            }

            // Trim removes the space that lands before the leading empty element when the digit
            // count is a multiple of 3, so "123" ends as "123".
            return values.Trim();
        }

        public static string elapsedTime(DateTime date)
        {
            try
            {
                // The input is shifted forward two hours before it is compared with local
                // DateTime.Now.
                date = date.AddHours(2);
                long diff = (long)(DateTime.Now - date).TotalMilliseconds;
                long dMinutes = diff / 60000;
                // Anything up to 2 minutes, including dates in the future, reads "1 minute ago".
                // Then come minutes below 60, whole hours below 24, "Yesterday" for one day, days
                // below 7, weeks below 30 days and 30-day months. For example, 90 minutes gives "1
                // hour ago" and 45 days gives "1 month ago".
                if(dMinutes <= 2)
                {
                    return "1 minute ago";
                }
                else if(dMinutes < 60)
                {
                    return dMinutes + " minutes ago";
                }
                else
                {
                    long dHours = diff / 3600000;

                    if (dHours == 1)
                    {
                        return dHours + " hour ago";
                    }
                    else if (dHours < 24)
                    {
                        return dHours + " hours ago";
                    }
                    else
                    {
                        long dDays = diff / 86400000;

                        if (dDays == 1)
                        {
                            return "Yesterday";
                        }
                        else if (dDays < 7)
                        {
                            return dDays + " days ago";
                        }
                        else if (dDays < 30)
                        {
                            // Integer division puts 7 to 13 days at "1 week ago" and 14 to 29 days
                            // at 2 to 4 weeks.
                            long dWeeks = dDays / 7;

                            if (dWeeks == 1)
                            {
                                return "1 week ago";
                            }

                            return dWeeks + " weeks ago";
                        }
                        else
                        {
                            long dMonths = dDays / 30;

                            if (dMonths == 1)
                            {
                                return "1 month ago";
                            }

                            return dMonths + " months ago";
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // The likely failure is AddHours overflowing near DateTime.MaxValue, which returns
                // an empty string instead of throwing.
                System.Console.WriteLine(e.StackTrace);
                return "";
            }
        }

        public static string LeadElapsedTime(DateTime createdDate)
        {
            string elapsedTimeString = "";
            long diff = (long)(DateTime.Now - createdDate).TotalMilliseconds;
            decimal diffDays = (decimal)diff / 86400000;
            // With no hour shift, this covers at most one day. Minutes at or below 0 read "1
            // minute ago", and exactly 86,400,000 ms gives dHours 24, which falls through to
            // "Yesterday".
            if (diffDays <= 1){
                long dMinutes = diff / 60000;
                long dHours = diff / 3600000;
                if (dMinutes <= 0) {
                    elapsedTimeString = "1 minute ago";
                } else if (dMinutes < 60) {
                    elapsedTimeString = dMinutes + " minutes ago";
                } else if (dHours == 1) {
                    elapsedTimeString = dHours + " hour ago";
                } else if (dHours < 24) {
                    elapsedTimeString = dHours + " hours ago";
                }else if(diffDays == 1){
                    elapsedTimeString = "Yesterday";
                }
            } else {
                // Older dates are shown as dates with month names from the current culture, for
                // example "5 Mar", with the year added only when it differs from the current year.
                var diffYears = DateTime.Now.Year - createdDate.Year;
                if (diffYears == 0) {
                    elapsedTimeString = createdDate.Date.ToString("d MMM");
                } else {
                    elapsedTimeString = createdDate.Date.ToString("d MMM yyyy");
                }
            }
            return elapsedTimeString;
        }

        public static string formatPrice(decimal decimalPrice, string priceOption = null)
        {
            // Convert.ToInt32 rounds half to even and throws OverflowException outside the int
            // range. For example, 1234567.5 becomes 1234568, which formats as "R 1 234 568". Zero
            // or negative prices show priceOption, or "Please Contact" when priceOption is empty.
            var price = Convert.ToInt32(decimalPrice);
            string strPrice;
            if (price > 0)
            {
                strPrice = "R " + formatQuantity(price);
            }
            else if (!String.IsNullOrEmpty(priceOption))
            {
                strPrice = priceOption;
            }
            else
            {
                strPrice = "Please Contact";
            }
            return strPrice;
        }

        public static string FirstCharToUpper(string data)
        {
            if (String.IsNullOrEmpty(data))
                return data;

            return Char.ToUpper(data[0]) + data.Substring(1);
        }
    }
}

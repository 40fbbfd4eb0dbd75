/*
 * Fills an IAdvert view from either a vehicle advert or a spare-part listing, and builds image URL
 * lists for each. Both populateAdvertScreen overloads share the same steps for price, dealer row,
 * location, age, description and contact buttons. The vehicle overload also sets spec rows, checks
 * for an earlier lead and prefers SudoNum as the contact number. For spare listings,
 * HideViewsToDisplaySpareResult turns off the vehicle-only rows and buttons, which the spare
 * overload never sets. CheckCellNumber decides whether messaging stays available, and ReportScam
 * passes a report to the data layer.
 */
using Android.Content;
using PelveRen.Api.Models.Request;
using PelveRen.Api.Models.Response;
using PelveRen.Data;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace beldaza.presenters
{
    public class AdvertPresenter
    {
        /// <summary>
        /// The view this presenter writes to. The only values read back from it are MakeDetails,
        /// ModelDetails and Year, when the contact message is built.
        /// </summary>
        public Interfaces.IAdvert m_advert;
        public AdvertPresenter(Interfaces.IAdvert advert) 
        {
            m_advert = advert;
        }

        public string GetMainThumbnailImage(AdvertResponse advert)
        {
            // Only the advert's main image id picks the thumbnail; ImageIds is not consulted here.
            return UrlBuilder.GetThumbImageUrl(advert, advert.AdvertImageId);
        }

        public List<string> GetImages(AdvertResponse advert)
        {
            List<string> images = new List<string>();

            // One URL per id, in the response's order; an empty ImageIds gives an empty list.
            foreach ( int id in advert.ImageIds)
            {
                string imageUrl = UrlBuilder.GetMainImageUrl(advert, id);
                images.Add(imageUrl);
            }
            return images;
        }

        public List<string> GetImages(SpareResponse spare)
        {
            List<string> images = new List<string>();

            foreach (int id in spare.ImageIds)
            {
                // Spare images go through the spare-specific URL builder, so the two GetImages
                // overloads produce different URL forms.
                string imageUrl = UrlBuilder.GetSpareAdvertUrl(spare, id);
                images.Add(imageUrl);
            }
            return images;
        }

        public void populateAdvertScreen(SpareResponse spare)
        {
            m_advert.MakeDetails = spare.Make;
            m_advert.ModelDetails = spare.Model;
            int price = Convert.ToInt32(spare.Price);
            // A positive price is shown formatted with an "R " prefix. Zero or negative falls back
            // to the PriceOption text, then to a fixed "Please Contact". Example: Price 0 with
            // PriceOption "POA" shows "POA".
            if (price > 0)
            {
                m_advert.PriceDetails = "R " + Utilities.formatQuantity(price);
            }
            else if (!string.IsNullOrEmpty(spare.PriceOption))
            {
                m_advert.PriceDetails = spare.PriceOption;
            }
            else
            {
                m_advert.PriceDetails = "Please Contact";
            }

            // The row is hidden when there is no seller, but Dealer is still assigned below either
            // way.
            if (string.IsNullOrEmpty(spare.Seller))
            {
                m_advert.DealerRowVisible = false;
            }
            else
            {
                m_advert.DealerRowVisible = true;
            }
            m_advert.Dealer = spare.Seller;
            string location = "";
            // Each level is added only if the one above it is present. Example: Region "North",
            // City empty, Suburb "Hill" gives just "North"; an empty Region gives an empty
            // location.
            if (!string.IsNullOrEmpty(spare.Region))
            {
                location = spare.Region;
                if (!string.IsNullOrEmpty(spare.City))
                {
                    location += "\n" + spare.City;
                    if (!string.IsNullOrEmpty(spare.Suburb))
                    {
                        location += "\n" + spare.Suburb;
                    }
                }
            }
            m_advert.Location = location;
            string age = "";
            try
            {
                // A ParseException is swallowed, so an unparseable date leaves Age as an empty
                // string instead of failing the whole screen.
                age = Utilities.elapsedTime(spare.ModifiedDate);
            }
            catch (Java.Text.ParseException)
            {
            }
            m_advert.Age = age;
            m_advert.InstallmentRowVisible = false;
            string description = spare.Description;
            // An empty description is replaced by "Make Model" so the field is never blank.
            if (string.IsNullOrEmpty(description))
            {
                description = spare.Make + " " + spare.Model;
            }
            m_advert.Description = description;
            // No cell hides the message button, and no cell and no tel hides the call button too.
            // A cell that fails CheckCellNumber hides only the message button. These lines only
            // ever hide buttons; showing them is left to the view's initial state.
            if (string.IsNullOrEmpty(spare.Cell))
            {
                m_advert.MessageFabVisible = false;
                if (string.IsNullOrEmpty(spare.Tel))
                {
                    m_advert.CallFabVisible = false;
                }
            }
            else
            {
                if (!CheckCellNumber(spare.Cell))
                {
                    m_advert.MessageFabVisible = false;
                }
            }

            // This reads the values already written to the view, so it must stay after those
            // assignments.
            m_advert.ContactMessage = "Hi, I am interested in the " + m_advert.MakeDetails + " " + m_advert.ModelDetails + " " + m_advert.Year;
            // Cell is preferred over Tel. If both are empty, ContactNumber is left unchanged.
            if (!String.IsNullOrEmpty(spare.Cell))
            {
                m_advert.ContactNumber = spare.Cell;
            }
            else if (!string.IsNullOrEmpty(spare.Tel))
            {
                m_advert.ContactNumber = spare.Tel;
            }
        }

        public void populateAdvertScreen(AdvertResponse advert)
        {
            m_advert.MakeDetails = advert.Make;
            // The variant is preferred; without one, the response's own ModelDetails follows the
            // model name. Example: Model "X5", ModelVariant "M Sport" gives "X5 M Sport".
            if (!string.IsNullOrEmpty(advert.ModelVariant))
            {
                m_advert.ModelDetails = advert.Model + " " + advert.ModelVariant;
            }
            else
            {
                m_advert.ModelDetails = advert.Model + " " + advert.ModelDetails;
            }

            int price = Convert.ToInt32(advert.Price);
            if (price > 0)
            {
                m_advert.PriceDetails = "R " + Utilities.formatQuantity(price);
            }
            else if (!string.IsNullOrEmpty(advert.PriceOption))
            {
                m_advert.PriceDetails = advert.PriceOption;
            }
            else
            {
                m_advert.PriceDetails = "Please Contact";
            }

            // Mileage is assigned only when the formatted value is non-empty. Otherwise the view
            // keeps its previous value.
            if (!string.IsNullOrEmpty(Utilities.formatQuantity(advert.Mileage)))
            {
                m_advert.Mileage = Utilities.formatQuantity(advert.Mileage) + "km";
            }

            // Each spec row below follows the same rule: the row is hidden when the field is
            // empty, and the value is assigned regardless.
            if (string.IsNullOrEmpty(advert.Year))
            {
                m_advert.YearRowVisible = false;
            }
            else
            {
                m_advert.YearRowVisible = true;
            }
            m_advert.Year = advert.Year;
            if (string.IsNullOrEmpty(advert.Color))
            {
                m_advert.ColourRowVisible = false;
            }
            else
            {
                m_advert.ColourRowVisible = true;
            }
            m_advert.Colour = advert.Color;

            if (string.IsNullOrEmpty(advert.MvGearshift))
            {
                m_advert.MvGearshiftRowVisible = false;
            }
            else
            {
                m_advert.MvGearshiftRowVisible = true;
            }
            m_advert.MvGearshift = advert.MvGearshift;

            if (string.IsNullOrEmpty(advert.MvFuel))
            {
                m_advert.MvFuelRowVisible = false;
            }
            else
            {
                m_advert.MvFuelRowVisible = true;
            }
            m_advert.MvFuel = advert.MvFuel;

            if (string.IsNullOrEmpty(advert.MvDrivetrain))
            {
                m_advert.MvDrivetrainRowVisible = false;
            }
            else
            {
                m_advert.MvDrivetrainRowVisible = true;
            }
            m_advert.MvDrivetrain = advert.MvDrivetrain;

            if (string.IsNullOrEmpty(advert.MvShape))
            {
                m_advert.MvShapeRowVisible = false;
            }
            else
            {
                m_advert.MvShapeRowVisible = true;
            }
            m_advert.MvShape = advert.MvShape;

            if (string.IsNullOrEmpty(advert.DisplayName))
            {
                m_advert.DealerRowVisible = false;
            }
            else
            {
                m_advert.DealerRowVisible = true;
            }

            m_advert.Dealer = advert.DisplayName;
            string location = "";
            if (!string.IsNullOrEmpty(advert.Region))
            {
                location = advert.Region;
                if (!string.IsNullOrEmpty(advert.City))
                {
                    location += "\n" + advert.City;
                    if (!string.IsNullOrEmpty(advert.Suburb))
                    {
                        location += "\n" + advert.Suburb;
                    }
                }
            }
            m_advert.Location = location;
            string age = "";
            try
            {
                age = Utilities.elapsedTime(advert.ModifiedDate);
            }
            catch (Java.Text.ParseException)
            {
            }
            m_advert.Age = age;
            m_advert.InstallmentRowVisible = false;
            string description = advert.OnlineDescription;
            if (string.IsNullOrEmpty(description))
            {
                description = advert.Make + " " + advert.Model + " " + advert.ModelDetails + " For Sale";
            }
            m_advert.Description = description;

            // A lead already recorded locally for this AdvertId disables the mail button, so the
            // same advert is not sent a second lead.
            var controller = new DataAccess.Controllers.SubmittedLeadController();
            if(controller.HasLeadBeenSubmitted(advert.AdvertId))
            {
                m_advert.MailFabEnabled = false;
            }
            else
            {
                m_advert.MailFabEnabled = true;
            }

            if (string.IsNullOrEmpty(advert.Cell))
            {
                m_advert.MessageFabVisible = false;
                if (string.IsNullOrEmpty(advert.Tel))
                {
                    m_advert.CallFabVisible = false;
                }
            }
            else
            {
                if (!CheckCellNumber(advert.Cell))
                {
                    m_advert.MessageFabVisible = false;
                }
            }
            // Unlike the spare version, the message ends with the AdvertId.
            m_advert.ContactMessage = "Hi, I am interested in the " + m_advert.MakeDetails + " " + m_advert.ModelDetails + " " + m_advert.Year
                + " Ad ID " + advert.AdvertId;
            // The priority is SudoNum (only when enabled and non-empty), then Cell, then Tel. If
            // none apply, ContactNumber is left unchanged.
            if (advert.SudoNumEnabled && (!string.IsNullOrEmpty(advert.SudoNum)))
            {
                m_advert.ContactNumber = advert.SudoNum;
            }
            else if (!String.IsNullOrEmpty(advert.Cell))
            {
                m_advert.ContactNumber = advert.Cell;
            }
            else if (!string.IsNullOrEmpty(advert.Tel))
            {
                m_advert.ContactNumber = advert.Tel;
            }
        }

        /// <summary>
        /// Hides every vehicle-only row and button. The spare overload of populateAdvertScreen sets
        /// none of these, so calling this before or after it has the same result.
        /// </summary>
        public void HideViewsToDisplaySpareResult()
        {
            m_advert.MailFabVisible = false;
            m_advert.ReportScamButtonVisible = false;
            m_advert.ShareButtonVisible = false;
            m_advert.MileageRowVisible = false;
            m_advert.YearRowVisible = false;
            m_advert.ColourRowVisible = false;
            m_advert.MvGearshiftRowVisible = false;
            m_advert.MvFuelRowVisible = false;
            m_advert.MvDrivetrainRowVisible = false;
            m_advert.MvShapeRowVisible = false;
        }

        public bool CheckCellNumber(string number)
        {
            // The pattern is anchored only at the start, so any number beginning 06, 07 or 08
            // passes whatever its length. "0821234567" matches; "0211234567" and "+27821234567" do
            // not. Callers pass only non-empty numbers.
            Regex regex = new Regex("^(06|07|08)");
            return regex.IsMatch(number);
        }

        /// <summary>
        /// The id comes from the response, not the view.
        /// Returns the controller's success flag.
        /// </summary>
        public bool ReportScam(AdvertResponse advert, string message)
        {
            AdvertController advertController = new global::PelveRen.Data.AdvertController();
            var request = new AdvertReportRequest();
            request.AdvertID = advert.AdvertId;
            request.Message = message;
            return advertController.ReportAdvert(request);
        }
    }
}

/*
 * Alert subscription as returned: Guid identifier, alert ID and search criteria by ID and name.
 * The criteria cover category, make, model, area, years, prices, mileage, variant, body, fuel,
 * transmission, engine, drivetrain and color, along with frequency, device data, portal and
 * application.
 */
using System;

namespace PelveRen.Api.Models.Response
{
    public class SubscriptionResponse
    {
        public Guid Identifier { get; set; }

        public Int32 EmailAlertID { get; set; }

        /// <summary>
        /// CategoryID through Destination are public fields, not properties; JsonConvert handles
        /// both by default, but code that reflects only over properties will not see them.
        /// </summary>
        public Int32 CategoryID;

        public Int32 MakeID;

        public Int32 ModelID;

        public Int32 CountryID;

        public Int32 ProvinceID;

        public Int32 CityID;

        public String Email;

        /// <summary>
        /// Year, price and mileage bounds are ints that read 0 when not set.
        /// </summary>
        public Int32 YearFrom { get; set; }

        public Int32 YearTo { get; set; }

        public Int32 PriceFrom { get; set; }

        public Int32 PriceTo { get; set; }

        /// <summary>
        /// StartDate and EndDate are non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime StartDate;

        public DateTime EndDate;

        public Int32 FuelTypeID;

        public Int32 BodyTypeID;

        public Int32 TransmissionID;

        public Int32 EngineTypeID;

        public Int32 DriveTrainID;

        public String FuelType;

        public String BodyType;

        public String Transmission;

        public String EngineType;

        public String DriveTrain;

        public String ModelVariantGroup;

        public Int32 ModelVariantID;

        public Int32 FrequencyID;

        public Int32 ColorID;

        public String DeviceID;

        public Int32 DeviceTypeID;

        public Int32 Destination;

        public String Keywords { get; set; }

        public String Make { get; set; }

        public String Model { get; set; }

        public String Region { get; set; }

        public String Portal { get; set; }

        public Int32 PortalID { get; set; }

        public String Category { get; set; }

        public Int32 ApplicationID { get; set; }

        public String Application { get; set; }

        public String Color { get; set; }

        public Int32 MinMileage { get; set; }

        public Int32 MaxMileage { get; set; }
    }
}

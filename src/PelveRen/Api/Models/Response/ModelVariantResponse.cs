/*
 * One model variant as strings and IDs: make, brand, range, model, shape, fuel, gearshift, doors,
 * drivetrain, engine detail and picture, plus make, model, variant and category IDs.
 */
using System;

namespace PelveRen.Api.Models.Response
{
    public class ModelVariantResponse
    {
        public string Make { get; set; }

        public string Picture { get; set; }

        public string Shape { get; set; }

        public string Fuel { get; set; }

        public string Gearshift { get; set; }

        /// <summary>
        /// Doors, like IntroDate below, is a string, so it holds text rather than a parsed number
        /// or date.
        /// </summary>
        public string Doors { get; set; }

        public string MmCode { get; set; }

        public string MmVariant { get; set; }

        public string Drivetrain { get; set; }

        public string EngineDetail { get; set; }

        public int MakeId { get; set; }

        public int ModelVariantId { get; set; }

        public int ModelId { get; set; }

        public string Brand { get; set; }

        public string Range { get; set; }

        public string Model { get; set; }

        public string IntroDate { get; set; }

        public int CategoryId { get; set; }

        /// <summary>
        /// GeneralRank and DateRank are long values; this class only carries them and computes
        /// neither.
        /// </summary>
        public long GeneralRank { get; set; }

        public long DateRank { get; set; }
    }
}

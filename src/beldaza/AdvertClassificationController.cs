/*
 * Builds one space-separated descriptive string for an advert, drawing on different fields
 * depending on its portal id.
 */
using PelveRen.Api.Models.DTO;
using PelveRen.Api.Models.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace beldaza
{
	public static class AdvertClassificationController
	{
		public static string GetAdvertClassification(global::PelveRen.Api.Models.Response.IAdvertClassification advert)
		{
			List<string> parts;
			// Portal ids below 3 use make, model, variant and year, falling back to ModelDetails
			// when the variant is blank. Every other id also adds category and application.
			if(advert.PortalId < 3)
			{
				parts = new List<string>
				{
					advert.Make,
					advert.Model,
					String.IsNullOrWhiteSpace(advert.ModelVariant) ? advert.ModelDetails : advert.ModelVariant,
					advert.Year
				};
			}
			else
			{
				parts = new List<string>
				{
					advert.Category,
					advert.Make,
					advert.Model,
					advert.Application,
					advert.ModelDetails,
					advert.Year
				};
			}
			// Null or blank parts are dropped before joining, so make "X", model null and year
			// "2010" give "X 2010".
			return String.Join(" ", parts.Where(part => !String.IsNullOrWhiteSpace(part)).ToArray());
		}
	}
}

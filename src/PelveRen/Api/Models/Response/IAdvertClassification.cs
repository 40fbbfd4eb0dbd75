/*
 * Declares an advert's classification: make, model, variant, details, year, category and
 * application, tied to portal and advert ids.
 */
namespace PelveRen.Api.Models.Response
{
    public interface IAdvertClassification
    { 
        int PortalId { get; set; }

        string Make { get; set; }

        string Model { get; set; }

        string ModelVariant { get; set; }

        string ModelDetails { get; set; }

        string Year { get; set; }

        string Category { get; set; }

        string Application { get; set; }

        int AdvertId { get; set; }
    }
}

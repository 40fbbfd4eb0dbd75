/*
 * One row in a user's lead list. It holds advert classification strings, portal, advert and lead
 * IDs, the contact's email, number and name, the creation date, a lead type and removal marker,
 * and display strings. It implements IAdvertClassification, so that interface's members must stay
 * here with matching types.
 */
using System;

namespace PelveRen.Api.Models.Response
{
    public class UserLead : IAdvertClassification
    {
        public string Year { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }

        public string ModelDetails { get; set; }

        public string ModelVariant { get; set; }

        public string Category { get; set; }

        public string Application { get; set; }

        public int PortalId { get; set; }

        public int AdvertId { get; set; }

        public int LeadID { get; set; }

        public string Email { get; set; }

        public string ContactNumber { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Contacted is nullable, so null stays distinct from 0; IsRemoved is an int rather than a
        /// bool.
        /// </summary>
        public int? Contacted { get; set; }

        public DateTime CreateDate { get; set; }

        public int LeadType { get; set; }

        public int IsRemoved { get; set; }

        /// <summary>
        /// RowNumber is a nullable long, so it can be absent.
        /// </summary>
        public long? RowNumber { get; set; }

        public string Classification { get; set; }

        public string DateString { get; set; }

        public string AnsweredState { get; set; }

        public string TypeName { get; set; }
    }
}

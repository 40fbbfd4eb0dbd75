/*
 * Wraps a single DateTime in the property date, with no other members.
 */
using System;

namespace beldaza.DataAccess
{
    public class LastUpdated
    {
        public DateTime date { get; set; }
    }
}

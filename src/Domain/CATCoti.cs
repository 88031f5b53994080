/*
 * Guid-keyed entity that the table-name test saves and finds by key.
 */
using System;

namespace Domain
{
    public class CATCoti
    {
        public Guid Id { get; set; }
    }
}

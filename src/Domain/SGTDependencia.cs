/*
 * Guid-keyed entity saved and found again in the table-name test.
 */
using System;

namespace Domain
{
    public class SGTDependencia
    {
        public Guid Id { get; set; }
    }
}

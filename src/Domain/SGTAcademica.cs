/*
 * Guid-keyed entity saved and found in the composite-key test.
 */
using System;

namespace Domain
{
    public class SGTAcademica
    {
        public Guid Id { get; set; }
    }
}

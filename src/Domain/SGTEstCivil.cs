/*
 * Entity holding a Guid Id, saved and found in the composite-key test.
 */
using System;

namespace Domain
{
    public class SGTEstCivil
    {
        public Guid Id { get; set; }
    }
}

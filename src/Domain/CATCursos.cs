/*
 * Guid-keyed entity, the first row saved in the course test.
 */
using System;

namespace Domain
{
    public class CATCursos
    {
        public Guid Id { get; set; }
    }
}

/*
 * Guid-keyed entity; the course test saves it and finds it.
 */
using System;

namespace Domain
{
    public class CATAreasFormacion
    {
        public Guid Id { get; set; }
    }
}

/*
 * Persona id, edition and creation time; repeating all three fails on save.
 */
using System;

namespace Domain
{
    public class CATEstudianteProceso
    {
        public string SGPersonaId { get; set; }
        public Guid CATEdicionesId { get; set; }
        public DateTime CreatedAt { get; set; }
    }
}

using System;

namespace Domain
{
    /// <summary>
    /// Only an Id. CoursesAndPreInscription saves one and finds it by key.
    /// </summary>
    public class CCTExoneracionesTransXCursos
    {
        public Guid Id { get; set; }
    }
}

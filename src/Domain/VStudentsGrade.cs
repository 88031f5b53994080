/*
 * A DPI's row per course; a DPI may repeat a course only once.
 */
using System;

namespace Domain
{
    public class VStudentsGrade
    {
        public string Dpi { get; set; }
        public Guid CourseId { get; set; }
    }
}

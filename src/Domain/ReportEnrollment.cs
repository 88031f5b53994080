/*
 * Carries only a DPI; the report test reads these after running a SQL script.
 */
namespace Domain
{
    public class ReportEnrollment
    {
        public string DPI { get; set; }
    }
}

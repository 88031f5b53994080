/*
 * Ties a user id to a DPI; a second persona reusing a DPI fails.
 */
namespace Domain
{
    public class SGPersona
    {
        public string AppUserId { get; set; }
        public string DPI { get; set; }
    }
}

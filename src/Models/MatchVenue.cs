/*
 * Entity holding a venue name keyed by Id.
 */
namespace MvcApplication4.Models
{
    public partial class MatchVenue
    {
        public int Id { get; set; }
        public string Venue { get; set; }
    }
}

/*
 * All-purpose view model passed to the pages. Each repository fills only the parts that its page
 * needs, and the rest stay null or zero.
 */
namespace MvcApplication4.Models
{
    using System.Collections.Generic;
    using System.Web;

    public class mama
    {
        public User user { get; set; }
        public Admin admin { get; set; }
        public Team team { get; set; }
        public List<User> UserListForAdmin { get; set; }
        public List<photo> photoList { get; set; }
        public List<video> videoList { get; set; }
        /// <summary>
        /// All four repositories set this. The mamaCommu, mamaPhoto and mamaRanki sections point at
        /// this same Newss instance.
        /// </summary>
        public Newss mamaNews { get; set; }
        public photoClass mamaPhoto { get; set; }
        public photo Photo { get; set; }
        public video Video { get; set; }
        public videoClass mamaVideo { get; set; }
        public ProAdmin mamaPro { get; set; }
        public ranki mamaRanki { get; set; }
        public Teamresult mamaTresult { get; set; }
        public TeamVenue mamaTvenue { get; set; }
        public MainN Mnew { get; set; }
        public TransferN Tnew { get; set; }
        public re Result { get; set; }

        public commu mamaCommu { get; set; }
        public int gend { get; set; }
        public int active { get; set; }

    }
}

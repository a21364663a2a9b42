using System.Web;

namespace MvcApplication4.Models
{
    /// <summary>
    /// A wrapper around the news object for the video view.
    /// </summary>
    public class videoClass
    {
        public Newss onjN{get;set;}//two news list (object containing main and transfer union)
    }
}

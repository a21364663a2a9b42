/*
 * Ranking page section that carries only the shared Newss.
 */
namespace MvcApplication4.Models
{
    using System.Web;

    public class ranki
    {
        public Newss onjN { get; set; }
    }
}

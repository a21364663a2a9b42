/*
 * Photo page section that carries only the shared Newss.
 */
namespace MvcApplication4.Models
{
    using System.Web;

    public class photoClass
    {

        public Newss onjN { get; set; }
    }
}

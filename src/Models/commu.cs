/*
 * Community page section that carries only the shared Newss.
 */
namespace MvcApplication4.Models
{
    using System.Web.Mvc;
    public class commu
    {
        public Newss onjN { get; set; }
    }
}

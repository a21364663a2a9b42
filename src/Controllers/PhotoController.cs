/*
 * Renders the public photo page from the model built by the photo repository. No session is
 * required to view it.
 */
using MvcApplication4.Models;
using System.Web;
using System.Web.Mvc;

namespace MvcApplication4.Controllers
{
    public class PhotoController : Controller
    {
        private IPhotoRepository repository;
        public PhotoController(IPhotoRepository repo)
        {
            repository = repo;

        }
        public ActionResult Photo()
        {
            return View(repository.start());
        }
    }
}

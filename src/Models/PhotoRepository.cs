namespace MvcApplication4.Models
{
    using System;
    using System.Linq;
    using System.Data;
    using System.Data.SqlClient;
    public class PhotoRepository : IPhotoRepository
    {
        public mama start()
        {
            using (var entity = new Database1Entities6())
            {
            var n = entity.MainNs.Select(x => x).ToList();

            var t = entity.TransferNs.Select(x => x).ToList();
            Newss abc = new Newss { mNew = n, tNew = t };
            abc.resultBatch = entity.res.Select(x => x).ToList().Count;
            abc.scheduleBatch = (entity.Teams.Select(x => x).ToList().Count) / 2;

            photoClass cm = new photoClass();

            cm.onjN = abc;

            mama obj = new mama { mamaPhoto = cm, mamaNews = abc };
            obj.photoList = entity.photos.Select(x => x).ToList();
            return obj;
            }
        }
    }
}

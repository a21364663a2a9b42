namespace MvcApplication4.Models
{
    using System;
    using System.Linq;
    using System.Data;
    using System.Data.SqlClient;
    public class RankingRepository : IRankingRepository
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


            ranki obj = new ranki();

            obj.onjN = abc;
            mama rrr =new mama ();
            rrr.photoList = entity.photos.Select(x => x).ToList();

            rrr.mamaRanki = obj;
            rrr.mamaNews = abc;
            return rrr;
            }
        }
    }
}

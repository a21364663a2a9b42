/*
 * Builds the ranking page model. It loads the news, counts the results and halves the team count
 * into a Newss, then wraps that Newss in a ranki section and in a mama that also carries every
 * photo row.
 */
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
            Newss newss = new Newss { mNew = n, tNew = t };
            newss.resultBatch = entity.res.Select(x => x).ToList().Count;
            // Integer division drops the remainder, so 3 teams gives 1.
            newss.scheduleBatch = (entity.Teams.Select(x => x).ToList().Count) / 2;


            ranki obj = new ranki();

            obj.onjN = newss;
            mama ma = new mama();
            ma.photoList = entity.photos.Select(x => x).ToList();

            ma.mamaRanki = obj;
            ma.mamaNews = newss;
            return ma;
            }
        }
    }
}

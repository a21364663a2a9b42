using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System;

namespace MvcApplication4.Models
{
    public class HomeRepository : IHomeRepository
    {
        public mama start()
        {
            using (var entity = new Database1Entities6())
            {
            var n = entity.MainNs.Select(x => x).ToList();

            var t=entity.TransferNs.Select(x=>x).ToList();
            Newss abc = new Newss { mNew = n,tNew=t };
            abc.resultBatch = entity.res.Select(x => x).ToList().Count;
            abc.scheduleBatch = (entity.Teams.Select(x => x).ToList().Count)/2;
            mama obj = new mama { mamaNews = abc };
            obj.photoList = entity.photos.Select(x => x).ToList();
            return obj;
            }

        }

        public int saveUser(User u)
        {
            using (var entity = new Database1Entities6())
            {
                User q = entity.Users.FirstOrDefault(x => x.username == u.username);
                if (q != null)
                {
                    return -1;
                }
                else
                {
                    u.status = "inactive";
                    entity.Users.Add(u);
                    entity.SaveChanges();
                    return 0; //inserted successfully
                }

            }
        }

        public int login(User u,string c)
        {
            using (var entity = new Database1Entities6())
            {
                if (Convert.ToInt32(c) == 5)
                {
                    User e = entity.Users.FirstOrDefault(x => x.username == u.username);
                    if (e == null)
                    {

                        return -1; // no such user found
                    }
                    System.Net.Mail.MailMessage s = new System.Net.Mail.MailMessage();

                    s.To.Add(e.email);// sending password to the user

                    s.From = new System.Net.Mail.MailAddress("sender@mail.example");
                    s.Subject = "Login Password";
                    String n = "Your Password is " + e.password + ". From now on don't make this type of stupid mistake."+System.Environment.NewLine+"Regards: Support Team";

                    s.Body = (n);

                    s.IsBodyHtml = true;

                    System.Net.Mail.SmtpClient S = new System.Net.Mail.SmtpClient();
                    S.UseDefaultCredentials = false;
                    S.Credentials = new System.Net.NetworkCredential("sender@mail.example", System.Web.Configuration.WebConfigurationManager.AppSettings["SenderMailPassword"]);


                    S.Send(s);
                    S.Dispose();
                    s.Dispose();
                    return 0;
                }
                else
                {
              User q =  entity.Users.FirstOrDefault(x => x.username == u.username);
              if (q == null)
              {
                  
                  return -1; // no such user found
              }
                if(q.password==u.password)
                {
                q.status="active";

                entity.SaveChanges();
                 return q.Id; // login successful and id can be passed to user for displaying
                    }
                else
                {
                    return -1; //wrong password

                }
                }
      }
        }
        public void logout(int id)
        {
            using (var entity = new Database1Entities6())
            {
                User q = entity.Users.FirstOrDefault(x => x.Id == id);
                if (q == null)
                {
                    return;
                }
                q.status = "inactive";
                entity.SaveChanges();

            }
        }

        public int CheckUsernameU(string use)
        {
            using (var entity = new Database1Entities6())
            {
                User q = entity.Users.FirstOrDefault(x => x.username == use);
                if (q == null)
                {

                    return 0;
                }

                return 1;


            }
        }
    }
}

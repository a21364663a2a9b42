/*
 * Serves the home page data and the user accounts through Database1Entities6, opening a new
 * context in every method so no state is shared between calls. start builds the news and photo
 * model. saveUser registers a new user as inactive. login either emails a forgotten password or
 * checks the credentials and marks the user active, and logout marks the user inactive again.
 * CheckUsernameU reports whether a username exists, so the status column is switched between
 * "active" and "inactive" only by these methods.
 */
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
            Newss newss = new Newss { mNew = n,tNew=t };
            newss.resultBatch = entity.res.Select(x => x).ToList().Count;
            // Integer division drops the remainder, so 5 teams gives 2.
            newss.scheduleBatch = (entity.Teams.Select(x => x).ToList().Count)/2;
            // Unlike the other repositories, no section object is attached here; only the news and
            // the photos are filled.
            mama obj = new mama { mamaNews = newss };
            obj.photoList = entity.photos.Select(x => x).ToList();
            return obj;
            }

        }

        public int saveUser(User u)
        {
            using (var entity = new Database1Entities6())
            {
                // The username is the only field checked for duplicates; a taken name returns -1
                // and nothing is inserted.
                User q = entity.Users.FirstOrDefault(x => x.username == u.username);
                if (q != null)
                {
                    return -1;
                }
                else
                {
                    // New accounts start inactive, and only a successful login sets them active.
                    u.status = "inactive";
                    entity.Users.Add(u);
                    entity.SaveChanges();
                    return 0; //inserted successfully
                }

            }
        }

        public int login(User u, string button)
        {
            using (var entity = new Database1Entities6())
            {
                // A button value of 5 selects password recovery, and any other number runs the
                // normal login; a non-numeric value makes Convert.ToInt32 throw.
                if (Convert.ToInt32(button) == 5)
                {
                    User e = entity.Users.FirstOrDefault(x => x.username == u.username);
                    if (e == null)
                    {

                        return -1; // no such user found
                    }
                    System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage();

                    mail.To.Add(e.email);// sending password to the user

                    mail.From = new System.Net.Mail.MailAddress("sender@mail.example");
                    mail.Subject = "Login Password";
                    mail.Body = "Your Password is " + e.password + ". From now on don't make this type of stupid mistake."+System.Environment.NewLine+"Regards: Support Team";

                    mail.IsBodyHtml = true;

                    // The SMTP host and port come from the application's mail configuration. Only
                    // the credentials are set here, with the password read from the
                    // SenderMailPassword app setting.
                    System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient();
                    smtp.UseDefaultCredentials = false;
                    smtp.Credentials = new System.Net.NetworkCredential("sender@mail.example", System.Web.Configuration.WebConfigurationManager.AppSettings["SenderMailPassword"]);


                    smtp.Send(mail);
                    smtp.Dispose();
                    mail.Dispose();
                    return 0;
                }
                else
                {
              User q =  entity.Users.FirstOrDefault(x => x.username == u.username);
              if (q == null)
              {
                  
                  return -1; // no such user found
              }
                // The passwords are compared by string equality. An unknown username and a wrong
                // password both return -1, so a caller cannot tell them apart.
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
                // An unknown id is ignored and raises no error.
                User q = entity.Users.FirstOrDefault(x => x.Id == id);
                if (q == null)
                {
                    return;
                }
                q.status = "inactive";
                entity.SaveChanges();

            }
        }

        public int CheckUsernameU(string username)
        {
            using (var entity = new Database1Entities6())
            {
                // Returns 1 when the username is taken and 0 when it is free.
                User q = entity.Users.FirstOrDefault(x => x.username == username);
                if (q == null)
                {

                    return 0;
                }

                return 1;


            }
        }
    }
}

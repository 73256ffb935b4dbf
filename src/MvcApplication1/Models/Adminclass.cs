/*
 * Implements Iadmin. checkAdmin fills an Admin from the AdminName and AdminPassword app settings
 * when the name matches, and viewapplication loads a student by primary key within a short-lived
 * context.
 */
using System;
using System.Web;
using System.Web.Configuration;

namespace MvcApplication1.Models
{
    public class Adminclass:Iadmin
    {
        public Admin checkAdmin(string name)
        {
            Admin ad = new Admin();
            if (name.Equals(WebConfigurationManager.AppSettings["AdminName"]))
            {
                ad.Name = name;
                ad.Password = WebConfigurationManager.AppSettings["AdminPassword"];
            }
            else
                return ad;
            return ad;
        }
        public Student viewapplication(int id)
        {
            using (Database1Entities4 dx = new Database1Entities4())
            {
                return dx.Students.Find(id);
            }
        }
    }
}

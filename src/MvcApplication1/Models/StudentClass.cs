/*
 * Implements Istudent with a fresh context for each call. register inserts a student and saves it,
 * while checkUser and search both return the first student with exactly the given name.
 */
using System;
using System.Linq;
using System.Web;

namespace MvcApplication1.Models
{
    public class StudentClass:Istudent
    {
        public void register(Student s)
        {
            using(Database1Entities4 db = new Database1Entities4())
            {
                db.Students.Add(s);
                db.SaveChanges();
            }
        }
        public Student checkUser(string name)
        {
            using (Database1Entities4 db1 = new Database1Entities4())
            {
                // First throws when no name matches, and StudentController turns that exception
                // into a false JSON reply.
                return db1.Students.First(x => x.Name.Equals(name));
            }

        }
        public Student search(string name)
        {
            using (Database1Entities4 db1 = new Database1Entities4())
            {
                return db1.Students.First(x => x.Name.Equals(name));
            }


        }
    }
}

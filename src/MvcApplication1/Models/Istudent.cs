/*
 * Student operations used by StudentController, bound to StudentClass by Ninject.
 */
namespace MvcApplication1.Models
{
    public interface Istudent
    {
        void register(Student s);
        Student checkUser(string name);
        Student search(string name);
    }
}

/*
 * Admin operations the controller depends on, bound to Adminclass by Ninject.
 */
namespace MvcApplication1.Models
{
    public interface Iadmin
    {
        Admin checkAdmin(string name);
        Student viewapplication(int id);
    }
}

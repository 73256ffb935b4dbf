namespace MvcApplication1.Models
{
    public interface Istudent
    {
        void registr(Student s);
        Student checkUSer(string name);
        Student search(string name);
    }
}

/*
 * Plain partial data class for a student with an integer ID and a name.
 */
namespace MvcApplication1.Models
{
    public partial class Student
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}

/*
 * Plain partial data class holding an admin's name and password.
 */
namespace MvcApplication1.Models
{
    public partial class Admin
    {
        public string Name { get; set; }
        public string Password { get; set; }
    }
}

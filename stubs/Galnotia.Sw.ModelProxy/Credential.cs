// Stand-in for the maker's model package, which no registry here serves: what the sign-in sends.
namespace com.galnotia.sw.model.license.system
{
    public class Credential
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }
}

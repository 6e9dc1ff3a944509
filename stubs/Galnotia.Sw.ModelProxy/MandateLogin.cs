// Stand-in for the maker's model package, which no registry here serves: a mandate the user may
// sign in to, shown by its name.
namespace com.galnotia.sw.model.license.system
{
    public class MandateLogin
    {
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}

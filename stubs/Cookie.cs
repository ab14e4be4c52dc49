// Stand-in for the outside cookie type: only the members this library calls.
namespace Dazzle.BaseClassLibrary.Net
{
    public class Cookie
    {
        public string Domain { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}

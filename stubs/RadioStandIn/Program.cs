// Plain stand-in of a radio modem (no device is attached here): placeholder, being written.
namespace RadioStandIn
{
    public static class Program
    {
        public static int Main(string[] args) { return 0; }
    }
}

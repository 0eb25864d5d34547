/*
 * Static fields shared program-wide: one Form1 reference and two strings.
 */
namespace MaxTool
{
    public class Globals
    {
        public static Form1 glForm1;
        public static string sfeerkombo1;
        public static string sfeerkombo2;
    }
}

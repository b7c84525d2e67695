/*
 * BindAll here registers nothing, so the factory keeps its default types.
 */
using FairyGUI;

namespace EducationmainUI
{
    public class EducationmainUIBinder
    {
        public EducationmainUIBinder()
        {
        }

        public static void BindAll()
        {
            
        }
    }
}

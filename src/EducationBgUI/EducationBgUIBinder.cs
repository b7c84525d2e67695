/*
 * Binds no item types; BindAll returns without touching UIObjectFactory.
 */
using FairyGUI;

namespace EducationBgUI
{
    public class EducationBgUIBinder
    {
        public EducationBgUIBinder()
        {
        }

        public static void BindAll()
        {
            
        }
    }
}

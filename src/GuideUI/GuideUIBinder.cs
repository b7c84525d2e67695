/*
 * Registers the GuideUI item URLs with UIObjectFactory so that CreateObject builds these
 * subclasses. BindAll must run before any GuideUI CreateInstance call, whose casts otherwise
 * throw.
 */
using FairyGUI;

namespace GuideUI
{
    public class GuideUIBinder
    {
        public GuideUIBinder()
        {
        }

        /// <summary>
        /// The order of registrations does not matter, because each call only records a URL-to-type
        /// entry and builds nothing. What matters is that BindAll completes before creation, for
        /// example before GesturesMainNode casts its child 1 to GesturesEffectNode.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension("ui://8zd6mgzzc30cs", typeof(GuideUI.GesturesEffectNode));
            UIObjectFactory.SetPackageItemExtension("ui://8zd6mgzze8olo", typeof(GuideUI.GuideCircleMaskNode));
            UIObjectFactory.SetPackageItemExtension("ui://8zd6mgzzjzdjw", typeof(GuideUI.NpcDialogNode));
            UIObjectFactory.SetPackageItemExtension("ui://8zd6mgzzkp1zp", typeof(GuideUI.GuideBlockMaskNode));
            UIObjectFactory.SetPackageItemExtension("ui://8zd6mgzzkp1zq", typeof(GuideUI.GuideBgMaskNode));
            UIObjectFactory.SetPackageItemExtension("ui://8zd6mgzzqu4x0", typeof(GuideUI.GuideGesturesNode));
            UIObjectFactory.SetPackageItemExtension("ui://8zd6mgzzqu4x1", typeof(GuideUI.GuideMaskNode));
            UIObjectFactory.SetPackageItemExtension("ui://8zd6mgzzqu4x4", typeof(GuideUI.GesturesMainNode));
            UIObjectFactory.SetPackageItemExtension("ui://8zd6mgzzqu4x5", typeof(GuideUI.GuideNodeLayer));
            UIObjectFactory.SetPackageItemExtension("ui://8zd6mgzzqu4x6", typeof(GuideUI.GuideTouchNode));
            UIObjectFactory.SetPackageItemExtension("ui://8zd6mgzzxe2qx", typeof(GuideUI.NPCTextNode));
        }
    }
}

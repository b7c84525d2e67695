/*
 * Registers the EducationUI item URLs with UIObjectFactory so the package builds the subclasses
 * declared in this namespace. BindAll must run before CreateInstance is called on any of them,
 * because each of those methods casts the created object to its subclass.
 */
using FairyGUI;

namespace EducationUI
{
    public class EducationUIBinder
    {
        public EducationUIBinder()
        {
        }

        /// <summary>
        /// Nested items depend on this as well: RightBtnNodes casts its children to RightButton,
        /// which casts its own to RightCellNode and FreeNode2, so all three URLs must be bound.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension("ui://i5c3g3ls7xqrtadiwy", typeof(EducationUI.EducationAdapterNode));
            UIObjectFactory.SetPackageItemExtension("ui://i5c3g3lsgwnt0", typeof(EducationUI.EducationNode));
            UIObjectFactory.SetPackageItemExtension("ui://i5c3g3lsk2jxtadj0m", typeof(EducationUI.RightBtnNodes));
            UIObjectFactory.SetPackageItemExtension("ui://i5c3g3lsk2jxtadj0n", typeof(EducationUI.RightButton));
            UIObjectFactory.SetPackageItemExtension("ui://i5c3g3lsk2jxtadj0o", typeof(EducationUI.RightCellNode));
            UIObjectFactory.SetPackageItemExtension("ui://i5c3g3lsnpjctadizh", typeof(EducationUI.FreeNode2));
            UIObjectFactory.SetPackageItemExtension("ui://i5c3g3lsp98ttadixz", typeof(EducationUI.ResourceNode));
            UIObjectFactory.SetPackageItemExtension("ui://i5c3g3lsqrl1tadizf", typeof(EducationUI.FreeNode1));
            UIObjectFactory.SetPackageItemExtension("ui://i5c3g3lstj1utadivz", typeof(EducationUI.NoticeInformationNode));
            UIObjectFactory.SetPackageItemExtension("ui://i5c3g3lstj1utadiw0", typeof(EducationUI.NoticeInfoNode));
            UIObjectFactory.SetPackageItemExtension("ui://i5c3g3lsz3svtadj1u", typeof(EducationUI.FreeTitleNode1));
        }
    }
}

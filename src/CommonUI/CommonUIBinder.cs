/*
 * Maps each CommonUI package item URL to its C# subclass through
 * UIObjectFactory.SetPackageItemExtension. Once BindAll has run, UIPackage.CreateObject and nested
 * child construction instantiate these subclasses instead of plain FairyGUI types, which is what
 * lets each CreateInstance and ConstructFromXML cast succeed. BindAll must therefore run before
 * any object from the package is created, because objects built earlier keep their base types.
 */
using FairyGUI;

namespace CommonUI
{
    /// <summary>
    /// Holds no instance state; the constructor does nothing, and all the work is in the static
    /// BindAll.
    /// </summary>
    public class CommonUIBinder
    {
        public CommonUIBinder()
        {
        }

        /// <summary>
        /// Each URL string must equal the URL constant of the class it names, as AlertNode's does;
        /// otherwise that item is built as its base type and the cast in AlertNode.CreateInstance
        /// throws.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension("ui://qplaitbvf4hwtago", typeof(CommonUI.AlertSureAdapterNode));
            UIObjectFactory.SetPackageItemExtension("ui://qplaitbvg7oo0", typeof(CommonUI.AlertAdapterNode));
            UIObjectFactory.SetPackageItemExtension("ui://qplaitbvm3bp1c", typeof(CommonUI.AlertCancelButton));
            UIObjectFactory.SetPackageItemExtension("ui://qplaitbvm5umta7d", typeof(CommonUI.AlertContentNode));
            UIObjectFactory.SetPackageItemExtension("ui://qplaitbvnge3tah7", typeof(CommonUI.IncomeCountNode));
            UIObjectFactory.SetPackageItemExtension("ui://qplaitbvnge3tah8", typeof(CommonUI.EffectPoolNode));
            UIObjectFactory.SetPackageItemExtension("ui://qplaitbvnge3tah9", typeof(CommonUI.LocusAnimationNode));
            UIObjectFactory.SetPackageItemExtension("ui://qplaitbvnge3taha", typeof(CommonUI.ObjectLocusNode));
            UIObjectFactory.SetPackageItemExtension("ui://qplaitbvnge3tahb", typeof(CommonUI.ObjectNode));
            UIObjectFactory.SetPackageItemExtension("ui://qplaitbvpfu211", typeof(CommonUI.AlertConfirmButton));
            UIObjectFactory.SetPackageItemExtension("ui://qplaitbvqqb0tadiyk", typeof(CommonUI.AlertSurePopupNode));
            UIObjectFactory.SetPackageItemExtension("ui://qplaitbvqqb0tadiyl", typeof(CommonUI.AlertNode));
            UIObjectFactory.SetPackageItemExtension("ui://qplaitbvs3i4tadiz2", typeof(CommonUI.IAPTransactionAdapterNode));
            UIObjectFactory.SetPackageItemExtension("ui://qplaitbvs3i4tadiz3", typeof(CommonUI.IAPTransactionGetNode));
            UIObjectFactory.SetPackageItemExtension("ui://qplaitbvs3i4tadiz6", typeof(CommonUI.IAPTransactionRewardIconNode));
            UIObjectFactory.SetPackageItemExtension("ui://qplaitbvs3i4tadizb", typeof(CommonUI.IAPTransactionMainNode));
            UIObjectFactory.SetPackageItemExtension("ui://qplaitbvs3i4tadizc", typeof(CommonUI.IAPTransactionRewardIconNode1));
            UIObjectFactory.SetPackageItemExtension("ui://qplaitbvvhr8tadiym", typeof(CommonUI.CollectPiggyBankButton));
            UIObjectFactory.SetPackageItemExtension("ui://qplaitbvvhr8tadiyo", typeof(CommonUI.CollectBarNode));
        }
    }
}

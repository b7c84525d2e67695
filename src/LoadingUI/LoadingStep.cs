/// <summary>
/// The loading steps in the order LoadingNode runs them (it moves on by adding 1).
/// </summary>
public enum LoadingStep
{
	StepNone,
	StepInitSDK,
	StepLoadInitAsset,
	StepShowLabel,
	StepCheckLocalData,
	StepLogin,
	StepCheckGuide,
	StepCheckFacebookFriends,
	StepInitScene,
	StepReplaceScene,
	StepFinish
}

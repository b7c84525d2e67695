/// <summary>
/// Where one loading step stands: begun, waiting, or complete.
/// </summary>
public enum LoadingStepStatus
{
	LoadingStepBegin,
	LoadingStepWaiting,
	LoadingStepComplete
}

/// <summary>
/// How the guide layer's touch mask treats a touch: Block swallows it and reports it to the
/// running step.
/// </summary>
public enum GuideNodeLayerTouchStatus
{
	Block
}

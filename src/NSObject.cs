/// <summary>
/// Root of the game's plain (non-Unity) objects such as Unit.
/// </summary>
public class NSObject
{
}

/// <summary>
/// The held amount of one resource (1 gold, 2 gem).
/// </summary>
public class ResourceData
{
	public int id;
	public double count;

	public void ReloadCount(double count)
	{
		this.count = count;
	}
}

/// <summary>
/// A process-wide instance of T, made on first use; OnInit runs once, right after it is made.
/// </summary>
public class SingletonData<T> where T : new()
{
	private static T _instance;
	private static bool _created;

	public static T Instance
	{
		get
		{
			if (!_created)
			{
				_created = true;
				_instance = new T();
				// Set before OnInit so that OnInit may already reach Instance.
				SingletonData<T> data = _instance as SingletonData<T>;
				if (data != null)
				{
					data.OnInit();
				}
			}
			return _instance;
		}
	}

	protected virtual void OnInit()
	{
	}
}

using System;

/// <summary>
/// A timed multiplier (type 1 gold, 2 speed) kept by a module: active until expireTime (Unix
/// seconds), then it reports the end through onExpireOver and counts as 1.
/// </summary>
public class ResourceMultipleData
{
	public event OnExpireChange onExpireChange;
	public event OnExpireOver onExpireOver;

	public int type;
	public string module;
	public long expireTime;

	private float _multiple = 1;
	private bool _active;

	/// <summary>
	/// The multiplier while active, else 1.
	/// </summary>
	public float multiple
	{
		get { return _active ? _multiple : 1; }
		set { _multiple = value; }
	}

	public void update(float dt)
	{
		if (_active && DateTimeOffset.UtcNow.ToUnixTimeSeconds() >= expireTime)
		{
			_active = false;
			if (onExpireOver != null)
			{
				onExpireOver(this);
			}
		}
	}

	public void setExpireTime(long expireTime)
	{
		this.expireTime = expireTime;
		_active = DateTimeOffset.UtcNow.ToUnixTimeSeconds() < expireTime;
		if (onExpireChange != null)
		{
			onExpireChange(this);
		}
	}
}

using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Game classes by name, and the unit skill table (res/config/unitSkills.json).
/// </summary>
public class DataUtils
{
	private Dictionary<string, SkillConfigObject> _unitSkillConfig;

	/// <summary>
	/// The class of that full name: the game's own first, else one of the loaded assemblies.
	/// </summary>
	public static Type getType(string className)
	{
		Type type = typeof(DataUtils).Assembly.GetType(className);
		if (type != null)
		{
			return type;
		}
		foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
		{
			type = assembly.GetType(className);
			if (type != null)
			{
				return type;
			}
		}
		throw new TypeLoadException("No class named " + className);
	}

	public Dictionary<string, SkillConfigObject> unitSkillConfig
	{
		get
		{
			if (_unitSkillConfig == null)
			{
				_unitSkillConfig = new Dictionary<string, SkillConfigObject>();
				foreach (KeyValuePair<string, object> kv in (Dictionary<string, object>)FileUtils.LoadJson("config/unitSkills.json"))
				{
					_unitSkillConfig[kv.Key] = new SkillConfigObject((Dictionary<string, object>)kv.Value);
				}
			}
			return _unitSkillConfig;
		}
	}

	/// <summary>
	/// A new object of the named class, made with its parameterless constructor.
	/// </summary>
	public T getObject<T>(string className)
	{
		return (T)Activator.CreateInstance(getType(className));
	}

	public T getSkillActivator<T>(Type type, object[] args)
	{
		return (T)Activator.CreateInstance(type, args);
	}
}

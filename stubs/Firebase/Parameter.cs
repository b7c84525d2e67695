// Stand-in for Firebase Analytics: one named parameter of an event.
using System;
using System.Globalization;

namespace Firebase.Analytics
{
	public class Parameter
	{
		public Parameter(string parameterName, string parameterValue)
		{
			Name = parameterName;
			Value = parameterValue;
		}

		public Parameter(string parameterName, long parameterValue)
		{
			Name = parameterName;
			Value = parameterValue;
		}

		public Parameter(string parameterName, double parameterValue)
		{
			Name = parameterName;
			Value = parameterValue;
		}

		public string Name { get; private set; }

		/// <summary>A string, long or double.</summary>
		public object Value { get; private set; }

		public override string ToString()
		{
			return Name + "=" + Convert.ToString(Value, CultureInfo.InvariantCulture);
		}
	}
}

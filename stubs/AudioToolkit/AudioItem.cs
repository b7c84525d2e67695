// Stand-in for the ClockStone Audio Toolkit: a playable sound, known by its audio id.
namespace ClockStone
{
	public class AudioItem
	{
		public AudioItem(string name, AudioSubItem[] subItems)
		{
			Name = name;
			this.subItems = subItems;
		}

		public string Name { get; private set; }

		public AudioSubItem[] subItems;
	}
}

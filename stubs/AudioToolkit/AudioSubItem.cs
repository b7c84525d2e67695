// Stand-in for the ClockStone Audio Toolkit: one clip variant of an audio item.
using UnityEngine;

namespace ClockStone
{
	public class AudioSubItem
	{
		/// <summary>A blank clip: art and sound are not shipped, only the clip length counts.</summary>
		public AudioClip Clip;
	}
}

// Plain stand-in for Unity's UI Image (not Unity's code): it holds the colour the scripts set.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Color color = Color.white;
	}
}

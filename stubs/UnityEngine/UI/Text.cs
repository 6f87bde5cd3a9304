// Stand-in for the Unity engine: a UI text label.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = string.Empty;
		public Color color;
	}
}

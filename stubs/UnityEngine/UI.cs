// Stand-in for the Unity engine's UI and event types the scripts use. Not Unity's code; nothing is
// drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.black;
		public int fontSize = 14;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}

namespace UnityEngine.Events
{
	public class UnityEvent<T>
	{
	}
}

namespace UnityEngine.SceneManagement
{
	// PauseMenu names this namespace; it calls nothing in it.
	public static class SceneManager
	{
	}
}

namespace UnityEngine
{
	public class PropertyAttribute : System.Attribute
	{
	}

	public class HeaderAttribute : PropertyAttribute
	{
		public HeaderAttribute(string header) { }
	}

	public class SpaceAttribute : PropertyAttribute
	{
		public SpaceAttribute(float height) { }
	}

	public class TooltipAttribute : PropertyAttribute
	{
		public TooltipAttribute(string tooltip) { }
	}

	[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : System.Attribute
	{
		public readonly System.Type type;
		public RequireComponent(System.Type type) { this.type = type; }
	}
}

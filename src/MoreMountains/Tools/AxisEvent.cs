using UnityEngine;
using UnityEngine.Events;

namespace MoreMountains.Tools
{
	/// <summary>
	/// Events to use if you want to map the value of an input axis in Rewired to a Unity event
	/// </summary>
	[System.Serializable]
	public class AxisEvent : UnityEvent<float>
	{}
}

/*
 * Property attribute with no fields or settings; it only marks a serialized field.
 */
using UnityEngine;

namespace MoreMountains.Tools
{	
	public class HiddenAttribute : PropertyAttribute
	{
		public HiddenAttribute() {}
	}
}

using UnityEngine;

namespace MoreMountains.Tools
{
	/// <summary>
	/// Use this attribute to add a box in your inspector to give infos to the user.
	/// The MessageAfterProperty boolean lets you define if the message should be displayed before or after the property itself.
	/// The InformationType lets you choose between Error, Info, None, Warning
	/// </summary>
	public class InformationAttribute : PropertyAttribute 
	{
        /// <summary>
        /// The different types of Information message you can display
        /// </summary>
        public enum InformationType { Error,Info,None,Warning }
		
		/// <summary>
		/// None of the message, type or placement is stored here. They exist only where the
		/// attribute is written.
		/// </summary>
		public InformationAttribute(string message, InformationType type, bool messageAfterProperty){}
	}
}

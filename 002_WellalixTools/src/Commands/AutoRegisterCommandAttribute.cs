using System;

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Commands that have this attribute are automatically registered as commands
	/// when the editor loads.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class AutoRegisterCommandAttribute : Attribute
	{
		/// <summary>
		/// Constructs a new instance of <see cref="AutoRegisterCommandAttribute"/>.
		/// </summary>
		public AutoRegisterCommandAttribute()
		{}
	}
}

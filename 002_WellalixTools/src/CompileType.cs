namespace Wellalix.Tools
{
	/// <summary>
	/// Kind of output a compilation produces.
	/// </summary>
	public enum CompileType
	{
		/// <summary>A console executable.</summary>
		Normal,
		/// <summary>A windows executable whose main thread is single-threaded apartment.</summary>
		STA,
		/// <summary>A class library.</summary>
		Library
	}
}

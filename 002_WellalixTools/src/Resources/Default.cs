/*
 * Default C# template: a console program that prints one greeting.
 */
using System;

public class Program
{
	public static void Main()
	{
		Console.WriteLine("Hello World!");
	}
}

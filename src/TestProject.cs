/*
 * Nested Program's Main sorts eight fixed ints ascending, prints each, then waits for a line of
 * input.
 */
using UnityEngine;

using System;

public class TestProject : MonoBehaviour {

	class Program {
		static void Main(string[] args) {
			int[] array = {5,78,68,987,5,3,6,4};
			Array.Sort(array);
			for(int i =0; i< array.Length; i++) {
				
				Console.WriteLine(array[i]);
			}
			Console.ReadLine ();
		}
	}
}

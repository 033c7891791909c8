// Stand-in for the Unity engine: plain holders for the renderer, camera, sound and old GUI types
// the scripts touch. Not Unity's code; nothing is drawn or played.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Material(string name) { this.name = name; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
	}

	public class Mesh : Object
	{
		readonly List<int[]> submeshes = new List<int[]>();
		public Vector3[] normals = new Vector3[0];

		public int subMeshCount { get { return submeshes.Count; } }
		public int[] GetTriangles(int submesh) { return (int[])submeshes[submesh].Clone(); }

		public void SetTriangles(int[] triangles, int submesh)
		{
			while (submeshes.Count <= submesh) submeshes.Add(new int[0]);
			submeshes[submesh] = (int[])triangles.Clone();
		}
	}

	public class MeshFilter : Component
	{
		public Mesh mesh = new Mesh();
	}

	public class Camera : Behaviour
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		// Set by a play; the host clears it to hear the next one.
		public bool isPlaying;

		public void Play() { isPlaying = true; }
		public void PlayOneShot(AudioClip clip) { isPlaying = true; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class ParticleSystem : Component
	{
		public float emissionRate;
		public bool enableEmission = true;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
	}
}

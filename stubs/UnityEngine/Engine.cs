// A plain stand-in for the Unity engine's scene and frame loop, which are not rebuilt here. This
// class is the stand-in's own: the start calls it to do what Unity does around the scripts.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject>();

		public static void NewScene()
		{
			scene.Clear();
		}

		/// <summary>
		/// An object kept outside the scene, as Unity keeps prefabs: only its clones run.
		/// </summary>
		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name);
			scene.Remove(prefab);
			return prefab;
		}

		/// <summary>
		/// Awake, then Start, of each behaviour not yet started, again for those that their Start made;
		/// then Update of all.
		/// </summary>
		public static void RunFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			for (List<MonoBehaviour> fresh = Unstarted(); fresh.Count > 0; fresh = Unstarted())
			{
				fresh.ForEach(b => b.Call("Awake"));
				fresh.ForEach(b => b.started = true);
				fresh.ForEach(b => b.Call("Start"));
			}
			Behaviours().ForEach(b => b.Call("Update"));
		}

		internal static List<GameObject> Active()
		{
			return scene.Where(o => o.activeSelf).ToList();
		}

		static List<MonoBehaviour> Behaviours()
		{
			return Active().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static List<MonoBehaviour> Unstarted()
		{
			return Behaviours().Where(b => !b.started).ToList();
		}
	}
}

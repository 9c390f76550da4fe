// Stand-in for the Unity engine: the runner does the engine's part. Once the scene's fields are set,
// Begin calls Awake on every behaviour in the order added, then Start on every one; each Frame calls
// Update on every one, then resumes the coroutines. A coroutine yielding a WWW waits until it is done.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Runner
	{
		/// <summary>The scene being built and run; a new Runner replaces it.</summary>
		public static Runner current;
		readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		readonly List<IEnumerator> coroutines = new List<IEnumerator>();

		/// <summary>Set by Application.Quit.</summary>
		public bool quit;

		public Runner()
		{
			current = this;
		}

		internal void Add(MonoBehaviour behaviour)
		{
			behaviours.Add(behaviour);
		}

		internal void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				coroutines.Add(routine);
		}

		public void Begin()
		{
			Call("Awake");
			Call("Start");
		}

		public void Frame()
		{
			Call("Update");
			foreach (IEnumerator routine in coroutines.ToArray())
			{
				if (routine.Current is WWW www && !www.isDone)
					continue;
				if (!routine.MoveNext())
					coroutines.Remove(routine);
			}
		}

		void Call(string method)
		{
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
				behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null)?.Invoke(behaviour, null);
		}
	}
}

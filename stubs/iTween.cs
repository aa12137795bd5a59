// Stand-in for the iTween animation plug-in: MoveTo and MoveFrom in a straight line ("linear"), keys "x",
// "position", "time" and "islocal". A move is a component that moves its object each frame, lands exactly on
// the end and removes itself; a new move on an object replaces the one running there.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	private Vector3 from, to;
	private float time, elapsed;
	private bool islocal;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Move(target, args, false);

	public static void MoveFrom(GameObject target, Hashtable args) => Move(target, args, true);

	private static void Move(GameObject target, Hashtable args, bool backFromValue)
	{
		iTween running = target.GetComponent<iTween>();
		if (running)
			Destroy(running);
		iTween tween = target.AddComponent<iTween>();
		tween.islocal = args["islocal"] is bool islocal && islocal;
		tween.time = Convert.ToSingle(args["time"]);
		Vector3 now = tween.Position;
		Vector3 value = args["position"] is Vector3 position ? position : now;
		if (args.ContainsKey("x"))
			value.x = Convert.ToSingle(args["x"]);
		tween.from = backFromValue ? value : now;
		tween.to = backFromValue ? now : value;
		tween.Position = tween.from;
	}

	private Vector3 Position
	{
		get => islocal ? transform.localPosition : transform.position;
		set
		{
			if (islocal)
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	private void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < time)
		{
			Position = from + (to - from) * (elapsed / time);
			return;
		}
		Position = to;
		Destroy(this);
	}
}

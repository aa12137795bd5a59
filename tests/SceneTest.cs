using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine's and the game's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds the example's menu scene anew, with fresh saved data, and reads what it prints.
public abstract class SceneTest
{
	protected readonly StringWriter Out = new StringWriter();
	protected MenuScene Scene;

	protected SceneTest()
	{
		Console.SetOut(Out);
		PlayerPrefs.DeleteAll();
		Settingspage.isMute = false;
		AMenu.mInstance = null;
		AMenu.off_ctr = false;
		Screen.SetResolution(1280, 720, false);
		Scene = MenuScene.Build();
	}

	// Activates the scene and lets its first second run, as the start does.
	protected void Start()
	{
		Scene.Activate();
		PlayerLoop.Run(1f);
	}

	// What the action prints.
	protected string Printed(Action action)
	{
		Out.GetStringBuilder().Clear();
		action();
		return Out.ToString();
	}
}

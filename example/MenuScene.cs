// The menu scene, built in code as a scene file loads: objects inactive, components added, public fields
// wired (public lists empty, as Unity's serializer gives them), then activated by Activate.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MenuScene
{
	/// <summary>
	/// Every root made by Root, in build order; Activate turns them on in this same order, so their
	/// Awake and OnEnable run root by root.
	/// </summary>
	public readonly List<GameObject> Roots = new List<GameObject>();
	public Menupage Menu;
	public Settingspage Settings;
	public Storepage Store;
	public Upgradepage Upgrade;
	public Levelselction Levels;
	public Trainpassound Train;
	public CharactersHandler Passengers;
	public adjustToScreen Sign;

	/// <summary>
	/// Creates each root inactive and wires its components before anything wakes, so no Awake or
	/// OnEnable sees an unset field; the caller must call Activate and then let PlayerLoop.Run give
	/// Start and Update.
	/// </summary>
	public static MenuScene Build()
	{
		// Each GameObject constructor adds itself to PlayerLoop.Objects, so clearing first leaves
		// only this scene's objects to GameObject.Find, the player loop and Program's Target.
		PlayerLoop.Objects.Clear();
		MenuScene scene = new MenuScene();

		GameObject menu = scene.Root("Menu");
		Menupage menupage = scene.Menu = menu.AddComponent<Menupage>();
		menupage.Buttonsound = Child<AudioSource>("Buttonsound", menu);
		menupage.Bgsound = Child<AudioSource>("Bgsound", menu);
		menupage.Selectionbuttonsound = Child<AudioSource>("Selectionbuttonsound", menu);
		menupage.Trainpassound1 = Child<AudioSource>("Trainpassound1", menu);
		menupage.Trainpasssound2 = Child<AudioSource>("Trainpasssound2", menu);
		menu.AddComponent<InAppController>();

		GameObject settings = scene.Root("Settings");
		scene.Settings = settings.AddComponent<Settingspage>();
		scene.Settings._Menupage = menupage;
		scene.Settings.Mutetex = Node("Mutetex", settings);
		scene.Settings.Unmutetex = Node("Unmutetex", settings);

		GameObject upgrade = scene.Root("Upgrade");
		scene.Upgrade = upgrade.AddComponent<Upgradepage>();
		scene.Upgrade._Upgradecam = Child<Camera>("Upgradecam", upgrade);
		// The level and upgrade cameras start disabled, and show prints enabled=False for them.
		scene.Upgrade._Upgradecam.enabled = false;
		scene.Upgrade._Cashtext = Child<Text>("Cash", upgrade);
		scene.Upgrade.Unlockalltrainsbutton = UnlockAllButton("Unlockalltrains", upgrade, Checkunlockallbuttonstatus.Buytype.Trains);

		GameObject levels = scene.Root("Levels");
		scene.Levels = levels.AddComponent<Levelselction>();
		scene.Levels.Maincam = Child<Camera>("Levelcam", levels);
		scene.Levels.Maincam.enabled = false;
		Setlevelvalues values = scene.Levels._Setlevelstatus = Child<Setlevelvalues>("Levelvalues", levels);
		values._Levelselectionref = scene.Levels;
		// Three levels, Level1 to Level3 with levelnumber 1 to 3; Levelstatus.Checklevelstatus
		// sets interactable on a Button on its own object, so each level gets one.
		values.Alllevelstatus = new Levelstatus[3];
		for (int i = 0; i < values.Alllevelstatus.Length; i++)
		{
			values.Alllevelstatus[i] = Child<Levelstatus>("Level" + (i + 1), values.gameObject);
			values.Alllevelstatus[i].levelnumber = i + 1;
			values.Alllevelstatus[i].gameObject.AddComponent<Button>();
		}
		scene.Levels.Unlockalllevelsbutton = UnlockAllButton("Unlockalllevels", levels, Checkunlockallbuttonstatus.Buytype.Levels);

		GameObject store = scene.Root("Store");
		Storepage page = scene.Store = store.AddComponent<Storepage>();
		page._Menupage = menupage;
		page._Upgraderef = scene.Upgrade;
		page._Levelselectionref = scene.Levels;
		page.Upgradebackbtn = Node("Upgradebackbtn", store);
		page.Levelbackbtn = Node("Levelbackbtn", store);
		page._Storetext = Child<Text>("Cash", store);
		// Two plain entries, both named Store1, that no page field refers to.
		StoreItem("Store1", store);
		StoreItem("Store1", store);
		// Each offer's button, image, title "Text" and price "Text (1)" go to the store's fields;
		// the all-in-one offer also gets a second Image on a child.
		GameObject levelsoffer = StoreItem("Store1 (4)", store);
		page.Unlockalllevelbutton = levelsoffer.GetComponent<Button>();
		page.unnlocklevelsimage = levelsoffer.GetComponent<Image>();
		page.unlocklevelstitletext = TextOf(levelsoffer, "Text");
		page.unlocklevelstext = TextOf(levelsoffer, "Text (1)");
		GameObject trainsoffer = StoreItem("Store1 (5)", store);
		page.Unlockalltrainsbutton = trainsoffer.GetComponent<Button>();
		page.unlocktrainsimg = trainsoffer.GetComponent<Image>();
		page.unlocktrainstitletext = TextOf(trainsoffer, "Text");
		page.unlocktrainstext = TextOf(trainsoffer, "Text (1)");
		GameObject alloffer = StoreItem("Store1 (6)", store);
		page.Unlockalllevelstrains = alloffer.GetComponent<Button>();
		page.unlockalltrainslevels1 = alloffer.GetComponent<Image>();
		page.unlockalltrainslevel2 = Child<Image>("Image", alloffer);
		page.unlocklevelstrainstitletext = TextOf(alloffer, "Text");
		page.Unlockalllevelstrainstext = TextOf(alloffer, "Text (1)");

		GameObject train = scene.Root("Train");
		scene.Train = train.AddComponent<Trainpassound>();
		scene.Train.Passsoundsource = train.AddComponent<AudioSource>();
		scene.Train._Thisanimator = train.AddComponent<Animator>();

		GameObject passengers = scene.Root("Passengers");
		scene.Passengers = passengers.AddComponent<CharactersHandler>();
		scene.Passengers._Allchars = new List<Charactermove>();
		// Bhogie sits at x=10 under the Passengers root, and the passengers sit at x=-2, -4 and -6
		// with levels 1, 1 and 2; Walknow sends each one to Bhogie's world position in 1 s, so
		// Passenger1 covers 12 units.
		Transform bhogie = Node("Bhogie", passengers).transform;
		bhogie.localPosition = new Vector3(10f, 0f, 0f);
		int[] figurelevels = { 1, 1, 2 };
		for (int i = 0; i < figurelevels.Length; i++)
		{
			Charactermove figure = Child<Charactermove>("Passenger" + (i + 1), passengers);
			figure.transform.localPosition = new Vector3(-2f * (i + 1), 0f, 0f);
			figure.Level = figurelevels[i];
			figure.Target = bhogie;
			figure.Walktime = 1f;
		}

		GameObject sign = scene.Root("Sign");
		sign.transform.localPosition = new Vector3(100f, 0f, 0f);
		scene.Sign = sign.AddComponent<adjustToScreen>();
		return scene;
	}

	/// <summary>
	/// Turning a root on wakes its behaviours, then its children's: Awake once, then OnEnable.
	/// Start waits for the first frame of PlayerLoop.Run. A second call does nothing, because each
	/// root is already active.
	/// </summary>
	public void Activate()
	{
		foreach (GameObject root in Roots)
		{
			root.SetActive(true);
		}
	}

	/// <summary>
	/// Starts inactive so that components added during Build are not woken yet; children made by
	/// Node stay active themselves and follow the root.
	/// </summary>
	private GameObject Root(string name)
	{
		GameObject root = new GameObject(name);
		root.SetActive(false);
		Roots.Add(root);
		return root;
	}

	private static GameObject Node(string name, GameObject parent)
	{
		GameObject node = new GameObject(name);
		node.transform.parent = parent.transform;
		return node;
	}

	/// <summary>
	/// Makes a named child under parent and returns the one component of type T added to it; that
	/// name is what Show prints and FindChild matches.
	/// </summary>
	private static T Child<T>(string name, GameObject parent) where T : Component, new()
	{
		return Node(name, parent).AddComponent<T>();
	}

	/// <summary>
	/// Sets the offer kind, Trains or Levels, on a new named child.
	/// </summary>
	private static Checkunlockallbuttonstatus UnlockAllButton(string name, GameObject parent, Checkunlockallbuttonstatus.Buytype buytype)
	{
		Checkunlockallbuttonstatus button = Child<Checkunlockallbuttonstatus>(name, parent);
		button._buytyepe = buytype;
		return button;
	}

	// A store item: a button with its image, a title "Text" and a price "Text (1)".
	private static GameObject StoreItem(string name, GameObject store)
	{
		GameObject item = Node(name, store);
		item.AddComponent<Button>();
		item.AddComponent<Image>();
		Child<Text>("Text", item);
		Child<Text>("Text (1)", item);
		return item;
	}

	/// <summary>
	/// A name not found makes FindChild return null, so this line then throws
	/// NullReferenceException.
	/// </summary>
	private static Text TextOf(GameObject item, string name)
	{
		return item.transform.FindChild(name).GetComponent<Text>();
	}
}

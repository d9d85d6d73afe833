// Does the engine's part that Unity's scene file would: builds the game's scene in code with its
// scripts, joins their public fields, and plays typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
	/// <summary>
	/// Sets the parent before the local position, so x and y count from the parent; active: false
	/// makes a hidden object that a script or a command shows later.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, string tag = null, bool active = true)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		if (tag != null) go.tag = tag;
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// Each script gets an object of its own, named after it; Do reaches objects by these names
	/// through GameObject.Find.
	/// </summary>
	static T Script<T>(string name, GameObject parent = null, string tag = null, bool active = true) where T : Component =>
		Obj(name, parent, tag: tag, active: active).AddComponent<T>();

	/// <summary>
	/// Makes assets that carry only a name, because SoundManager.PlaySound and GetPop.SetSort pick
	/// a clip or a sprite by comparing names; a name missing from this list makes their Find return
	/// null.
	/// </summary>
	static List<T> Named<T>(params string[] names) where T : UnityEngine.Object, new() =>
		names.Select(n => new T { name = n }).ToList();

	static GameObject Sprite(string name, GameObject parent, string sprite, bool active = true)
	{
		GameObject go = Obj(name, parent, active: active);
		go.AddComponent<tk2dSprite>().SetSprite(sprite);
		return go;
	}

	/// <summary>
	/// The box is w by h and centred on the object; Physics2DStep counts two boxes as touching when
	/// their centres are within half the sum of their sizes on both axes.
	/// </summary>
	static Collider2D Box(GameObject go, float w, float h, bool trigger)
	{
		var col = go.AddComponent<Collider2D>();
		col.size = new Vector2(w, h);
		col.isTrigger = trigger;
		return col;
	}

	/// <summary>
	/// A gravityScale below 0, the default, adds no Rigidbody2D, so Physics2DStep never moves the
	/// object; 0 adds a body that moves only by its velocity. Each prefab is kept in prefabs and is
	/// taken out of the scene at the end of BuildScene.
	/// </summary>
	static GameObject Prefab(string name, string tag = null, float gravityScale = -1)
	{
		GameObject go = Obj(name, tag: tag);
		prefabs.Add(go);
		if (gravityScale >= 0) go.AddComponent<Rigidbody2D>().gravityScale = gravityScale;
		return go;
	}

	/// <summary>
	/// Build clears it before each new scene, so BuildScene hands Engine.MakePrefab only the
	/// objects it made itself.
	/// </summary>
	static readonly List<GameObject> prefabs = new List<GameObject>();

	/// <summary>A public GameObject, Transform, Text, TextMesh or Image field left empty gets a new child named after it.</summary>
	static void Fill(MonoBehaviour mb)
	{
		// Reads only public instance fields and skips any field already set, so fields wired by
		// hand keep their values and Fill can run more than once. Example: UIManager's empty
		// earn_txt gets a child named earn_txt that carries a Text, which BuildScene then writes
		// to.
		foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(mb) != null) continue;
			if (f.FieldType == typeof(GameObject)) f.SetValue(mb, Obj(f.Name, mb.gameObject));
			else if (f.FieldType == typeof(Transform)) f.SetValue(mb, Obj(f.Name, mb.gameObject).transform);
			else if (f.FieldType == typeof(Text) || f.FieldType == typeof(TextMesh) || f.FieldType == typeof(Image))
				f.SetValue(mb, Obj(f.Name, mb.gameObject).AddComponent(f.FieldType));
		}
	}

	/// <summary>Empties the engine, builds the scene, loads it (GameManager first) and runs its first frame.</summary>
	public static void Build()
	{
		// Reset also reloads PlayerPrefs, so each build starts from the saved game; the Frame
		// after Load is where the new scripts' Start methods run.
		Engine.Reset();
		prefabs.Clear();
		Engine.Load(BuildScene);
		Engine.Frame();
	}

	static void BuildScene()
	{
		// Made first so it is the first root: Engine.Load runs Awake root by root, so GameVar.Load
		// in GameManager.Awake has run before any other script's Awake reads GameVar.
		Script<GameManager>("GameManager", tag: "gamemanager");
		GameObject soundObj = Obj("SoundManager");
		soundObj.AddComponent<AudioSource>();
		soundObj.AddComponent<SoundManager>().Clips = Named<AudioClip>("button", "coin", "not_money", "wear", "rain", "train", "ship", "japangi", "type");
		Camera camera = Script<Camera>("Main Camera");

		// The three places.
		var hangang = Script<HanganStuffManager>("HanganStuffManager");
		// Left without a sprite name; GamjaSetting sets gamja_ plus the stage once a seed is
		// planted.
		Sprite("gamja", hangang.gameObject, "", false);
		// These names must match the children that HanganStuffManager.Awake looks up by name
		// before taking their gameObject.
		foreach (string item in new[] { "umbrella", "tent", "yunmot", "dduckbab", "station" }) Sprite(item, hangang.gameObject, item, false);
		var fisher = Script<Fisher>("Fisher", hangang.gameObject);
		Obj("obj", fisher.gameObject).AddComponent<Animation>().enabled = false;
		GameObject hangangBoss = Sprite("Hangang_Boss", hangang.gameObject, "boss", false);

		var seoul = Script<SeoulStuffManager>("SeoulStuffManager");
		foreach (string item in new[] { "japangi", "acja", "tile", "hongsu" }) Sprite(item, seoul.gameObject, item, false);
		GameObject seoulBoss = Sprite("Seoul_Boss", seoul.gameObject, "boss", false);
		GameObject seoulGirl = Sprite("Seoul_Girl", seoul.gameObject, "girl");

		var office = Script<OfficeStuffManager>("OfficeStuffManager", tag: "office_manager");
		for (int i = 1; i <= 5; i++) Sprite("obj", Obj("pc0" + i, office.gameObject, active: false), "");
		foreach (string item in new[] { "open_btn", "counter", "wing", "hwahwan" }) Sprite(item, office.gameObject, item);
		GameObject officeGirl = Sprite("Office_Girl", office.gameObject, "girl", false);
		office.EndBtn = Obj("EndBtn", office.gameObject, active: false);
		var desks = new Transform[5];
		// Five trigger boxes, 20 by 20, at y 200 and x 0, 100, 200, 300 and 400; check_3, for
		// example, sits at (300, 200).
		for (int i = 0; i < 5; i++) desks[i] = Box(Obj("check_" + i, office.gameObject, i * 100, 200), 20, 20, true).transform;
		Transform entrance = Box(Obj("consumer_entrance_pos", office.gameObject, -300, 0), 20, 20, true).transform;

		// Prefabs.
		GameObject rain = Prefab("rain");
		rain.AddComponent<Rain>();
		GameObject kola = Prefab("Kola");
		kola.AddComponent<Kola>();
		seoul.Kola = kola;
		var coins = new Dictionary<string, GameObject>();
		foreach (string coin in new[] { "Don", "Gold", "Dollor", "Bosuk" })
		{
			// The coins fall with gravityScale 100 and carry solid boxes, so Physics2DStep reports
			// OnCollisionEnter2D when one reaches the floor box made under JungjaTouchManager.
			GameObject go = coins[coin] = Prefab(coin, gravityScale: 100);
			Box(go, 20, 20, false);
			go.AddComponent<Don>();
		}
		GameObject arrow = Prefab("Arrow", gravityScale: 0);
		Sprite("img", arrow, "");
		arrow.AddComponent<Line>();
		GameObject train = Prefab("Train", "train");
		train.AddComponent<STrain>();
		GameObject sTrain = Prefab("STrain", "s_train");
		sTrain.AddComponent<STrain>();
		GameObject sheep = Prefab("Sheep", "sheep");
		sheep.AddComponent<Sheep>();
		GameObject forein = Prefab("SForein");
		forein.AddComponent<Forein>();
		// With gravityScale 0 the consumer moves only by its velocity; its 50 by 50 box meets a 20
		// by 20 desk trigger when the centres are within 35 units on both axes, which sends
		// OnTriggerEnter2D.
		GameObject consumer = Prefab("OfficeConsumer", "consumer", gravityScale: 0);
		Box(consumer, 50, 50, false);
		// TalkBox sits inside the consumer, so when the engine clones the prefab, each copy's
		// Consumer.TalkBox points to the copy's own TalkBox.
		GameObject talkBox = Obj("TalkBox", consumer, active: false);
		Obj("txt", talkBox).AddComponent<TextMesh>();
		consumer.AddComponent<Consumer>().TalkBox = talkBox;

		// The popups and panels, all hidden.
		var ui = Script<UIManager>("UIManager", tag: "ui_manager");
		GameObject back = Obj("Back", ui.gameObject, active: false);
		var conPop = Script<ConPop>("ConPop", ui.gameObject, active: false);
		conPop.Back = back;
		conPop.aSeoulStuffManager = seoul;
		conPop.ItemSprite = Named<UnityEngine.Sprite>("god01_level", "god03_level", "kim_level", "hangang_nosukja", "hangang_naksikkun", "senator_level",
			"trainer", "girl_level", "boss_level", "gray_level", "manager_level", "forein_level");
		var upgrade = Script<CtrUpgradeScroll>("CtrUpgradeScroll", ui.gameObject, active: false);
		var shop = Script<CtrShopScroll>("CtrShopScroll", ui.gameObject, active: false);
		shop.Pop02 = Obj("Pop02", shop.gameObject, active: false);
		shop.aHanganStuffManager = hangang;
		shop.aSeoulStuffManager = seoul;
		shop.aOfficeStuffManager = office;
		var getPop = Script<GetPop>("GetPop", ui.gameObject, active: false);
		getPop.ItemSprite = Named<UnityEngine.Sprite>("shit", "shoes", "fish");
		ui.ConversePop = conPop.gameObject;
		// The same popup object serves both fields.
		ui.UpgradePop = ui.Upgrade = upgrade.gameObject;
		ui.ShopPop = shop.gameObject;
		ui.GetPop = getPop.gameObject;
		ui.Mission = Script<MissionPop>("MissionPop", ui.gameObject, active: false).gameObject;
		ui.Rank = Script<RankPop>("RankPop", ui.gameObject, active: false).gameObject;
		ui.SachePop = Script<SachePop>("SachePop", ui.gameObject, active: false).gameObject;
		var ending = Script<Ending>("Ending", ui.gameObject, active: false);
		// Only bg01 starts shown; bg02 to bg06 start hidden.
		for (int i = 1; i <= 6; i++) Sprite("bg0" + i, ending.gameObject, "ending0" + i, i == 1);
		ui.EndObj = ending.gameObject;
		ui.EarnPan = Obj("EarnPan", ui.gameObject, active: false);
		ui.BoosterGroup = Obj("BoosterGroup", ui.gameObject, active: false);
		ui.Item = Obj("Item", ui.gameObject, active: false);
		ui.Env = Obj("Env", ui.gameObject, active: false);
		ui.aHanganStuffManager = hangang;
		ui.aOfficeStuffManager = office;
		ui.aFisher = fisher;
		// Must run before the next line, or earn_txt is still null there.
		Fill(ui);
		ui.earn_txt.text = "돈벌기";

		var touch = Script<JungjaTouchManager>("JungjaTouchManager", tag: "jungja_touch");
		touch.MomentMessagePopObj = Script<MomentMessagePop>("MomentMessagePop", touch.gameObject, active: false).gameObject;
		touch.ExplePop = Script<TextPop>("ExplePop", touch.gameObject, active: false).gameObject;
		touch.aGreenTimer = Script<GiftTimer>("GreenTimer", touch.gameObject, active: false);
		touch.aRedTimer = Script<GiftTimer>("RedTimer", touch.gameObject, active: false);
		touch.MainCamera = camera;
		touch.bg_camera_t = camera.transform;
		touch.Don = coins["Don"];
		touch.Gold = coins["Gold"];
		touch.Dollor = coins["Dollor"];
		touch.Bosuk = coins["Bosuk"];
		touch.Train = train;
		touch.STrain = sTrain;
		touch.SWalker = Prefab("SWalker", "walker");
		touch.SWalker01 = Prefab("SWalker01", "walker01");
		touch.SForein = forein;
		touch.Sheep = sheep;
		touch.OfficeConsumer = consumer;
		touch.Arrow = arrow;
		touch.consumer_start_pos_t = Obj("consumer_start_pos_t", touch.gameObject, -500, 0).transform;
		// Eight markers at x 600 and y 0, 100, and so on up to 700.
		touch.jpA = Enumerable.Range(0, 8).Select(i => Obj("jp" + i, touch.gameObject, 600, i * 100).transform).ToArray();
		touch.don_pos_t = Obj("don_pos_t", touch.gameObject, 0, -300).transform;
		// The floor: a solid 1000 by 20 box at y -500 with no body, so it never moves.
		Box(Obj("col", touch.gameObject, 0, -500), 1000, 20, false);
		// Must run before the next line, or sky_txt is still null there.
		Fill(touch);
		touch.sky_txt.text = "하늘나라";

		var bg = Script<BGManager>("BGManager", tag: "bg_manager");
		Sprite("dish", Obj("dish_obj", bg.gameObject), "");
		Sprite("obj", Obj("kim", bg.gameObject), "").AddComponent<tk2dSpriteAnimator>();
		bg.aHanganStuffManager = hangang;
		bg.Hangang = hangang.gameObject;
		bg.Seoul = seoul.gameObject;
		bg.Office = office.gameObject;
		bg.Rain = rain;
		bg.Hangang_Boss = hangangBoss;
		bg.Seoul_Boss = seoulBoss;
		bg.Seoul_Girl = seoulGirl;
		bg.Office_Girl = officeGirl;
		bg.desk_t = desks;
		bg.consumer_entrance_pos_t = entrance;
		bg.bg_move = Obj("bg_move", bg.gameObject, active: false);

		var kim = Script<Kim>("Kim", tag: "kim");
		kim.soul_t = Sprite("soul", kim.gameObject, "soul", false).transform;
		kim.transform.localPosition = new Vector3(0, 101, 0);
		var story = Script<StoryManager>("StoryManager");
		story.VoicePop = Script<TextPop>("VoicePop", story.gameObject, active: false).gameObject;

		// Fills every public field still empty on every script in the scene, the prefabs included,
		// since they stay roots until the next line; children that Fill adds here are not visited
		// in turn, because the list is taken first.
		foreach (GameObject go in Engine.SceneObjects().ToArray())
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
				Fill(mb);
		// The prefabs leave the roots while Engine.Load is still building, before its Awake pass,
		// so their scripts don't wake while they remain prefabs; Clone copies the public fields
		// filled above.
		foreach (GameObject prefab in prefabs) Engine.MakePrefab(prefab);
	}

	/// <summary>
	/// Example: earn_txt under UIManager gives UIManager/earn_txt.
	/// </summary>
	static string Path(Transform t) => t.parent == null ? t.gameObject.name : Path(t.parent) + "/" + t.gameObject.name;

	/// <summary>Each active object that shows a text or a sprite, by its path.</summary>
	public static IEnumerable<string> Screen()
	{
		foreach (GameObject go in Engine.SceneObjects())
		{
			if (!go.activeInHierarchy) continue;
			TextMesh mesh = go.GetComponent<TextMesh>();
			// A TextMesh counts only while its colour's alpha is above 0; otherwise, or when there
			// is none, the first that is not null is shown: a Text's text, then an Image's sprite
			// name, then the tk2dSprite's name.
			string shown = mesh != null && mesh.color.a > 0 ? mesh.text : go.GetComponent<Text>()?.text ?? go.GetComponent<Image>()?.sprite?.name
				?? go.GetComponent<tk2dSprite>()?.spriteName;
			// Line breaks become " / ", so each object takes one output line.
			if (!string.IsNullOrEmpty(shown)) yield return Path(go.transform) + ": " + shown.Replace("\n", " / ");
		}
	}

	/// <summary>Plays one typed command in the next frame, as Unity's event system does; wait runs the game first.</summary>
	public static void Do(string line)
	{
		// Splits into at most four words, and the fourth keeps its spaces: click X SetText hello
		// world sends "hello world" as a single argument.
		string[] words = line.Trim().Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		// The number is read with the invariant culture, so 0.5 means half a second in any locale.
		// wait 2 runs 100 frames, then one more frame with no command, because the first word is
		// blanked.
		if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
		{
			Engine.Run(seconds);
			words[0] = "";
		}
		// Set before Frame so that Input.touchCount is 1 during that frame.
		if (words[0] == "touch") Engine.Tap();
		// The command runs inside Frame before Update, so a script's Update sees its effect in the
		// same frame.
		Engine.Frame(() =>
		{
			GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
			// click needs at least a name and a method, and hide exactly a name; any other word
			// count falls through to the unknown-command message.
			if ((words[0] == "click" && words.Length >= 3) || (words[0] == "hide" && words.Length == 2))
			{
				// A name that is not found prints a message; otherwise hide makes the object
				// inactive, and click sends the method with the fourth word as its argument, or
				// null when there is none.
				if (target == null) Console.WriteLine("no active object named " + words[1]);
				else if (words[0] == "hide") target.SetActive(false);
				else target.SendMessage(words[2], words.Length > 3 ? words[3] : null);
			}
			else if (words[0] == "show")
			{
				foreach (string shown in Screen()) Console.WriteLine(shown);
			}
			else if (words[0] != "" && words[0] != "touch")
			{
				// A blanked wait and a touch reach here with nothing left to do, so they print
				// nothing.
				Console.WriteLine("unknown command: " + line.Trim());
			}
		});
	}
}

// The example plays the part of Unity's editor and of the players' fingers: it builds each scene's objects with
// their fields filled as the inspector would, loads "title", then turns typed lines into taps and frames.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Example {
	public static void Main() {
		Start();
		// Shows the four commands, then the title scene as text.
		Console.WriteLine("tap NAME, press NAME, release NAME, wait N\n" + Engine.Text());
		string line;
		while ((line = Console.ReadLine()) != null) {
			Play(line);
			Console.WriteLine(Engine.Text());
		}
	}

	public static void Start() {
		// Engine.Load runs these after clearing all but kept objects, so each scene builds
		// everything it needs on every load.
		Engine.scenes["title"] = () => {
			Menu("start", 0);
			Menu("credits", 1);
			var temp = new GameObject("temp");
			temp.AddComponent<SelectionState>();
			temp.AddComponent<dontdestroy>();
		};
		Engine.scenes["credits"] = () => Menu("back", 2);
		Engine.scenes["char"] = Select;
		Engine.scenes["Scene1"] = Battle;
		Engine.Begin("title");
	}

	// One line of a player's: tap NAME, press NAME, release NAME (then one frame), or wait N (frames).
	public static void Play(string line) {
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length != 2) return;
		// wait N runs N frames, and any other command, or a wait with no number, runs one: "wait
		// 298" gives 298 and "wait x" gives 1, while a negative count runs none.
		int frames = words[0] == "wait" && int.TryParse(words[1], out int n) ? n : 1;
		var target = GameObject.Find(words[1]);
		if (target == null && words[0] != "wait") Console.WriteLine("no " + words[1] + " in this scene");
		// tap reaches scripts through OnMouseDown, and press and release reach pointer handlers
		// with an empty PointerEventData.
		if (words[0] == "tap") target?.SendMessage("OnMouseDown");
		if (words[0] == "press") target?.SendMessage("OnPointerDown", new PointerEventData());
		if (words[0] == "release") target?.SendMessage("OnPointerUp", new PointerEventData());
		for (int i = 0; i < frames; i++) Engine.Frame();
	}

	static void Menu(string name, int id) => new GameObject(name).AddComponent<mainmenu>().ButtonId = id;

	static void Select() {
		var chara = new GameObject("char").AddComponent<character>();
		// Each empty GameObject field of the character gets an object named after that field, so
		// it can be found by that name.
		Fill(chara, name => new GameObject(name));
		// charselect reads the ids in this order: 0 and 2 step the two players' choices, and 1 and
		// 3 mark each player ready.
		string[] buttons = { "next1", "ready1", "next2", "ready2" };
		for (int i = 0; i < 4; i++) {
			var button = new GameObject(buttons[i]).AddComponent<charselect>();
			button.ButtonId = i;
			button.chara = chara;
		}
		Menu("back", 3);
	}

	static void Battle() {
		// The planes are set before Fill runs, because Fill skips fields that are already set and
		// would otherwise make empty plane1 and plane2 objects.
		var manager = new GameObject("GameManager").AddComponent<GameManager>();
		manager.plane1 = new GameObject("plane1");
		manager.plane2 = new GameObject("plane2");
		// Plane two is turned 180 degrees, so its up vector is (0, -1) and it flies down toward
		// plane one.
		manager.plane1.transform.position = new Vector3(0, -2);
		manager.plane2.transform.position = new Vector3(0, 2);
		manager.plane2.transform.Rotate(Vector3.forward * 180);
		var one = manager.PlaneOne = Plane<plane>(manager.plane1, 1);
		var two = manager.PlaneTwo = Plane<plane2>(manager.plane2, 2);
		one.flash = Ui<opacity>("flash1");
		two.flash = Ui<opacity>("flash2");
		// Fields whose names contain "win" become prefabs that stay out of the scene until cloned;
		// the other empty ones become scene objects.
		Fill(manager, name => name.Contains("win") ? Engine.Prefab(name) : new GameObject(name));
		for (int i = 1; i <= 3; i++) {
			var locate = new GameObject("locate" + i).transform;
			locate.position = new Vector3(0, 2 - i);
			// GameManager needs public fields named locate1 to locate3; they get points at y 1, 0
			// and -1.
			typeof(GameManager).GetField(locate.gameObject.name).SetValue(manager, locate);
		}
		manager.camera = new GameObject("camera").AddComponent<Camera>();
		manager.camera.transform.position = new Vector3(0, 0, -12);
		manager.effect = Ui<opacity2>("overlay");
		Ui<PlaneOneHealthBar>("healthbar1").hape = one;
		Ui<PlaneTwoHealthBar>("healthbar2").hape = two;
		string[] turns = { "right1", "left1", "right2", "left2" };
		for (int i = 0; i < 4; i++) {
			var turn = new GameObject(turns[i]).AddComponent<control>();
			turn.ID = i;
			turn.target = i < 2 ? manager.plane1 : manager.plane2;
			turn.PlaneOne = one;
			turn.PlaneTwo = two;
		}
	}

	// A plane's script with its collider, explosion and its player's bullets of each type, tagged "bulletN".
	static T Plane<T>(GameObject body, int player) where T : MonoBehaviour, new() {
		// With radii 0.3 and 0.1, a bullet touches a plane once their centres are less than 0.4
		// apart.
		body.AddComponent<Collider2D>().radius = 0.3f;
		var script = body.AddComponent<T>();
		// For player 1, the field bullet2 becomes the prefab p1bullet2 tagged bullet1, which is
		// the tag plane2 takes damage from.
		Fill(script, name => name == "explosion" ? Explosion() : Shot("p" + player + name, "bullet" + player));
		return script;
	}

	static GameObject Shot(string name, string tag) {
		// The template never runs or collides; only its clones do.
		var shot = Engine.Prefab(name, tag);
		shot.AddComponent<bullet>();
		shot.AddComponent<Rigidbody2D>();
		shot.AddComponent<Collider2D>().radius = 0.1f;
		return shot;
	}

	static GameObject Explosion() {
		var explosion = Engine.Prefab("explosion");
		explosion.AddComponent<explode>();
		return explosion;
	}

	static T Ui<T>(string name) where T : MonoBehaviour, new() {
		var ui = new GameObject(name);
		ui.AddComponent<Image>();
		return ui.AddComponent<T>();
	}

	// One object, made by make, for each GameObject field that the inspector would fill and is still empty.
	static void Fill(object script, Func<string, GameObject> make) {
		// GetFields gives only public instance fields, so private fields and fields already set
		// are left alone.
		foreach (var field in script.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject) && f.GetValue(script) == null))
			field.SetValue(script, make(field.Name));
	}
}

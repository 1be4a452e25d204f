/*
 * Builds both game scenes in code. Register hands Engine one builder per level name, and each
 * builder creates GameObjects, adds the game's components and fills the fields those components
 * read, using the small helpers Make, Add, Text, Sound and Clip. Objects passed through
 * Engine.Prefab become templates that scripts copy later. The menu screens sit side by side along
 * x (Main Screen 0, Settings -20, Level Selection -40, Game Type Selection -60, Store -80, Gun
 * Selection -100), so the GUI camera's x tells Host.MenuScreen which screen is shown. The static
 * buttons map is refilled each time MainMenu runs and is read by Host.Click.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Unity's part: builds the game's two scenes from its own components, with the inspector values
/// the scripts need. Art is blank: sprites and images are empty objects, and lock images and arrows
/// carry a text so that the screen command shows them. Prefabs are objects outside the scene.
/// </summary>
public static class Scenes
{
	/// <summary>The named places of the menu that the GUI camera moves between.</summary>
	public static readonly string[] menuScreens = { "Main Screen", "Level Selection Screen", "Game Type Selection", "Store Screen", "Gun Selection Screen" };

	/// <summary>The buttons that the game hides to refuse them, by their message.</summary>
	public static readonly Dictionary<string, GameObject> buttons = new Dictionary<string, GameObject>();

	/// <summary>
	/// Main Menu is added first, which fits Host.Show treating loadedLevel 0 as the menu; the names
	/// must match the ones passed to Application.LoadLevel.
	/// </summary>
	public static void Register()
	{
		Engine.AddLevel("Main Menu", MainMenu);
		Engine.AddLevel("Game Play", GamePlay);
	}

	/// <summary>
	/// The position is local, so under a parent it is an offset: "Play Button" at (0, -2) under
	/// Main Screen, which sits at the origin, ends up at world (0, -2, 0). A null parent leaves the
	/// object at the root.
	/// </summary>
	static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// Each call makes a new GameObject named for its role, so every component added this way sits
	/// alone on its own object; z is always 0 here.
	/// </summary>
	static T Add<T>(string name, Transform parent = null, float x = 0, float y = 0) where T : Component, new()
	{
		return Make(name, parent, x, y).AddComponent<T>();
	}

	/// <summary>
	/// The text starts empty unless given; most of these are filled in later by the scripts that
	/// hold them.
	/// </summary>
	static TextMesh Text(string name, Transform parent, float x, float y, string text = "")
	{
		TextMesh mesh = Add<TextMesh>(name, parent, x, y);
		mesh.text = text;
		return mesh;
	}

	/// <summary>
	/// Returns the same object it deactivated, so it can wrap a Make or Text call inline.
	/// </summary>
	static GameObject Hidden(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// Every source gets its own empty clip named after it. The tag defaults to "Untagged"; only
	/// the music sources are given "Music".
	/// </summary>
	static AudioSource Sound(string name, Transform parent, string tag = "Untagged")
	{
		AudioSource source = Add<AudioSource>(name, parent);
		source.clip = new AudioClip { name = name };
		source.gameObject.tag = tag;
		return source;
	}

	/// <summary>
	/// Two variants named "&lt;name&gt; 1" and "&lt;name&gt; 2", e.g. "Player Hurt 1" and "Player
	/// Hurt 2".
	/// </summary>
	static AudioSource[] Sounds(string name, Transform parent)
	{
		return new[] { Sound(name + " 1", parent), Sound(name + " 2", parent) };
	}

	/// <summary>A placeholder clip that carries the animation events the scripts name, as (method, time) pairs.</summary>
	static void Clip(Animation animation, string name, float length, WrapMode wrapMode, params object[] events)
	{
		// Events are read as (string, float) pairs and cast by unboxing, so times must be float
		// literals such as 0.5f; a double 0.5 would fail the cast.
		AnimationClip clip = new AnimationClip { length = length, wrapMode = wrapMode };
		for (int i = 0; i < events.Length; i += 2)
			clip.AddEvent(new AnimationEvent { functionName = (string)events[i], time = (float)events[i + 1] });
		animation.AddClip(clip, name);
	}

	/// <summary>
	/// Sets the world position; cameras here have no parent.
	/// </summary>
	static Camera Camera(string name, float x, float y, float z)
	{
		Camera camera = Add<Camera>(name);
		camera.transform.position = new Vector3(x, y, z);
		return camera;
	}

	/// <summary>What both scenes have: the EZ GUI manager, the fader and the back key.</summary>
	static UIPanel Common(params Camera[] cameras)
	{
		// The fader's FaderScript gets every camera of the scene: MainMenu passes the GUI camera
		// only, GamePlay passes both.
		GameObject fader = Make("Fader");
		UIPanel panel = fader.AddComponent<UIPanel>();
		fader.AddComponent<Renderer>();
		fader.AddComponent<FaderScript>().cameras = cameras;
		Add<UIManager>("UIManager");
		Add<AndroidEscapeButton>("AndroidEscapeButton");
		return panel;
	}

	static void MainMenu()
	{
		// At x 0 the GUI camera starts facing Main Screen.
		Camera gui = Camera("GUI Camera", 0, 0, 10);
		UIPanel fader = Common(gui);
		// The camera mover gets the fader panel built by Common.
		gui.gameObject.AddComponent<MainMenuCameraMovement>().faderPanel = fader;
		Sound("Button Tap Sound", null);
		// Menu Music is the only menu sound tagged "Music", and it loops.
		Sound("Menu Music", null, "Music").loop = true;

		Transform main = Make("Main Screen").transform;
		UIController ui = Add<UIController>("UIController");
		ui.playButton = Make("Play Button", main, 0, -2);
		ui.bestScoreText = Text("Best Score", main, -6, 4);
		ui.gamePoint = Text("XP Points", main, 6, 4);
		ui.showTournamentButton = Make("Tournament Button", main, 0, -4);
		Text("Label", ui.showTournamentButton.transform, 0, 0, "Tournament");
		GameObject gun = Make("Menu Gun", main, 0, 1);
		Animation fire = gun.AddComponent<Animation>();
		// A 1.5 s looping clip: the spark shows and the fire sound plays at 0.5 s, and the spark
		// hides at 0.6 s. The next line makes it the default clip.
		Clip(fire, "Fire", 1.5f, WrapMode.Loop, "ShowSpark", 0.5f, "PlayGunFireSound", 0.5f, "HideSpark", 0.6f);
		fire.clip = fire["Fire"].clip;
		MainMenuGunFireScript gunFire = gun.AddComponent<MainMenuGunFireScript>();
		// The spark starts hidden until the ShowSpark event.
		gunFire.sparkGo = Hidden(Make("Spark", gun.transform));
		gunFire.gunFireSound = Sound("Gun Fire Sound", gun.transform);

		// Settings at x -20 is not in menuScreens, so with the camera there Host.MenuScreen finds
		// no match and returns null.
		Transform settings = Make("Settings", null, -20, 0).transform;
		settings.gameObject.AddComponent<SettingScreenScript>().restoreStuffs = new[] { Make("Restore Button", settings, 0, -3) };
		AudioSettings audio = settings.gameObject.AddComponent<AudioSettings>();
		audio.soundButton = Add<UIStateToggleBtn>("Sound Button", settings, -2, 1);
		audio.musicButton = Add<UIStateToggleBtn>("Music Button", settings, 2, 1);
		audio.soundText = Text("Sound Text", settings, -2, 0);
		audio.musicText = Text("Music Text", settings, 2, 0);

		GunTypeSelection type = Add<GunTypeSelection>("Game Type Selection", null, -60, 0);
		type.gamePoint = Text("XP Points", type.transform, 6, 4);

		LevelSelectionScreen levels = Add<LevelSelectionScreen>("Level Selection Screen", null, -40, 0);
		levels.gamePoint = Text("XP Points", levels.transform, 6, 4);
		levels.levelText = Text("Level", levels.transform, 0, 1);
		levels.rankText = Text("Rank", levels.transform, 0, 0);
		// Lock images are TextMesh objects reading "(locked)" so that the screen command lists
		// them while they are active.
		levels.lockImage = Text("Lock", levels.transform, 0, -1, "(locked)").gameObject;

		ScrollGunSelectionScript guns = Add<ScrollGunSelectionScript>("Gun Selection Screen", null, -100, 0);
		guns.gamePoint = Text("XP Points", guns.transform, 6, 4);
		guns.scrollList = Add<UIScrollList>("Gun List", guns.transform, -5, 3);
		// Built without a parent and then turned into a prefab; GunItemScript.ApplySettings
		// renames each copy to "Gun N".
		GameObject item = Make("Gun Item");
		GunItemScript gunItem = item.AddComponent<GunItemScript>();
		gunItem.gunName = Text("Name", item.transform, 0, 0);
		gunItem.lockImage = Text("Lock", item.transform, 2, 0, "(locked)").gameObject;
		guns.gunItemPrefab = Engine.Prefab(item);

		SelectedGunScript selected = Add<SelectedGunScript>("Selected Gun", guns.transform, 3, 0);
		Transform panel = selected.transform;
		// Six names, indexed by gun index in GunItemScript.ApplySettings.
		selected.gunNames = new[] { "Pistol", "Revolver", "Shotgun", "Uzi", "Rifle", "Machine Gun" };
		selected.gunImage = Add<PackedSprite>("Gun Image", panel, 0, 3);
		selected.gunName = Text("Gun Name", panel, 0, 2);
		selected.lockImage = Text("Lock", panel, 0, 1, "(locked)").gameObject;
		selected.damageText = Text("Damage", panel, 0, 0);
		selected.fireRateText = Text("Fire Rate", panel, 0, -1);
		selected.capacity = Text("Cartridge", panel, 0, -2);
		selected.startButton = Make("Start Button", panel, 0, -3);
		selected.unlockGunButton = Make("Unlock Gun Button", panel, 0, -4);
		// Keys are the messages that Host.Click receives; Click refuses one when its object is
		// inactive in the hierarchy. The indexer overwrites older entries, so after the menu is
		// rebuilt the map points at the new objects.
		buttons["StartButtonClicked"] = selected.startButton;
		buttons["UnlockGunButtonClicked"] = selected.unlockGunButton;
		buttons["PlayTournamentButtonClicked"] = ui.showTournamentButton;

		StoreScreenScript store = Add<StoreScreenScript>("Store Screen", null, -80, 0);
		store.itemScrollList = Add<UIScrollList>("Item List", store.transform, 0, 2);
		store.themeButton = Make("Themes Button", store.transform, -3, 2).transform;
		store.stuntButton = Make("Stunts Button", store.transform, 3, 2).transform;
		// Two theme items and one other item, each a prefab from StoreItem carrying its product
		// type.
		store.FSThemePrefabs = new[] { StoreItem("Theme 1", InAppType.UnlockGun), StoreItem("Theme 2", InAppType.UnlockAllGuns) };
		store.FSOtherPrefabs = new[] { StoreItem("Stunt 1", InAppType.CoinPack) };

		// These get no fields set. Host's call command finds the instance of NativeAlertManager,
		// NativeSocialScript or MyADMobScript through FindObjectsOfType.
		Add<InAppController>("InAppController");
		Add<InAppControllerAndroid>("InAppControllerAndroid");
		Add<NativeAlertManager>("NativeAlertManager");
		Add<GooglePlayScript>("GooglePlayScript");
		Add<NativeSocialScript>("NativeSocialScript");
		Add<MyADMobScript>("MyADMobScript");
	}

	/// <summary>A store item: the list button with its collider, its buy icon and the item's script.</summary>
	static GameObject StoreItem(string name, InAppType type)
	{
		// The item gets a BoxCollider, a "Buy" sprite, a StoreItemScript with its product type and
		// a "Title" text showing the item name.
		GameObject item = Make(name);
		item.AddComponent<UIListItem>();
		item.AddComponent<BoxCollider>();
		Add<PackedSprite>("Buy", item.transform);
		Add<StoreItemScript>("StoreItemScript", item.transform).inAppType = type;
		Text("Title", item.transform, 0, 0, name);
		return Engine.Prefab(item);
	}

	static void GamePlay()
	{
		// Tagged "MainCamera" so that Camera.main finds it, as GameManager.GameIsOver and
		// Host.Show need. Its BackGroundTouch turns taps into shots.
		Camera main = Camera("Main Camera", 0, -1, 8);
		main.tag = "MainCamera";
		main.gameObject.AddComponent<BackGroundTouch>();
		// At y 40, the same height as the HUD and popups, so the GUI camera sees them away from
		// the play area.
		Camera gui = Camera("GUI Camera", 0, 40, 10);
		Common(main, gui);
		Add<GameManager>("GameManager");
		Add<GameOperationScript>("GameOperationScript");
		Add<ZombieManager>("ZombieManager");
		Add<PointerScript>("Pointer");
		Add<AudioSettings>("AudioSettings");
		// With center y -5.5 and height 1 the floor's top face is at y -5. It spans x -30 to 30
		// and z -35 to 5.
		BoxCollider floor = Add<BoxCollider>("Floor");
		floor.tag = "Floor";
		floor.center = new Vector3(0, -5.5f, -15);
		floor.size = new Vector3(60, 1, 40);

		SoundFxManager sounds = Add<SoundFxManager>("SoundFxManager");
		Transform s = sounds.transform;
		sounds.buttonTapSound = Sound("Button Tap", s);
		sounds.screenTappedSound = Sound("Screen Tapped", s);
		sounds.gameOverSound = Sound("Game Over", s);
		// Game Music and Theme Music are the only sources tagged "Music"; only Theme Music loops.
		sounds.gameMusic = Sound("Game Music", s, "Music");
		sounds.pointScored = Sound("Point Scored", s);
		sounds.zombieBloodSound = Sound("Zombie Blood", s);
		sounds.gunReloadSound = Sound("Gun Reload", s);
		sounds.dryFireSound = Sound("Dry Fire", s);
		sounds.themeMusic = Sound("Theme Music", s, "Music");
		sounds.themeMusic.loop = true;
		sounds.instructionChageSound = Sound("Instruction Change", s);
		sounds.playerHurtSounds = Sounds("Player Hurt", s);
		sounds.zombieHurtSounds = Sounds("Zombie Hurt", s);
		sounds.zombieDeathSounds = Sounds("Zombie Death", s);

		// The HUD is at y 40, in the GUI camera's view.
		GamePlayGUI hud = Add<GamePlayGUI>("GamePlayGUI", null, 0, 40);
		hud.healthText = Text("Health", hud.transform, -6, 4);
		hud.statsText = Text("Stats", hud.transform, 0, 4);
		hud.tournamentScoreText = Text("Tournament Score", hud.transform, 6, 4);
		hud.gamePoint = Text("XP Points", hud.transform, 6, 3);

		// One pause prefab serves both GameUIController and GamePrefabs.pausePrefeb.
		GameObject pause = Popup("Pause Popup", "Paused");
		Add<GameUIController>("GameUIController").pauseScreenPopupPrefab = pause;
		GameEffectScript effect = Add<GameEffectScript>("Blood Effect");
		effect.bloodSprite = effect.gameObject.AddComponent<UIPanel>();
		effect.gameObject.AddComponent<Renderer>();
		// The blood overlay gets its own UIPanel and Renderer, with render value 4000.
		effect.gameObject.AddComponent<SetRenderQue>().SetRenderValue = 4000;

		// The time bar sits at y 44, above the HUD row.
		TimeManager time = Add<TimeManager>("TimeManager", null, 0, 44);
		time.slider = Add<UISlider>("Time Bar", time.transform);
		time.whiteImage = Make("White Image", time.transform);

		GameObject player = Make("Player");
		player.AddComponent<PlayerScript>();
		// One player prefab repeated once per entry of GameConstant.gunDamage, so every gun index
		// finds an entry, and all entries are the same object.
		Add<SetPlayerScript>("SetPlayerScript").playerPrefebs = Enumerable.Repeat(Engine.Prefab(player), GameConstant.gunDamage.Length).ToArray();

		ZombieGeneration generation = Add<ZombieGeneration>("ZombieGeneration");
		// Fifteen zombie kinds, prefab indices 0 to 14, the range that LevelData's pairs use.
		generation.zombiesPrefabs = Enumerable.Range(0, 15).Select(Zombie).ToArray();

		GamePrefabs prefabs = Add<GamePrefabs>("GamePrefabs");
		prefabs.bloodPrefeb = Engine.Prefab(Make("Blood"));
		prefabs.floorSparkPrefebPfx = Engine.Prefab(Make("Floor Spark"));
		prefabs.attackTextPrefeb = Popup("Attack Text", "Attack!");
		prefabs.bulletReloadTextPrefeb = Popup("Reload Text", "Reload");
		prefabs.pausePrefeb = pause;

		// The game over popup sits at y 40.5, z 3; the other popups use y 40, z 3.
		GameObject over = Make("Game Over Popup", null, 0, 40.5f, 3);
		GameOverPopupScript overScript = over.AddComponent<GameOverPopupScript>();
		overScript.headShot = Text("Head Shots", over.transform, -3, 1);
		overScript.totalShot = Text("Shots", over.transform, -3, 0);
		overScript.totalHit = Text("Kills", over.transform, -3, -1);
		overScript.xpPointText = Text("XP Earned", over.transform, -3, -2);
		overScript.tournamentScoreLabeltxt = Text("Tournament Score Label", over.transform, 0, -3, "Tournament Score");
		overScript.tournamentScoretxt = Text("Tournament Score", over.transform, 3, -3);
		prefabs.gameOverPrefeb = Engine.Prefab(over);

		GameObject clear = Make("Level Clear Popup", null, 0, 40, 3);
		LevelClearScript clearScript = clear.AddComponent<LevelClearScript>();
		clearScript.levelText = Text("Level", clear.transform, 0, 1);
		clearScript.rankText = Text("Rank", clear.transform, 0, 0);
		prefabs.levelClearPrefeb = Engine.Prefab(clear);

		GameObject tutorial = Make("Tutorial");
		TutorialScriptGamePlay steps = tutorial.AddComponent<TutorialScriptGamePlay>();
		// Four instruction lines for the tutorial to step through.
		steps.instructionText = new[] { "Zombies are coming!", "Tap where you aim", "Each tap fires a shot", "Head shots kill fastest" };
		steps.infoText = Text("Info", tutorial.transform, 0, 1);
		steps.tapToCont = Text("Tap To Continue", tutorial.transform, 0, -1, "Tap to continue");
		// The continue prompt and both arrows start hidden.
		Hidden(steps.tapToCont.gameObject);
		steps.arrowAim = Hidden(Text("Aim Arrow", tutorial.transform, -2, 0, "--> aim").gameObject);
		steps.arrowShoot = Hidden(Text("Shoot Arrow", tutorial.transform, 2, 0, "--> shoot").gameObject);
		steps.stripGo = Make("Strip", tutorial.transform);
		prefabs.tutorailPrefeb = Engine.Prefab(tutorial);
	}

	static GameObject Popup(string name, string text)
	{
		// Popups are built at (0, 40, 3), in the GUI camera's area.
		GameObject popup = Make(name, null, 0, 40, 3);
		Text("Text", popup.transform, 0, 0, text);
		return Engine.Prefab(popup);
	}

	/// <summary>
	/// A zombie: the root walks and sways, its image carries the animations and their events, and
	/// a box collider for each body part. Later kinds take more to kill.
	/// </summary>
	static GameObject Zombie(int kind)
	{
		// Names run "Zombie 1" to "Zombie 15" for kinds 0 to 14.
		GameObject root = Make("Zombie " + (kind + 1));
		root.tag = "Zombie";
		ZombieModalScript zombie = root.AddComponent<ZombieModalScript>();
		root.AddComponent<ZombieRandomMovement>();
		// Integer division groups kinds by five: kinds 0–4 get 100, 5–9 get 120, 10–14 get 140.
		zombie.maxHealth = 100 + 20 * (kind / 5);
		// A head shot does 100, equal to the base health.
		zombie.headShotDamage = 100;
		zombie.idleAnimName = "Idle";
		zombie.wallAnimName = "Walk";
		zombie.attackAnimName = "Attack";
		zombie.headShotAnimName = "Head Hit";
		zombie.chestShotAnimName = "Chest Hit";
		zombie.abdomenShotAnimName = "Abdomen Hit";
		zombie.legsShotAnimName = "Legs Hit";
		zombie.deathFrontAnimName = "Death Front";
		zombie.deathBackAnimName = "Death Back";

		GameObject image = Make("Image", root.transform);
		zombie.zombiAnim = image;
		Animation animation = image.AddComponent<Animation>();
		// Nothing plays until the zombie's script starts a clip by name.
		animation.playAutomatically = false;
		Clip(animation, "Idle", 1, WrapMode.Loop);
		Clip(animation, "Walk", 1, WrapMode.Loop);
		// Attack loops and fires AttackPlayer at 0.5 s on each pass.
		Clip(animation, "Attack", 1, WrapMode.Loop, "AttackPlayer", 0.5f);
		// The hit clips play once for 0.5 s and fire PlayZombieWalkAnim at 0.45 s, just before
		// they end.
		foreach (string hit in new[] { "Head Hit", "Chest Hit", "Abdomen Hit", "Legs Hit" })
			Clip(animation, hit, 0.5f, WrapMode.Once, "PlayZombieWalkAnim", 0.45f);
		// Both death clips fire PlayDeathAnim at 0.5 s.
		Clip(animation, "Death Front", 1, WrapMode.Once, "PlayDeathAnim", 0.5f);
		Clip(animation, "Death Back", 1, WrapMode.Once, "PlayDeathAnim", 0.5f);
		image.AddComponent<PackedSprite>();
		image.AddComponent<Renderer>();
		ZombieAnimationEventScript events = image.AddComponent<ZombieAnimationEventScript>();
		// The event script on the image is linked back to the root's ZombieModalScript and to the
		// image's texture changer.
		events.ZombieModalScriptinstance = zombie;
		events.textureChangerScriptReff = image.AddComponent<ZombieTextureChanger>();

		// Head, chest, abdomen, legs: Host.Show lists them in this order.
		zombie.zombieColliders = new Collider[]
		{
			Part(root, "Head", 4.4f, 0.6f, 0.6f), Part(root, "Chest", 3.6f, 1, 1),
			Part(root, "Abdomen", 2.8f, 0.8f, 0.6f), Part(root, "Legs", 1.25f, 0.8f, 2.5f)
		};
		return Engine.Prefab(root);
	}

	/// <summary>
	/// The box is centred at the given height, and its tag is the part name, which Host.Show
	/// lowercases. The parts stack without gaps: legs 1.25 ± 1.25 covers 0 to 2.5, abdomen 2.5 to
	/// 3.1, chest 3.1 to 4.1, head 4.1 to 4.7.
	/// </summary>
	static Collider Part(GameObject zombie, string part, float height, float width, float tall)
	{
		BoxCollider box = Add<BoxCollider>(part, zombie.transform, 0, height);
		box.tag = part;
		box.size = new Vector3(width, tall, 0.4f);
		return box;
	}
}

// The scenes, built in code with the values that the inspector would hold.
using System.Linq;
using Shop;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Unknown names fall through and build nothing, which leaves the scene empty after LoadLevel
    /// has cleared it, as Movie does; Loding is the name that ZGameClass.LoadScene loads.
    /// </summary>
    public static void Build(string name)
    {
        switch (name)
        {
            case "Menu": Menu(); break;
            case "Loding": Loding(); break;
            case "Shop": MainShop(); break;
            case "Movie": break;
            case "Level": Level(); break;
            case "Try": Try(); break;
        }
    }

    /// <summary>
    /// The GameObject constructor registers the object with PlayerLoop, so it takes part in frames
    /// from its creation; a null parent makes it a root.
    /// </summary>
    static GameObject Make(string name, Transform parent, float x = 0, float y = 0)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.parent = parent;
        gameObject.transform.position = new Vector3(x, y, 0);
        return gameObject;
    }

    /// <summary>
    /// Each component gets an object of its own under the given name, so Show prints it on a line
    /// of its own.
    /// </summary>
    static T Add<T>(string name, Transform parent, float x = 0, float y = 0) where T : Component, new()
    {
        return Make(name, parent, x, y).AddComponent<T>();
    }

    /// <summary>
    /// Names are numbered from 0: Many&lt;UISprite&gt;("Star", t, 3) gives Star0, Star1 and Star2.
    /// </summary>
    static T[] Many<T>(string name, Transform parent, int count) where T : Component, new()
    {
        return Enumerable.Range(0, count).Select(i => Add<T>(name + i, parent)).ToArray();
    }

    /// <summary>
    /// Square in x and y with a depth of 1; this size is what Raycast and the trigger test compare
    /// against.
    /// </summary>
    static BoxCollider Box(GameObject gameObject, float size)
    {
        BoxCollider box = gameObject.AddComponent<BoxCollider>();
        box.size = new Vector3(size, size, 1);
        return box;
    }

    static void Menu()
    {
        ZSound sound = Add<ZSound>("Sound", null);
        // A single source at index 0, which ZSound.PlaySound uses for SourceType.UI, the enum's
        // first value.
        sound.audioSource = new[] { sound.gameObject.AddComponent<AudioSource>() };
        ZMenu menu = Add<ZMenu>("Menu", null);
        ZLevelVIew view = Add<ZLevelVIew>("LevelView", null);
        view.zMenu = menu;
        menu.levelButton = new ZLevelButton[24];
        for (int i = 0; i < 24; i++)
        {
            // Six columns and four rows, one unit apart: button 7 sits at (1, -1) and button 23 at
            // (5, -3).
            ZLevelButton button = Add<ZLevelButton>("Button", view.transform, i % 6, -(i / 6));
            Transform t = button.transform;
            button.showLevelMesh = button.gameObject.AddComponent<MeshRenderer>();
            button.showLevelBg = button.gameObject.AddComponent<ZSprite>();
            button.selectShow = Add<UISprite>("Select", t);
            button.showLevelCount = Add<UILabel>("Level", t);
            button.padGold = Add<UILabel>("Price", t);
            button.unLocokLevel = Many<UISprite>("Star", t, 3);
            button.showLevel = Many<UISprite>("Mark", t, 3);
            button.closeShow = Add<UISprite>("Close", t);
            button.goldShow = Add<UISprite>("GoldIcon", t);
            button.ferverShow = Add<UISprite>("Fever", t);
            button.lockShow = Add<UISprite>("Lock", t);
            // What the view's refresh left in the inspector.
            button.SetIndext(i);
            button.UpdateShowSprite();
            button.SetZLevelView(view);
            menu.levelButton[i] = button;
        }
    }

    static void Loding()
    {
        ZToNull loading = Add<ZToNull>("Loading", null);
        loading.yieldTime = 1;
        loading.bgMeshRenderer = loading.gameObject.AddComponent<MeshRenderer>();
        loading.title = Add<UILabel>("Title", loading.transform);
        loading.body = Add<UILabel>("Body", loading.transform);
        loading.sl = Add<UISlider>("Slider", loading.transform);
    }

    static void MainShop()
    {
        MainShop shop = Add<MainShop>("Shop", null);
        // Two root panels; MainShop.Start hides the one that is not ZGameClass.shopShowPanel, and
        // all three players sit under Panel_0.
        shop.showPanel = new[] { Make("Panel_0", null), Make("Panel_1", null) };
        shop.updateLevel = new UpdateLevel[3];
        for (int i = 0; i < 3; i++)
        {
            // Players stand three units apart, at x 0, 3 and 6.
            UpdateLevel player = Add<UpdateLevel>("Player_" + i, shop.showPanel[0].transform, i * 3);
            Transform t = player.transform;
            player.showLevel = Enumerable.Range(0, 5).Select(j => Make("Level_" + j, t)).ToArray();
            player.hp = Add<UILabel>("Hp", t);
            player.force = Add<UILabel>("Force", t);
            player.showPay = Add<UILabel>("Pay", t);
            player.showSprite = new[] { Add<UISprite>("Player", t) };
            player.updateLevelSprite = new[] { Add<UISprite>("Update", t) };
            player.zRotation = Add<ZRotation>("Model", t);
            player.showMesh = player.zRotation.gameObject.AddComponent<MeshRenderer>();
            int character = i;
            // Six textures for each character, named after its index: character 1 gets Player1_0
            // through Player1_5.
            player.showTexture = Enumerable.Range(0, 6).Select(j => new Texture2D { name = "Player" + character + "_" + j }).ToArray();
            player.blackBg = Make("Black", t);
            player.blackBg.SetActiveRecursively(false);
            shop.updateLevel[i] = player;
        }
    }

    static void Level()
    {
        Camera camera = Add<Camera>("Camera", null);
        ZInputTouch input = camera.gameObject.AddComponent<ZInputTouch>();
        input.rayCamera = camera;
        // Two-unit boxes: touch -2 -3 lands on Button_Left, whose box spans x -3 to -1 and y -4 to
        // -2, since the camera maps a screen point straight to the same x and y.
        Box(Make("Button_Left", null, -2, -3), 2);
        Box(Make("Button_Right", null, 2, -3), 2);

        GameObject ball = Make("Ball", null);
        ball.tag = "Player";
        Box(ball, 1);
        ball.AddComponent<PlayersProperty>().playerType = PlayerType.Ball;
        input.playerControl = ball.AddComponent<PlayerControl>();

        // A one-unit box at x 3: the one-unit ball starting at x 0 first overlaps it at x 3,
        // because the overlap test needs a gap under 1 and at x 2 the gap is exactly 1.
        WinTag win = Add<WinTag>("WinTag", null, 3);
        Box(win.gameObject, 1);
        win.ani = win.gameObject.AddComponent<Animation>();
        win.ani.AddClip(new AnimationClip { length = 1 }, "Up");
        win.ani.AddClip(new AnimationClip { length = 1 }, "UpNormal");
        GameObject gui = Make("GUICamera", null);
        gui.tag = "GUICamera";
        gui.AddComponent<GUICamera>();

        TableChange table = Add<TableChange>("Table", null);
        table.meshRender = table.gameObject.AddComponent<MeshRenderer>();

        Streamer streamer = Add<Streamer>("Streamer", null);
        streamer.intervalTime = 1;
        streamer.showTextureMove = Many<ZTextureMove>("Streamer_", streamer.transform, 3);
        // Each mover needs a MeshRenderer, because ZTextureMove.Update reads its material through
        // GetComponent<MeshRenderer>() once canMove is set; at speed 0.5 the scale x rises by
        // 0.025 in each 0.05-second frame.
        foreach (ZTextureMove move in streamer.showTextureMove)
        {
            move.speed = 0.5f;
            move.gameObject.AddComponent<MeshRenderer>();
        }

        ZItion ition = Add<ZItion>("ZItion", null);
        ition.meshRender = ition.gameObject.AddComponent<MeshRenderer>();
        ition.maxCount = 1;
        ition.addRatio = 0.5f;

        StartState state = Add<StartState>("StartState", null);
        state.changeRotation = state.gameObject.AddComponent<TweenRotation>();
        // The tweens turn the object from 0 to 90 degrees about z and grow it from scale 1 to 2;
        // they stay disabled until Play is called, which enables them.
        state.changeRotation.to = new Vector3(0, 0, 90);
        state.changeScale = state.gameObject.AddComponent<TweenScale>();
        state.changeScale.from = new Vector3(1, 1, 1);
        state.changeScale.to = new Vector3(2, 2, 2);
        state.changeRotation.enabled = state.changeScale.enabled = false;

        FloorProp floor = Add<FloorProp>("FloorProp", null);
        // Three states, each holding a zero rotation until it is filled.
        floor.objectState = new FloorProp.ObjectState[3];
        floor.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 30));
        floor.gameObject.AddComponent<TryUpdate>().floorProp = floor;
    }

    static void Try()
    {
        GameObject tryObject = Make("Try", null);
        tryObject.AddComponent<TryByte>();
        tryObject.AddComponent<TryCollider>();
        Box(tryObject, 1);
        tryObject.AddComponent<TryGameObject>();
        tryObject.AddComponent<TryQ>();
        tryObject.AddComponent<TouchBegin>();
        tryObject.AddComponent<TryGUI>();
        // Overlaps the trigger from the start, so it enters on the first frame.
        Box(Make("Cube", null, 0.5f), 1);
    }
}

/*
 * Registers a builder with Engine for each of the four scenes, after creating the two materials
 * those scenes share. Each builder makes named GameObjects, adds components and wires their public
 * fields, filling private fields of Model and MVC by reflection through Set. Sprites, clips and
 * materials are new objects that carry only a name, the per-skin ones numbered from 0 to
 * GameData.SkinCount minus one. The helpers at the end make named objects under a parent, buttons
 * with an Image, ranking rows, and floor and obstacle prefabs.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's four scenes, built in code as the scene files would hold them. Art and sound are
/// blank, named placeholders. Components wake in the order they are added here.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Created once in Register and given both to the Ball scene's SkinView and to the Theme
    /// scene's SkinConttoller as the current skins, so scenes built after Register hold the same
    /// two objects; Commands.Show prints their names.
    /// </summary>
    public static Material floorSkin;
    public static Material obstacleSkin;

    public static void Register()
    {
        floorSkin = new Material { name = "floor 0" };
        obstacleSkin = new Material { name = "obstacle 0" };
        // Only registers the builders under their names; Program then opens Loading through
        // Engine.Start.
        Engine.AddScene("Loading", Loading);
        Engine.AddScene("ball", Ball);
        Engine.AddScene("Rank", Rank);
        Engine.AddScene("Theme", Theme);
    }

    static void Loading()
    {
        SoundManager sound = Add<SoundManager>("SoundManager");
        // Both AudioSources are children of the SoundManager object.
        sound.soundEffect = Add<AudioSource>("SoundEffect", sound.transform);
        sound.soundBroken = Add<AudioSource>("SoundBroken", sound.transform);
        sound.uiClick = new AudioClip { name = "uiClick" };
        sound.speedUpBroken = new AudioClip { name = "speedUpBroken" };
        sound.jump = new AudioClip { name = "jump" };
        sound.nomarlBroken = new AudioClip { name = "nomarlBroken" };
        sound.unlockSkin = new AudioClip { name = "unlockSkin" };
        sound.passLevel = new AudioClip { name = "passLevel" };
        Add<GameInit>("GameInit");
        Transform canvas = Make("Canvas").transform;
        // The loading bar is a child of Canvas, while its SliderController sits at the root, with
        // a duration of 2 seconds.
        SliderController loading = Add<SliderController>("SliderController");
        loading.slider = Add<Slider>("LoadingBar", canvas);
        loading.duration = 2f;
    }

    static void Ball()
    {
        Camera camera = Add<Camera>("Main Camera");
        // This starting local position is copied into CameraController.offsetPosition below, so
        // changing it here changes both.
        camera.transform.localPosition = new Vector3(0, 4, -8);
        // Two floor layouts and two obstacle models: the round floor has four round pieces and no
        // gap, FloorA five solid pieces and FloorB four, each of those two with one gap.
        ObstaclesConfig config = new ObstaclesConfig
        {
            obstacleFloorInterval = 2f,
            levelInterval = 2f,
            floorAngle = 30f,
            rotateSpeed = 4.5f,
            playerStartPositon = new Vector3(0, 1.5f, 0),
            roundFloorPrefab = Floor("RoundFloor", 4, 0),
            obstaclePrefabs = new[] { Floor("FloorA", 0, 5), Floor("FloorB", 0, 4) },
            sectorObstaclePrefab = Obstacle("Sector"),
            straightDoorObstaclePrefab = Obstacle("StraightDoor"),
            brokenObstaclePrefab = Engine.Prefab(Make("BrokenObstacle")),
            brokenRoundFloorPrefab = Engine.Prefab(Make("BrokenRoundFloor")),
        };
        Add<ObstaclesConfigSingleton>("ObstaclesConfig").obstaclesConfig = config;
        Make("AnimationContainer");
        LevelAxis levelAxis = Add<LevelAxis>("LevelAxis");
        levelAxis.speed = 0.2f;
        InputController input = Add<InputController>("InputController");
        CameraController cameraController = Add<CameraController>("CameraController");
        cameraController.offsetPosition = camera.transform.localPosition;
        Controller controller = Add<Controller>("Controller");
        Model model = Add<Model>("Model");
        // Model keeps levelAxis in a private field, so Set writes it by reflection.
        Set(model, "levelAxis", levelAxis);

        Transform canvas = Make("Canvas").transform;
        GameBackgound background = Add<GameBackgound>("GameBackground", canvas);
        background.nomarlImage = Add<Image>("Background", background.transform);
        // One background sprite per skin, named "background 0" up to SkinCount minus one.
        background.sprite = Sprites("background", GameData.SkinCount);
        LevelInfo levelInfo = Add<LevelInfo>("LevelInfo", canvas);
        levelInfo.curLevelText = Add<Text>("CurrentLevel", levelInfo.transform);
        levelInfo.nextLevelText = Add<Text>("NextLevel", levelInfo.transform);
        levelInfo.levelProgress = Add<Slider>("LevelProgress", levelInfo.transform);
        ScoreInfo scoreInfo = Add<ScoreInfo>("ScoreInfo", canvas);
        scoreInfo.curScoreText = Add<Text>("Score", scoreInfo.transform);
        scoreInfo.bestScoreText = Add<Text>("Best", scoreInfo.transform);
        SkinInfo skinInfo = Add<SkinInfo>("SkinInfo", canvas);
        skinInfo.text = skinInfo.gameObject.AddComponent<Text>();
        GameOver gameOver = Add<GameOver>("GameOver", canvas);
        gameOver.ResetGameButton = Press("Reset", gameOver.transform);
        gameOver.advertisingButton = Press("Ad", gameOver.transform);
        // Game over starts inactive, as do the two option buttons and the skin popup below.
        gameOver.gameObject.SetActive(false);
        Text help = Add<Text>("Help", canvas);
        help.text = "Swipe to turn the tower";

        UIButton menu = Add<UIButton>("Menu", canvas);
        menu.option = Press("Option", menu.transform);
        menu.rank = Press("Rank", menu.transform);
        menu.theme = Press("Theme", menu.transform);
        menu.share = Press("Share", menu.transform);
        Option option = Add<Option>("Options", menu.transform);
        option.button = menu.option;
        // Chained assignment: Option and the menu hold the same Sound and Shake buttons, and
        // Option's image fields read those buttons' image property.
        option.soundImageBg = menu.sound = Press("Sound", option.transform);
        option.shakeImageBg = menu.shake = Press("Shake", option.transform);
        option.soundImage = option.soundImageBg.image;
        option.shakeImage = option.shakeImageBg.image;
        option.soundImageBg.gameObject.SetActive(false);
        option.shakeImageBg.gameObject.SetActive(false);
        option.soundPosition = Make("SoundAnchor", option.transform).transform;
        // Two anchors 120 units apart, to the left of the options object, at x -120 and -240.
        option.soundPosition.localPosition = new Vector3(-120, 0, 0);
        option.shakePosition = Make("ShakeAnchor", option.transform).transform;
        option.shakePosition.localPosition = new Vector3(-240, 0, 0);
        option.soundOpen = new Sprite { name = "sound on" };
        option.soundClose = new Sprite { name = "sound off" };
        option.shakeOpen = new Sprite { name = "vibration on" };
        option.shakeClose = new Sprite { name = "vibration off" };
        option.showType = Option.ShowType.Show;
        option.duration = 0.3f;

        PreviewSkin preview = Add<PreviewSkin>("PreviewSkin", canvas);
        preview.previewButton = Press("Preview", preview.transform);
        preview.iconImage = preview.previewButton.image;
        preview.iconSprites = Sprites("preview", GameData.SkinCount);
        SkinView skinView = Add<SkinView>("SkinView", canvas);
        skinView.previewSkin = preview;
        skinView.gameBackgound = background;
        skinView.skin = Add<Image>("SkinPopup", canvas);
        skinView.skinIconImage = Add<Image>("SkinIcon", skinView.skin.transform);
        skinView.OkButton = Press("SkinOK", skinView.skin.transform);
        skinView.skin.gameObject.SetActive(false);
        skinView.skinIcon = Sprites("skin", GameData.SkinCount);
        skinView.floorMaterial = Materials("floor");
        skinView.obstacleMaterila = Materials("obstacle");
        skinView.curFloorSkin = floorSkin;
        skinView.curObstacleSkin = obstacleSkin;
        PlayerNameInput nameInput = Add<PlayerNameInput>("NameInput", canvas);
        nameInput.inputField = Add<InputField>("NameField", nameInput.transform);
        // The field's text component and the name label are one and the same Text object.
        nameInput.inputField.textComponent = nameInput.playerName = Add<Text>("NameText", nameInput.inputField.transform);
        nameInput.okButton = Press("NameOK", nameInput.transform);

        // View goes on the Canvas object itself rather than on a child, so Show does not list it
        // among the panels.
        View view = canvas.gameObject.AddComponent<View>();
        view.uiButton = menu;
        view.levelInfo = levelInfo;
        view.scoreInfo = scoreInfo;
        view.gameBackgound = background;
        view.gameOver = gameOver;
        view.themeButton = menu.theme;
        view.help = help.gameObject;
        view.skinView = skinView;
        view.playerNameInput = nameInput;
        gameOver.con = view;

        MVC mvc = Add<MVC>("MVC");
        GameLevelController game = Add<GameLevelController>("GameLevelController");
        game.levelAxis = levelAxis.transform;
        game.skinInfo = skinInfo;
        Player player = Add<Player>("Ball");
        // The ball starts at the config's start position, (0, 1.5, 0), so the two stay in step.
        player.transform.localPosition = config.playerStartPositon;
        player.speed = 0.225f;
        player.height = 1.2f;
        player.startUpSpeed = -30f;
        player.minUpSpeed = -5f;
        player.minDownSpeed = 5f;
        player.maxDownSpeed = 30f;
        player.boom = Add<ParticleSystem>("Boom", player.transform);
        player.speedLine = Add<ParticleSystem>("SpeedLine", player.transform);
        player.nomarlTrailing = Make("NormalTrail", player.transform);
        player.SpeedTrailing = Make("SpeedTrail", player.transform);

        cameraController.player = player;
        controller.cameraController = cameraController;
        controller.inputController = input;
        controller.gameLevelController = game;
        // MVC's four references are private fields, filled by reflection once all four objects
        // exist.
        Set(mvc, "model", model);
        Set(mvc, "view", view);
        Set(mvc, "controller", controller);
        Set(mvc, "player", player);
        // The scene's own listeners.
        input.startGameEvent.AddListener(scoreInfo.OnStartGame);
        gameOver.ResetGameButton.onClick.AddListener(scoreInfo.OnResetGame);
        gameOver.advertisingButton.onClick.AddListener(gameOver.ResetAdGame);
    }

    static void Rank()
    {
        Transform canvas = Make("Canvas").transform;
        RankController rank = Add<RankController>("RankController", canvas);
        rank.button = Press("Back", canvas);
        rank.rankItems = new List<RankItem>();
        // Ten rows, Row1 to Row10, then a separate SelfRank row, all directly under the same
        // Canvas.
        for (int i = 1; i <= 10; i++)
        {
            rank.rankItems.Add(Row("Row" + i, canvas));
        }
        rank.selfRank = Row("SelfRank", canvas);
    }

    static void Theme()
    {
        Transform canvas = Make("Canvas").transform;
        SkinConttoller skins = Add<SkinConttoller>("SkinController", canvas);
        skins.background = Add<Image>("Background", canvas);
        skins.obstacleFloorSkin = Materials("floor");
        skins.obstacleBlcokSkin = Materials("obstacle");
        skins.sprites = Sprites("background", GameData.SkinCount);
        skins.selectSprite = new Sprite { name = "selected" };
        skins.nomarlSprite = new Sprite { name = "normal" };
        skins.questionSprite = new Sprite { name = "question" };
        skins.materialObstacleFloor = floorSkin;
        skins.materialObstacleBlcok = obstacleSkin;
        skins.backButton = Press("Back", canvas);
        // One SkinButton per skin; index i builds SkinButton i, Skin i, Lock i and Particle i.
        skins.buttons = new SkinButton[GameData.SkinCount];
        for (int i = 0; i < skins.buttons.Length; i++)
        {
            SkinButton skin = skins.buttons[i] = Add<SkinButton>("SkinButton" + i, canvas);
            skin.button = Press("Skin" + i, skin.transform);
            skin.image = Add<Image>("Lock" + i, skin.transform);
            // Each lock icon is its own Sprite instance, all of them named "lock".
            skin.image.sprite = new Sprite { name = "lock" };
            skin.skinParticle = Make("Particle" + i, skin.transform);
        }
        // The Theme component is added last and gets the filled controller.
        Add<Theme>("Theme", canvas).skinConttoller = skins;
    }

    /// <summary>
    /// SetParent with worldPositionStays false keeps the local values; a null parent leaves the
    /// object at the root.
    /// </summary>
    static GameObject Make(string name, Transform parent = null)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent, false);
        return gameObject;
    }

    /// <summary>
    /// One new named object per component; the new() constraint limits T to components with a
    /// public parameterless constructor.
    /// </summary>
    static T Add<T>(string name, Transform parent = null) where T : Component, new()
    {
        return Make(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// The Image is added before the Button, and its sprite takes the button's name, e.g. "Reset";
    /// only the Button is returned.
    /// </summary>
    static Button Press(string name, Transform parent)
    {
        GameObject gameObject = Make(name, parent);
        gameObject.AddComponent<Image>().sprite = new Sprite { name = name };
        return gameObject.AddComponent<Button>();
    }

    static RankItem Row(string name, Transform parent)
    {
        RankItem row = Add<RankItem>(name, parent);
        row.labelImage = Add<Image>(name + " Badge", row.transform);
        row.playerNameText = Add<Text>(name + " Name", row.transform);
        row.playerScoreText = Add<Text>(name + " Score", row.transform);
        row.rankText = Add<Text>(name + " Rank", row.transform);
        // Each row gets four badge sprites in this order: gold, silver, bronze, plain.
        row.sprites = new[] { "gold", "silver", "bronze", "plain" }.ToSprites();
        return row;
    }

    /// <summary>
    /// Extension method on a string array: one named Sprite per name, in the same order; an empty
    /// array gives an empty array.
    /// </summary>
    static Sprite[] ToSprites(this string[] names)
    {
        Sprite[] sprites = new Sprite[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            sprites[i] = new Sprite { name = names[i] };
        }
        return sprites;
    }

    /// <summary>
    /// Numbers the names from 0: Sprites("skin", 3) gives "skin 0", "skin 1" and "skin 2"; a count
    /// of 0 gives an empty array.
    /// </summary>
    static Sprite[] Sprites(string name, int count)
    {
        string[] names = new string[count];
        for (int i = 0; i < count; i++)
        {
            names[i] = name + " " + i;
        }
        return names.ToSprites();
    }

    static Material[] Materials(string name)
    {
        // Always GameData.SkinCount materials, named like the sprites, "floor 0" and up.
        Material[] materials = new Material[GameData.SkinCount];
        for (int i = 0; i < materials.Length; i++)
        {
            materials[i] = new Material { name = name + " " + i };
        }
        return materials;
    }

    /// <summary>
    /// A floor prefab: round pieces, or solid pieces around one gap.
    /// </summary>
    static GameObject Floor(string name, int roundPieces, int solidPieces)
    {
        GameObject floor = Engine.Prefab(Make(name));
        floor.AddComponent<ObstacleFloor>();
        for (int i = 0; i < roundPieces; i++)
        {
            Add<RoundBlcok>("Round" + i, floor.transform);
        }
        // Solid pieces split 300 degrees evenly: five pieces give a width of 60, so piece 2 spans
        // 120 to 180 and the last ends at 300, leaving 300 to 360 without a solid piece. With no
        // solid pieces the divisor is 1, avoiding a division by zero, and the width goes unused.
        float width = 300f / (solidPieces == 0 ? 1 : solidPieces);
        for (int i = 0; i < solidPieces; i++)
        {
            NormalBlock block = Add<NormalBlock>("Solid" + i, floor.transform);
            block.minAngle = i * width;
            block.MaxAngle = (i + 1) * width;
        }
        // Only floors with solid pieces get a gap, and its ScoreBlock object carries the Collider
        // that Commands.Contact passes with OnTriggerEnter.
        if (solidPieces > 0)
        {
            Add<ScoreBlock>("Gap", floor.transform).gameObject.AddComponent<Collider>();
        }
        return floor;
    }

    static GameObject Obstacle(string name)
    {
        // Each obstacle prefab carries its ObstacleBlock and a Collider on the same object.
        GameObject obstacle = Engine.Prefab(Make(name));
        obstacle.AddComponent<ObstacleBlock>();
        obstacle.AddComponent<Collider>();
        return obstacle;
    }

    /// <summary>
    /// Fills a private [SerializeField] field, as the scene file does.
    /// </summary>
    static void Set(object target, string field, object value)
    {
        // GetField looks only for non-public instance fields on the object's runtime type; a name
        // it does not find gives null, and SetValue then throws a NullReferenceException.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}

// The example host's scenes: each builds, as a scene would hold them, the objects that one of the game's
// scripts needs (inactive while their fields are set), and says what line to print after each frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Maps each script name accepted on the command line to its builder. A builder gets the
    /// arguments after the name and returns a Scene that is not yet started; Build starts it.
    /// </summary>
    public static Dictionary<string, Func<string[], Scene>> All = new Dictionary<string, Func<string[], Scene>>() {
        { "TestCrouchCharCtrl", crouch },
        { "TestFixedArraySizeSerialization", fixedArray },
        { "TestInstancing", instancing },
        { "TestLinks", links },
        { "TestPanning", panning },
        { "TestTouches", touches },
        { "TestUnityTexture2D", texture },
        { "TransparencySortMode", sortMode },
        { "OnBecameVisibleProxy", visibleProxy },
        { "TestSpriteOrientate", spriteOrientate },
        { "tk2dSpriteTweakTest", spriteTweak },
        { "TestTk2dSpriteChangeCollection", spriteChangeCollection },
        { "VertexModifier", vertexModifier },
        { "MenuOptionsLanguage", languages },
        { "TestWWW", www },
        { "iTweenIntegrationTest", tween },
        { "AchievementTable", achievements },
        { "BaseSlaveColor", slaveColor },
        { "ZenritroBlockDoorItem", doorItem },
        { "ZenritroBeamBoxCollideDatabase", beamDatabase },
        { "ZenritroBeamBoxCollider", beamCollider },
    };

    /// <summary>
    /// Empties the engine's scene and builds the named one.
    /// </summary>
    public static Scene Build(string _name, params string[] _args)
    {
        Host.NewScene();
        // Start runs only after the builder has returned with every field set.
        return All[_name](_args).Start();
    }

    /// <summary>
    /// A given _parent makes the object its child through the transforms; without one the object
    /// has no parent.
    /// </summary>
    static GameObject make(string _name, GameObject _parent = null)
    {
        GameObject gameObject = new GameObject(_name);
        gameObject.SetActive(false);
        if (_parent != null)
        {
            gameObject.transform.parent = _parent.transform;
        }
        return gameObject;
    }

    /// <summary>
    /// Asset is left null, so Scene's set and call work on Main's components. Builders about an
    /// asset pass null for Main and Script and set Asset afterwards.
    /// </summary>
    static Scene scene(GameObject _main, MonoBehaviour _script, Func<string> _describe)
    {
        Scene scene = new Scene();
        scene.Main = _main;
        scene.Script = _script;
        scene.Describe = _describe;
        return scene;
    }

    /// <summary>
    /// Names must match exactly, so copies are found by Unity's "(Clone)" suffix and the original
    /// is not counted.
    /// </summary>
    static List<GameObject> named(string _name)
    {
        return Host.Objects.FindAll(g => g.name == _name);
    }

    /// <summary>
    /// The camera is placed at (0, 0, -10) and returned, so sortMode can make it the scene's Main.
    /// </summary>
    static GameObject camera()
    {
        GameObject camera = make("Camera");
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0f, 0f, -10f);
        return camera;
    }

    /// <summary>
    /// A height of 2 with center (0, 1, 0) puts the capsule's bottom at the object's origin (1 - 2
    /// / 2 = 0) and its top at y = 2.
    /// </summary>
    static Scene crouch(string[] _args)
    {
        GameObject player = make("Player");
        CharacterController controller = player.AddComponent<CharacterController>();
        controller.height = 2f;
        controller.center = new Vector3(0f, 1f, 0f);
        return scene(player, player.AddComponent<TestCrouchCharCtrl>(), () => "position " + player.transform.position + ", height " + controller.height + ", center " + controller.center);
    }

    /// <summary>
    /// The Creator's Template is the Connectors object itself. Describe walks every object holding
    /// TestFixedArraySizeSerialization, so any copies are listed by name next to the original.
    /// </summary>
    static Scene fixedArray(string[] _args)
    {
        GameObject connectors = make("Connectors");
        TestFixedArraySizeSerialization script = connectors.AddComponent<TestFixedArraySizeSerialization>();
        make("Creator").AddComponent<TestFixedArraySizeSerialization_Creator>().Template = connectors;
        return scene(connectors, script, () =>
        {
            string line = "ConnectorN:";
            foreach (GameObject gameObject in Host.Objects)
            {
                TestFixedArraySizeSerialization copy = gameObject.GetComponent<TestFixedArraySizeSerialization>();
                if (copy != null)
                {
                    line += " " + gameObject.name + "=" + copy.ConnectorN;
                }
            }
            return line;
        });
    }

    /// <summary>
    /// The prefab is itself a scene object, and only objects named "TestPrefab(Clone)" are counted,
    /// so the original never adds to the number.
    /// </summary>
    static Scene instancing(string[] _args)
    {
        GameObject spawner = make("Spawner");
        TestInstancing script = spawner.AddComponent<TestInstancing>();
        script.TestPrefab = make("TestPrefab").transform;
        return scene(spawner, script, () => "copies of TestPrefab: " + named("TestPrefab(Clone)").Count);
    }

    static Scene links(string[] _args)
    {
        GameObject linker = make("Linker");
        TestLinks script = linker.AddComponent<TestLinks>();
        script.m_links1 = make("Link1");
        script.m_links2 = make("Link2").transform;
        return scene(linker, script, () => "m_links1 == null: " + (script.m_links1 == null));
    }

    static Scene panning(string[] _args)
    {
        GameObject speaker = make("Speaker");
        AudioSource source = speaker.AddComponent<AudioSource>();
        return scene(speaker, speaker.AddComponent<TestPanning>(), () => "audio enabled " + source.enabled + ", playing " + source.isPlaying);
    }

    /// <summary>
    /// The cube gets a Renderer so that its copies' material colour can be read. The line lists
    /// every "DebugCube(Clone)" with its active state, position and colour; with no copies it is
    /// just "cubes:".
    /// </summary>
    static Scene touches(string[] _args)
    {
        camera();
        GameObject cube = make("DebugCube");
        cube.AddComponent<Renderer>();
        GameObject toucher = make("Toucher");
        TestTouches script = toucher.AddComponent<TestTouches>();
        script.DebugCube = cube;
        return scene(toucher, script, () =>
        {
            string line = "cubes:";
            foreach (GameObject copy in named("DebugCube(Clone)"))
            {
                line += " [" + (copy.activeSelf ? "active" : "inactive") + " at " + copy.transform.position + ", " + copy.renderer.material.color + "]";
            }
            return line;
        });
    }

    /// <summary>
    /// An optional first argument "WxH" sizes the texture, so "256x128" splits into 256 and 128 for
    /// Texture2D(256, 128). A value without 'x' throws at size[1]. Without the argument,
    /// TestTexture is not set here.
    /// </summary>
    static Scene texture(string[] _args)
    {
        GameObject viewer = make("TextureViewer");
        TestUnityTexture2D script = viewer.AddComponent<TestUnityTexture2D>();
        if (_args.Length > 0)
        {
            string[] size = _args[0].Split('x');
            script.TestTexture = new Texture2D(int.Parse(size[0]), int.Parse(size[1]));
        }
        return scene(viewer, script, () => "texture: " + (script.TestTexture == null ? "none" : script.TestTexture.width + "x" + script.TestTexture.height));
    }

    /// <summary>
    /// global:: selects the game's TransparencySortMode script, not UnityEngine's enum of the same
    /// name; the camera is both Main and the object described.
    /// </summary>
    static Scene sortMode(string[] _args)
    {
        GameObject gameObject = camera();
        return scene(gameObject, gameObject.AddComponent<global::TransparencySortMode>(), () => "camera transparencySortMode: " + gameObject.GetComponent<Camera>().transparencySortMode);
    }

    /// <summary>
    /// Both callbacks only log and the line is fixed, so which callback ran shows only in the log.
    /// </summary>
    static Scene visibleProxy(string[] _args)
    {
        GameObject gameObject = make("Proxied");
        OnBecameVisibleProxy proxy = gameObject.AddComponent<OnBecameVisibleProxy>();
        proxy.Register(() => Debug.Log("visible callback"), () => Debug.Log("invisible callback"));
        return scene(gameObject, proxy, () => "proxy registered");
    }

    /// <summary>
    /// Only the camera and an empty object are made. The line says "no sprite" until a
    /// ZenritroSprite exists on the object or its children; it then gives the sprite's colour,
    /// scale and z angle to two decimals.
    /// </summary>
    static Scene spriteOrientate(string[] _args)
    {
        camera();
        GameObject gameObject = make("Orientate");
        return scene(gameObject, gameObject.AddComponent<TestSpriteOrientate>(), () =>
        {
            ZenritroSprite sprite = gameObject.transform.GetComponentInChildren<ZenritroSprite>();
            return sprite == null ? "no sprite" : sprite.name + " " + sprite.gameObject.renderer.material.color + ", size " + sprite.transform.localScale + ", angle " + sprite.transform.localEulerAngles.z.ToString("0.00");
        });
    }

    static Scene spriteTweak(string[] _args)
    {
        GameObject gameObject = make("Sprite");
        tk2dSprite sprite = gameObject.AddComponent<tk2dSprite>();
        return scene(gameObject, gameObject.AddComponent<tk2dSpriteTweakTest>(), () => "spriteId " + sprite.spriteId);
    }

    /// <summary>
    /// The sprite sits on the Visual child, and VisualBase points the block at that child; the line
    /// shows that child's spriteId.
    /// </summary>
    static Scene spriteChangeCollection(string[] _args)
    {
        GameObject block = make("Block");
        GameObject visual = make("Visual", block);
        tk2dSprite sprite = visual.AddComponent<tk2dSprite>();
        block.AddComponent<ZenritroBlockBase>().VisualBase = visual;
        return scene(block, block.AddComponent<TestTk2dSpriteChangeCollection>(), () => "spriteId " + sprite.spriteId);
    }

    /// <summary>
    /// Sprite and VertexModifier are siblings under Plant; the line lists the sprite's vertices in
    /// index order, from 0 to GetVertexNum() - 1.
    /// </summary>
    static Scene vertexModifier(string[] _args)
    {
        GameObject plant = make("Plant");
        tk2dSprite sprite = make("Sprite", plant).AddComponent<tk2dSprite>();
        GameObject modifier = make("VertexModifier", plant);
        return scene(modifier, modifier.AddComponent<VertexModifier>(), () =>
        {
            string line = "vertices:";
            for (int i = 0; i < sprite.GetVertexNum(); i++)
            {
                line += " " + sprite.GetVertex(i);
            }
            return line;
        });
    }

    /// <summary>
    /// The arguments are language files, each named after its language.
    /// </summary>
    static Scene languages(string[] _args)
    {
        Localization localization = make("Localization").AddComponent<Localization>();
        // One TextAsset is made per argument, in argument order; with no arguments the array is
        // empty.
        localization.languages = new TextAsset[_args.Length];
        for (int i = 0; i < _args.Length; i++)
        {
            // Each file is read whole, and its name without folder or extension becomes the
            // asset's name, so "lang/English.txt" gives "English".
            localization.languages[i] = new TextAsset(File.ReadAllText(_args[i]));
            localization.languages[i].name = Path.GetFileNameWithoutExtension(_args[i]);
        }
        // The popup is on the same object as MenuOptionsLanguage and is handed to it through
        // languagePopup.
        GameObject menu = make("Menu");
        UIPopupList popup = menu.AddComponent<UIPopupList>();
        MenuOptionsLanguage script = menu.AddComponent<MenuOptionsLanguage>();
        script.languagePopup = popup;
        GameObject title = make("Title");
        UILabel label = title.AddComponent<UILabel>();
        UILocalize localize = title.AddComponent<UILocalize>();
        // Two keys and a format with two placeholders, {0} and {1}, one per key, are set on the
        // same object as the Title label.
        localize.keys = new string[] { "title", "score" };
        localize.format = "{0}: {1}";
        return scene(menu, script, () => "language " + localization.currentLanguageName + ", popup " + popup.value + " of [" + string.Join(", ", popup.items) + "], label \"" + label.text + "\"");
    }

    /// <summary>
    /// The levels folder sits under Unity's persistent data path. The line lists the paths of its
    /// files, or "none" while the folder does not exist.
    /// </summary>
    static Scene www(string[] _args)
    {
        GameObject gameObject = make("Downloader");
        string levels = ZenritroUtil.AppdataPath + "/levels/";
        return scene(gameObject, gameObject.AddComponent<TestWWW>(), () => "saved levels: " + (Directory.Exists(levels) ? string.Join(", ", Directory.GetFiles(levels)) : "none"));
    }

    static Scene tween(string[] _args)
    {
        GameObject gameObject = make("Tweened");
        return scene(gameObject, gameObject.AddComponent<iTweenIntegrationTest>(), () => "scale " + gameObject.transform.localScale + ", position " + gameObject.transform.position);
    }

    /// <summary>
    /// Each achievement gets its field's name as id, as the asset's data would.
    /// </summary>
    static Scene achievements(string[] _args)
    {
        // The table is a ScriptableObject made in memory, with no GameObject.
        AchievementTable table = ScriptableObject.CreateInstance<AchievementTable>();
        // Every public field of type AchievementData gets its own field name as id; fields of
        // other types are skipped.
        foreach (FieldInfo field in typeof(AchievementTable).GetFields())
        {
            if (field.FieldType == typeof(AchievementData))
            {
                ((AchievementData)field.GetValue(table)).id = field.Name;
            }
        }
        // Main and Script are null, so Asset makes set and call work on the table; the line counts
        // table.achievements and joins their ids.
        Scene scene = Scenes.scene(null, null, () =>
        {
            List<string> ids = new List<string>();
            foreach (AchievementData achievement in table.achievements)
            {
                ids.Add(achievement.id);
            }
            return table.achievements.Length + " achievements: " + string.Join(", ", ids);
        });
        scene.Asset = table;
        return scene;
    }

    /// <summary>
    /// Both colours get alpha 0.5 and the slave is the master's child; the line shows the slave's
    /// own colour beside its combinedColor.
    /// </summary>
    static Scene slaveColor(string[] _args)
    {
        GameObject master = make("Master");
        master.AddComponent<MasterColor>().color.a = 0.5f;
        GameObject slave = make("Slave", master);
        MasterColor color = slave.AddComponent<MasterColor>();
        color.color.a = 0.5f;
        return scene(slave, color, () => "color " + color.color + ", combinedColor " + color.combinedColor);
    }

    static Scene doorItem(string[] _args)
    {
        GameObject door = make("Door");
        ZenritroBlockDoorItem item = door.AddComponent<ZenritroBlockDoorItem>();
        return scene(door, item, () => "expand " + item.ExpandDirX + "," + item.ExpandDirY + ", playing " + item.PlayingAnimation + ", CanBeSaved " + item.CanBeSaved() + ", useArchive " + item.useArchive);
    }

    /// <summary>
    /// Makes an object named _name holding a ZenritroBeamBoxCollider with the given Size and
    /// Center; the object starts inactive, as make leaves it.
    /// </summary>
    static ZenritroBeamBoxCollider beam(string _name, Vector3 _size, Vector3 _center)
    {
        ZenritroBeamBoxCollider collider = make(_name).AddComponent<ZenritroBeamBoxCollider>();
        collider.Size = _size;
        collider.Center = _center;
        return collider;
    }

    /// <summary>
    /// The asset as Unity loads it, and two beams, A and B, to write from and tweak.
    /// </summary>
    static Scene beamDatabase(string[] _args)
    {
        // A is offset to (0.25, 0.75, 1) and turned 30 degrees about z, while B is a unit box at
        // (0, 0, 4) with no turn, so the two differ in size, centre, position and angle.
        ZenritroBeamBoxCollider a = beam("A", new Vector3(1f, 2f, 3f), new Vector3(0f, 0.5f, 0f));
        a.transform.localPosition = new Vector3(0.25f, 0.75f, 1f);
        a.transform.localEulerAngles = new Vector3(0f, 0f, 30f);
        ZenritroBeamBoxCollider b = beam("B", Vector3.one, Vector3.zero);
        b.transform.localPosition = new Vector3(0f, 0f, 4f);
        Scene scene = Scenes.scene(null, null, () => "A size " + a.Size + " center " + a.Center + " at " + a.transform.localPosition + " angle " + a.transform.localEulerAngles.z
            + "; B size " + b.Size + " center " + b.Center + " at " + b.transform.localPosition + " angle " + b.transform.localEulerAngles.z);
        // The Asset is a copy that Instantiate makes of a new database instance. Main is null, so
        // set and call reach only that copy.
        scene.Asset = UnityEngine.Object.Instantiate(ScriptableObject.CreateInstance<ZenritroBeamBoxCollideDatabase>());
        return scene;
    }

    /// <summary>
    /// A 1 by 2 by 1 box centred at y = 1 spans y = 0 to 2 above the object's origin.
    /// </summary>
    static Scene beamCollider(string[] _args)
    {
        ZenritroBeamBoxCollider collider = beam("Beam", new Vector3(1f, 2f, 1f), new Vector3(0f, 1f, 0f));
        return scene(collider.gameObject, collider, () => "size " + collider.Size + ", center " + collider.Center);
    }
}

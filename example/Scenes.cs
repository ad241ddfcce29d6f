// The scenes of the build list, built in code when they load, in place of the engine's scene
// files: the objects that the scripts find by name or hold in fields, with the components that
// they get, blank (no art). Each scene's script sits on an object named after the scene.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// The build index of a scene is its place here: index 0 is Splash, so SceneOne's LoadLevel(1)
    /// reaches Loading. Build matches these exact strings, including the spelling "Scen8(partial)".
    /// </summary>
    public static readonly string[] list =
    {
        "Splash", "Loading", "MainMenu", "Scene1", "Scene2", "Scene3", "Scene4", "Scene5", "Scene6",
        "Scene7", "Scene8", "Scen8(partial)", "Scene9"
    };

    /// <summary>
    /// Used as a scale of zero for objects that start the scene at zero size.
    /// </summary>
    static readonly Vector3 Zero = new Vector3(0f, 0f, 0f);

    /// <summary>MainMenu and Scene7 have no script in src/ and stay empty.</summary>
    public static void Build(string name)
    {
        // A name with no case here, MainMenu and Scene7 or any other, loads with no objects at
        // all.
        switch (name)
        {
            case "Splash": Intro(name, typeof(LoadingScreen1)); break;
            case "Loading": Intro(name, typeof(LoadingScreen)); break;
            case "Scene1": Scene1(); break;
            case "Scene2": Scene2(); break;
            case "Scene3": Scene3(); break;
            case "Scene4": Scene4(); break;
            case "Scene5": Scene5(); break;
            case "Scene6": Scene6(); break;
            case "Scene8": Scene8(); break;
            case "Scen8(partial)": Scene8Partial(); break;
            case "Scene9": Scene9(); break;
        }
    }

    /// <summary>
    /// Every object starts at z 0. AddComponent sends Awake as each type is added, before the types
    /// after it in the list exist, so a component that a script's Awake reads must come earlier in
    /// the list.
    /// </summary>
    static GameObject Obj(string name, float x, float y, params Type[] components)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.position = new Vector3(x, y, 0f);
        foreach (Type type in components)
            gameObject.AddComponent(type);
        return gameObject;
    }

    /// <summary>name1 to nameN, two units apart along x.</summary>
    static GameObject[] Row(string name, int count, float y, bool active, params Type[] components)
    {
        // The row is centred on x 0: with count 3 the x values are -2, 0 and 2, and with count 6
        // they are -5, -3, -1, 1, 3 and 5. Every member gets the same component types.
        GameObject[] row = Enumerable.Range(1, count).Select(i => Obj(name + i, 2 * i - count - 1, y, components)).ToArray();
        // Objects are made active and only deactivated afterwards, so the scripts on a hidden row
        // have already had Awake.
        foreach (GameObject gameObject in row)
            gameObject.SetActive(active);
        return row;
    }

    /// <summary>
    /// The button's targetObject is the object holding the scene script and its messageName the
    /// method named in the call.
    /// </summary>
    static GameObject Button(string name, float x, float y, Component target, string message)
    {
        tk2dButton button = Obj(name, x, y).AddComponent<tk2dButton>();
        button.targetObject = target.gameObject;
        button.messageName = message;
        return button.gameObject;
    }

    /// <summary>
    /// The clips carry only a name, which AudioSource.Play prints.
    /// </summary>
    static AudioClip[] Clips(params string[] names)
    {
        return names.Select(n => new AudioClip(n)).ToArray();
    }

    /// <summary>
    /// The object needs a tk2dSprite, or GetComponent gives null and setting its color throws; only
    /// the alpha varies, on white.
    /// </summary>
    static GameObject Alpha(GameObject gameObject, float alpha)
    {
        gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha);
        return gameObject;
    }

    static void Intro(string name, Type script)
    {
        // The scene script sits on an object named after the scene, as in every other scene.
        Obj(name, 0f, 0f, script);
        foreach (string fading in new[] { "hey", "loading_text" })
            Obj(fading, 0f, 0f, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        foreach (string letter in new[] { "k", "i", "dd", "d", "o" })
            Obj(letter, 0f, 2f);
        Obj("click", 0f, 0f, typeof(AudioSource)).GetComponent<AudioSource>().clip = new AudioClip("click");
    }

    /// <summary>The drop box is x -1.92 to 1.92, y -4 to -1.91.</summary>
    static void Scene1()
    {
        SceneOne scene = Obj("Scene1", 0f, 0f).AddComponent<SceneOne>();
        // The clip order matters: soundManager plays audio[0] for the steer and audio[1] for the
        // machine.
        scene.gameObject.AddComponent<soundManager>().audio = Clips("steer", "machine");
        Type[] item = { typeof(Drag1), typeof(tk2dSprite) };
        // These names are what SceneOne passes to GameObject.Find, so renaming one breaks its move
        // off screen.
        scene.colliderarray = new[]
        {
            Obj("flour", -5f, 2f, item), Obj("water", -3f, 2f, item), Obj("salt", 3f, 2f, item),
            Obj("suji", 5f, 2f, item), Obj("steer", -5f, -3f, item), Obj("machine", 5f, -3f, item)
        };
        Obj("ind", 0f, 0f);
        Obj("1", 0f, -3f, typeof(tk2dSpriteAnimator)).transform.localScale = Zero;
        // effect1 to effect4 are inactive and stand in index order for flour, water, salt and
        // suji.
        scene.particles = Row("effect", 4, -1f, false);
        scene.steerAndLayer = new[] { Obj("dough", 0f, -3f), Obj("layer", 0f, -3f) };
        // Only the dough starts at zero size; the layer keeps full scale.
        scene.steerAndLayer[0].transform.localScale = Zero;
        // Next starts at x 8, and SceneOne.steerOut later moves it to x 2.3, y 3.3.
        Button("Next", 8f, 3.3f, scene, "NextBtn");
    }

    static void Scene2()
    {
        SceneTwo scene = Obj("Scene2", 0f, 0f).AddComponent<SceneTwo>();
        Obj("ind", 0f, 0f);
        Obj("bowl", -3f, -2f);
        Obj("board", 2f, -2f);
        Obj("roller", -8f, -2f);
        // fball-1 to fball-3 sit at x -2, 0 and 2, each with a BoxCollider.
        Row("fball-", 3, 1f, true, typeof(BoxCollider));
        Obj("fballfinal", 2f, -2f).transform.localScale = Zero;
        scene.nextbtn = Button("nextbtn", 2.3f, 3.3f, scene, "NextBtn");
        // The next button exists but starts hidden.
        scene.nextbtn.SetActive(false);
    }

    static void Scene3()
    {
        SceneThree scene = Obj("Scene3", 0f, 0f).AddComponent<SceneThree>();
        scene.audio = Clips("cut", "sliceback");
        scene.firstTerm = scene.secondTerm = scene.thirdTerm = true;
        Obj("ind", 0f, 0f);
        Obj("cutter", 4f, 1f, typeof(BoxCollider));
        Obj("board", 0f, -1f);
        // The three slices start inactive at indices 0 to 2; the whole loaf is index 3.
        scene.Sliced = Row("slice", 3, -1f, false).Concat(new[] { Obj("loaf", 0f, -1f, typeof(tk2dSprite)) }).ToArray();
        scene.nextbtn = Button("nextbtn", 8f, 3.2f, scene, "NextScene");
    }

    static void Scene4()
    {
        SceneFour scene = Obj("Scene4", 0f, 0f).AddComponent<SceneFour>();
        scene.audio = Clips("cook", "slice");
        Obj("ind", 0f, 0f);
        Button("btn", 3f, -3f, scene, "cookBtn");
        Button("Next", 8f, 3.3f, scene, "nextScene");
        Obj("picker", 8f, 2f);
        Obj("plat", -3f, -2f, typeof(tk2dSprite));
        Obj("oil", 0f, -1f);
        scene.sliced = Row("slice", 3, -1f, true, typeof(tk2dSprite), typeof(BoxCollider));
        foreach (GameObject slice in scene.sliced)
            slice.GetComponent<BoxCollider>().enabled = false;
        // The panipuri show at half alpha; they get their tk2dSprite from the row, which Alpha
        // needs.
        scene.panipuri = Row("panipuri", 3, -1f, true, typeof(tk2dSprite)).Select(p => Alpha(p, 0.5f)).ToArray();
        scene.panipuriOnSpoon = Row("onSpoon", 3, 2f, false);
        scene.PanipuriOnPlate = Row("onPlate", 3, -2f, false);
        // A row of two puts flame1 and flame2 at x -1 and 1.
        scene.particleCook = Row("flame", 2, -1.5f, false);
        scene.ActivateCollider = Obj("ActivateCollider", 0f, 0f);
        scene.ActivateCollider.SetActive(false);
    }

    /// <summary>The bowls' drop box is x -1.18 to 1.9, y 1 to 3.9; the spoon's y 1.2 to 1.7.</summary>
    static void Scene5()
    {
        SceneFive scene = Obj("Scene5", 0f, 0f).AddComponent<SceneFive>();
        scene.audio = Clips("pour");
        Obj("ind", 0f, 0f);
        Obj("bowl", 0.4f, 0.5f);
        Button("Next", 8f, 3.2f, scene, "Next");
        // The spoon's Animator starts disabled.
        Obj("spoon", 8f, 2.86f, typeof(Drag5), typeof(Animator)).GetComponent<Animator>().enabled = false;
        // The mixing animation starts fully transparent.
        Alpha(Obj("AnimationOfMixing", 0.4f, 1.5f, typeof(tk2dSprite), typeof(tk2dSpriteAnimator)), 0f);
        // These six-long rows share x positions, so index i of each array, from bowl to ingredient
        // to pour, lines up on the same x.
        scene.colliderarray = Row("ind_bowl_", 6, -3f, true, typeof(Drag5));
        Row("Bg", 6, -3f, true, typeof(tk2dSprite));
        scene.Ingredients = Row("ingredient", 6, -3f, true);
        scene.ingr_bowl = Row("inBowl", 6, 0.5f, true);
        scene.particleArray = Row("pour", 6, 2.5f, true);
    }

    /// <summary>The drop box is x -1.18 to 1.9, y 1.96 to 3.9.</summary>
    static void Scene6()
    {
        SceneSix scene = Obj("Scene6", 0f, 0f).AddComponent<SceneSix>();
        scene.audio = Clips("pour", "grinder");
        Obj("ind", 0f, 0f);
        Button("NextBtn", 8f, 3.3f, scene, "NextBtn");
        // The blender button starts with its tk2dButton disabled.
        Button("btn", 3f, -1f, scene, "Blender").GetComponent<tk2dButton>().enabled = false;
        // The name contains a space; Host's commands rebuild it from the words, as in "tap cap_
        // grinder".
        Obj("cap_ grinder", 6f, 1f);
        Alpha(Obj("animator", 0.2f, 1f, typeof(tk2dSprite), typeof(tk2dSpriteAnimator)), 0f);
        scene.colliderarray = Row("ind_bowl_", 6, -3f, true, typeof(Drag6));
        Row("Bg", 6, -3f, true, typeof(tk2dSprite));
        scene.Ingredients = Row("ingredient", 6, -3f, true);
        scene.ingr_InJug = Row("inJug", 6, 1f, true);
        // Unlike in Scene5, the pour row starts inactive.
        scene.particleArr = Row("pour", 6, 2f, false);
    }

    /// <summary>The spoon's dip box is x -2.2 to -0.6, y -0.75 to 0.92; a delivery is below y -2.</summary>
    static void Scene8()
    {
        SceneEight scene = Obj("Scene8", 0f, 0f).AddComponent<SceneEight>();
        // Sauces makes the shared objects and fills the scene's four array fields through the out
        // parameters.
        Sauces(out scene.sos, out scene.paste, out scene.pani, out scene.pasteAndSos);
        Obj("spoon", -1.4f, 2.5f, typeof(Drag8), typeof(tk2dSprite));
        Obj("plat", 0f, -3f);
        // bowl2 starts at x 10.
        Obj("bowl2", 10f, -0.13f, typeof(BoxCollider));
        Obj("bowl3", 1f, 0f, typeof(BoxCollider));
        Obj("pastebtn", 3f, 2f);
        Obj("sause", 3f, 1f);
        Button("pani", 3f, 0f, scene, "paniButton");
        Button("Next", 8f, 3.3f, scene, "Next");
    }

    static void Scene8Partial()
    {
        SceneEight_partial scene = Obj("Scen8(partial)", 0f, 0f).AddComponent<SceneEight_partial>();
        Sauces(out scene.sos, out scene.paste, out scene.pani, out scene.pasteAndSos);
        // Here the spoon has no Drag8, and pastebtn and sause are buttons rather than plain
        // objects.
        Obj("spoon", -1.4f, 2.5f, typeof(tk2dSprite));
        Button("pastebtn", 3f, 2f, scene, "pasteButton");
        Button("sause", 3f, 1f, scene, "sosButton");
        Button("pani", 3f, 0f, scene, "paniButton");
        Button("Next", 8f, 3.3f, scene, "Next");
    }

    /// <summary>What both of the eighth scenes hold.</summary>
    static void Sauces(out GameObject[] sos, out GameObject[] paste, out GameObject[] pani, out GameObject[] pasteAndSos)
    {
        Obj("ind", 0f, 0f);
        Obj("bowl1", -1.4f, 0f, typeof(BoxCollider));
        Obj("paste", -1.4f, 0f, typeof(tk2dSprite));
        Obj("soso", -1.4f, 0f, typeof(tk2dSprite));
        // The sos, paste and pani rows each hold six inactive objects on the same six spots.
        sos = Row("sos", 6, -3f, false);
        paste = Row("paste", 6, -3f, false);
        pani = Row("pani", 6, -3f, false);
        // pasteAndSos1 to 3 are visible at x -2, 0 and 2.
        pasteAndSos = Row("pasteAndSos", 3, -1f, true, typeof(tk2dSprite));
    }

    static void Scene9()
    {
        Scenenine scene = Obj("Scene9", 0f, 0f).AddComponent<Scenenine>();
        scene.audio = Clips("music", "eat");
        // The four buttons sit at x -3, -1, 1 and 3, and each sends a message named after itself,
        // so "repeat" calls Scenenine's repeat.
        scene.arr = new[] { "home", "more", "rate", "repeat" }.Select((n, i) => Button(n, 2 * i - 3, -3f, scene, n)).ToArray();
        Obj("privacyPolicy", 0f, 3f);
        Obj("Scene_9", 0f, 0f);
        Obj("Bg", 0f, 0f);
        // Eat is the object that EatScript hides once the dish is tapped.
        scene.Eat = Obj("Eat", 0f, 0f);
    }
}
